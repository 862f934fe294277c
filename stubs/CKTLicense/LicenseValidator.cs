// Stand-in for CKTLicense's licence validator, the client of the maker's licence server, which
// can't be had. It never confirms a licence: AssertValidLicense always throws, whatever the
// paths, files or settings, and the properties stay readable after the throw.
using System;

namespace CKTLicense.Client.Core.Lib.License.Validator
{
    public class LicenseValidator
    {
        public LicenseValidator(string licensePath, string publicKeyFile, string licenseFile, string appName)
        {
        }

        public string Name { get; } = string.Empty;

        public bool IsShowExpirationDate { get; } = false;

        public DateTime? ExpirationDate { get; } = null;

        public bool IsInetConnection { get; } = false;

        /// <summary>
        /// The licence server can't be reached, so no licence is ever confirmed.
        /// </summary>
        public void AssertValidLicense()
        {
            throw new InvalidOperationException("Лицензия не подтверждена: сервер лицензий недоступен");
        }
    }
}
