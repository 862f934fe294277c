/*
 * Bundles assembly details and the license check result into one object for an about view. Both
 * parts stay null until they are assigned.
 */
namespace ENCExpert.License
{
    public class AboutViewModel
    {
        #region Видимость элементов основного фрейма

        public AssemblyViewModel AssemblyViewModel { get; set; }

        #endregion

        public LicenseValidatorViewModel LicenseValidatorViewModel { get; set; }

        #region Ctors

        public AboutViewModel() { }

        #endregion
    }
}
