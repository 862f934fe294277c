// Stand-in for CKTLicense's licence request client, which can't be had. It makes no licence key
// and no request: GenerateInfoLicense always returns false.
namespace CKTLicense.Client.Core.Lib.License.CreateLicense
{
    public class CreateLicenseClient
    {
        public bool GenerateInfoLicense(out string oldLicense, out string requestInfo)
        {
            oldLicense = string.Empty;
            requestInfo = string.Empty;
            return false;
        }
    }
}
