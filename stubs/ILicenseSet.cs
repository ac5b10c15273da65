// Stand-in for the license manager's license set interface: only the members this library calls.
namespace torneTec.Common.LicenseSet
{
    public interface ILicenseSet
    {
        /// <summary>
        /// Checks out the licenses of the set; true when they were granted.
        /// </summary>
        bool CheckLicenses();

        /// <summary>
        /// True when the licenses of the set are available.
        /// </summary>
        bool IsAvailable();
    }
}
