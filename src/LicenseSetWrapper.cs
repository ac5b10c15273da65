using System.Collections.Generic;
using torneTec.Common.LicenseSet;
using torneTec.InterfaceDefinitions.PlatformManagement;

namespace torneTec.PlatformManagement
{
  /// <summary>
  /// Wrapper class for a license set.
  /// This class provides a more managed like wrapper around the
  /// license set object for a given license string.
  /// Use this class to check if a license string is valid or find available licenses.
  /// </summary>
  /// <remarks>
  /// Misuse problem: if several objects use different instances of this class 
  /// with the same license string available system licenses are used several times
  /// </remarks>
  public sealed class LicenseSetWrapper
  {
    #region private fields

    /// <summary>
    /// The license string this wrapper was created for.
    /// </summary>
    private string _licenseString;
    /// <summary>
    /// Stays null when no factory service is found, and every check then reports false.
    /// </summary>
    private ILicenseSet _licenseSet;

    #endregion

    #region ctor

    /// <summary>
    /// This constructor creates an instance of a license set
    /// for the passed license string.
    /// </summary>
    /// <param name="licenseString">defines the license string defining the license.</param>
    public LicenseSetWrapper( string licenseString )
    {

      _licenseString = licenseString;

      // The service is looked up by the interface's type GUID, not by the type itself.
      ILicenseSetFactory licenseSetFactory = ServiceProviderHelper.ServiceProvider.GetService(typeof(ILicenseSetFactory).GUID) as ILicenseSetFactory;
      if (licenseSetFactory != null)
        _licenseSet = licenseSetFactory.Create();
    }

    #endregion ctor

    /// <summary>
    /// One entry for each license that the license set reports; empty when it reports none
    /// or when no license set was found.
    /// </summary>
    public IEnumerable<ILicenseDetails> LicenseDetails
    {
      get
      {
        List<ILicenseDetails> result = new List<ILicenseDetails>();
        if (_licenseSet != null)
        {
          foreach (ILicense license in _licenseSet.Licenses)
            result.Add(new LicenseDetails(license.Id, license.Name, license.RemainingDays, license.Version));
        }
        return result;
      }
    }

    /// <summary>
    /// Check a given license string against the license manager
    /// to see if there is a valid license available.
    /// </summary>
    public bool CheckLicense()
    {
      bool result = false;

      if (_licenseSet != null)
      {
        result = _licenseSet.CheckLicenses();
      }

      return result;
    }

    /// <summary>
    /// Check whether the license set is available.
    /// </summary>
    public bool IsLicenseValid()
    {
      bool result = false;

      if (_licenseSet != null)
      {
        result = _licenseSet.IsAvailable();
      }

      return result;
    }

  } // LicenseSetWrapper

}
