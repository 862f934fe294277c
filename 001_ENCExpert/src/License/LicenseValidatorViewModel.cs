/*
 * Carries the license check result from LicenseValidatorClient to the view. ExpirationDate is
 * nullable, and MessageIsNotInetConnection stays null on the failure path.
 */
using System;

namespace ENCExpert.License
{
    public class LicenseValidatorViewModel
    {
        public bool IsLicenseValid { get; set; }

        public bool IsShowExpirationDate { get; set; }

        public String Name { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public String MessageLicense { get; set; }
        public String MessageIsNotInetConnection { get; set; }
    }
}
