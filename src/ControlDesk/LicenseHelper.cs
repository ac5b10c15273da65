/*
 * Registers one component with the license helper base during construction, and records its
 * license string as a startup license when the license check finds it available then.
 */
using System.Collections.Generic;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Internal;
namespace torneTec.PlatformManagement.ControlDesk
{
    public sealed class LicenseHelper : LicenseHelperBase, IPlatformManagementLicenses
    {
        /// <summary>
        /// Assigned before the base constructor executes, which is when LicensesToCheck is first
        /// read.
        /// </summary>
        Dictionary<object, string> licensesToCheck = new Dictionary<object, string>() { { "ValueAccessProvider", "torneTec.ValueAccessProvider.1" } };

        public LicenseHelper()
        {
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
