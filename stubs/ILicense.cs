// Stand-in for one license that the license manager reports for a license set.
namespace torneTec.Common.LicenseSet
{
    public interface ILicense
    {
        int Id { get; }

        string Name { get; }

        int RemainingDays { get; }

        string Version { get; }
    }
}
