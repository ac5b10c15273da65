namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    /// <summary>
    /// Describes one license entry that the license manager reports for a license string.
    /// </summary>
    public interface ILicenseDetails
    {
        int Id { get; }

        string Name { get; }

        int RemainingDays { get; }

        string Version { get; }
    }
}
