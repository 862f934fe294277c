/*
 * Checks the application license and packs the outcome into a LicenseValidatorViewModel for
 * display. The key and license files are looked up beside the running executable, and the
 * validator then asserts validity. Either the success branch or the catch block fills the model,
 * so a failed assertion shows up as IsLicenseValid false carrying the exception message.
 */
using System;
using CKTLicense.Client.Core.Lib.License.Validator;

namespace ENCExpert.License
{
    public static class LicenseValidatorClient 
    {
        /// <summary>
        /// Настройка системы лицензирования
        /// </summary>
        public static LicenseValidatorViewModel ValidateLicense(String appName = "")
        {
            // Получаем путь к каталогу создания ОСНОВНОГО приложения
            string licensePath = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            // Both file names are fixed and resolved against the executable's folder rather than
            // the working directory.
            string publicKey = System.IO.Path.Combine(licensePath, "publicKey.xml");
            string licenseFile = System.IO.Path.Combine(licensePath, "license.lic");
            // Создаем лицензионного менеджера 
            LicenseValidator licenseValidator = new LicenseValidator(licensePath, publicKey, licenseFile, appName);
            // Only the assertion and the model building are guarded. An exception from locating
            // the process module or from constructing the validator reaches the caller.
            try
            {
                licenseValidator.AssertValidLicense();
                const string licenseMess = "Действие лицензии:";
                // On success, MessageLicense is a fixed caption. The connection notice is empty
                // when IsInetConnection is true and otherwise a three-line Russian notice.
                LicenseValidatorViewModel licenseValidatorViewModel = new LicenseValidatorViewModel()
                {
                    IsLicenseValid = true,
                    Name = licenseValidator.Name,
                    IsShowExpirationDate = licenseValidator.IsShowExpirationDate,
                    ExpirationDate = licenseValidator.ExpirationDate,
                    MessageLicense = licenseMess,
                    MessageIsNotInetConnection = (licenseValidator.IsInetConnection) ? "" : "Интернет\nсоединение\nне установлено"
                };
                return licenseValidatorViewModel;
            }
            catch (Exception ex)
            {
                // The failure model carries the exception text as MessageLicense and leaves
                // MessageIsNotInetConnection null.
                LicenseValidatorViewModel licenseValidatorViewModel = new LicenseValidatorViewModel()
                {
                    IsLicenseValid = false,
                    Name = licenseValidator.Name,
                    IsShowExpirationDate = licenseValidator.IsShowExpirationDate,
                    ExpirationDate = licenseValidator.ExpirationDate,
                    MessageLicense = ex.Message
                };
                return licenseValidatorViewModel;
            }
        }
    }
}
