// Stand-in for the platform's license manager. It refuses every license, always: nothing
// makes it grant one, so every check of this library answers "not licensed".
using System.Collections.Generic;

namespace torneTec.Common.LicenseSet
{
    public sealed class LicenseSetFactory : ILicenseSetFactory
    {
        public ILicenseSet Create()
        {
            return new LicenseSet();
        }
    }

    public sealed class LicenseSet : ILicenseSet
    {
        public bool CheckLicenses()
        {
            return false;
        }

        public bool IsAvailable()
        {
            return false;
        }

        public IEnumerable<ILicense> Licenses
        {
            get { return new ILicense[0]; }
        }
    }
}
