using System.Collections.Generic;

namespace torneTec.InterfaceDefinitions.PlatformManagement.Internal
{
    /// <summary>
    /// What a host asks a product's license helper: the components and their license strings,
    /// and which licenses are valid at start-up and now.
    /// </summary>
    public interface IPlatformManagementLicenses
    {
        void Dispose();

        void AddComponent( object component, string licenseString );

        bool CheckLicense( string licenseString );

        IDictionary<object, string> CurrentLicenses { get; }

        IEnumerable<string> GetLicensStrings();

        IEnumerable<ILicenseDetails> GetLicenseDetails( string licenseString );

        string GetLicense( object component, out IEnumerable<ILicenseDetails> details );

        bool IsCurrentLicense( string license );

        bool IsStartupLicense( string license );

        bool HasValidLicense( string licenseString );

        void RemoveComponent( object component );

        void RemoveLicenseString( string licenseString );

        IDictionary<object, string> StartupLicenses { get; }
    }
}
