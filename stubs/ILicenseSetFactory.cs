// Stand-in for the license manager's factory interface: only the member this library calls.
namespace torneTec.Common.LicenseSet
{
    public interface ILicenseSetFactory
    {
        ILicenseSet Create();
    }
}
