// Stand-in for the license manager's license set interface: only the members this library calls.
using System.Collections.Generic;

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

        /// <summary>
        /// The licenses that the license manager grants for the set.
        /// </summary>
        IEnumerable<ILicense> Licenses { get; }
    }
}
