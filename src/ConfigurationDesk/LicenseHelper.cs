/*
 * Uses an empty check list and seeds the startup set with one component mapping directly.
 */
using System.Collections.Generic;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Internal;
namespace torneTec.PlatformManagement.ConfigurationDesk
{
    public sealed class LicenseHelper : LicenseHelperBase, IPlatformManagementLicenses
    {
        Dictionary<object, string> licensesToCheck = new Dictionary<object, string>();

        public LicenseHelper()
        {
            // Always true, as the empty check list yields an empty startup set; the entry skips
            // AddComponent, so it has no wrapper and CurrentLicenses omits it until that string is
            // registered.
            if (startupLicenses.Count == 0)
                startupLicenses.Add( "CfgDeskLoader", "torneTec.LicenseManagerWrapper.1" );
        }

        protected override Dictionary<object, string> LicensesToCheck
        {
            get
            {
                return this.licensesToCheck;
            }
        }

        protected override void CleanUp()
        {
            this.licensesToCheck.Clear();
            base.CleanUp();
        }
    }
}
