/*
 * Carries the four values describing one license, copied from a license set entry by
 * LicenseSetWrapper, behind ILicenseDetails; the constructor sets them and they stay writable
 * afterwards.
 */
using System;
using torneTec.InterfaceDefinitions.PlatformManagement;
namespace torneTec.PlatformManagement
{
    internal sealed class LicenseDetails : ILicenseDetails
    {
        internal LicenseDetails( int id, string name, int remainingDays, string version )
        {
            Id           = id;
            Name         = name;
            RemainingDays = remainingDays;
            Version      = version;
        }
        
        #region ILicenseDetails Members

        public int Id { get; set; }
            
        public string Name { get; set; }
        
        public int RemainingDays { get; set; }

        public string Version { get; set; }

        #endregion
    }
}
