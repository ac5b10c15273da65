/*
 * Exercises the product helpers, the base helper and the service provider helper against a license
 * manager whose set refuses every check and reports no licenses. With that manager, any answer
 * that needs a granted license is expected to be false or empty. Tests also cover which strings
 * and components are registered, and what Dispose leaves behind.
 */
using System.Collections.Generic;
using torneTec.Common.LicenseSet;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Internal;
using Xunit;

namespace torneTec.PlatformManagement.Tests
{
    /// <summary>
    /// The jobs through the real helpers, wrapper and service provider helper, on the stubs'
    /// license manager, which refuses every license.
    /// </summary>
    public class LicenseHelperTests
    {
        /// <summary>
        /// The test expects this string in ConfigurationDesk's start-up set, and also expects it to
        /// be absent from the current set.
        /// </summary>
        private const string CfgDeskLoaderLicense = "torneTec.LicenseManagerWrapper.1";
        private const string PlotterLicense = "torneTec.Plotter.1";
        private const string ValueAccessProviderLicense = "torneTec.ValueAccessProvider.1";

        [Fact]
        public void StartupLicensesHoldWhatTheProductPutsThere()
        {
            IPlatformManagementLicenses configurationDesk = new ConfigurationDesk.LicenseHelper();
            Assert.True(configurationDesk.IsStartupLicense(CfgDeskLoaderLicense));

            // The test expects a product that adds nothing to leave both the registered strings
            // and the start-up set empty.
            IPlatformManagementLicenses realTimeTestManager = new RealTimeTestManager.LicenseHelper();
            Assert.Empty(realTimeTestManager.GetLicensStrings());
            Assert.Empty(realTimeTestManager.StartupLicenses);
        }

        [Fact]
        public void ControlDeskRegistersItsValueAccessProviderLicense()
        {
            IPlatformManagementLicenses helper = new ControlDesk.LicenseHelper();
            IEnumerable<ILicenseDetails> details;

            Assert.Contains(ValueAccessProviderLicense, helper.GetLicensStrings());
            Assert.Equal(ValueAccessProviderLicense, helper.GetLicense("ValueAccessProvider", out details));
            // A registered string need not be a start-up license.
            Assert.False(helper.IsStartupLicense(ValueAccessProviderLicense));
        }

        [Fact]
        public void ComponentsSharingOneStringKeepOneWrapper()
        {
            IPlatformManagementLicenses helper = new LicenseHelperBase();
            helper.AddComponent("Plotter", PlotterLicense);
            helper.AddComponent("Logger", PlotterLicense);
            IEnumerable<ILicenseDetails> details;

            // Two components sharing one string still yield a single registered string.
            Assert.Equal(new[] { PlotterLicense }, helper.GetLicensStrings());
            Assert.Equal(PlotterLicense, helper.GetLicense("Plotter", out details));
            Assert.Equal(PlotterLicense, helper.GetLicense("Logger", out details));

            helper.RemoveComponent("Plotter");
            // Removing a component drops its mapping, and a component never added maps to null.
            Assert.Null(helper.GetLicense("Plotter", out details));
            Assert.Null(helper.GetLicense("Never added", out details));
        }

        [Fact]
        public void ChecksAnswerFalseWhenRefusedOrUnregistered()
        {
            IPlatformManagementLicenses helper = new LicenseHelperBase();
            helper.AddComponent("Plotter", PlotterLicense);

            // Both checks answer false here, because the set's CheckLicenses and IsAvailable both
            // return false.
            Assert.False(helper.HasValidLicense(PlotterLicense));
            Assert.False(helper.CheckLicense(PlotterLicense));
            Assert.False(helper.HasValidLicense("torneTec.Unregistered.1"));
            Assert.False(helper.CheckLicense("torneTec.Unregistered.1"));
            // Empty and null strings are expected to answer false rather than throw.
            Assert.False(helper.HasValidLicense(""));
            Assert.False(helper.HasValidLicense(null));
        }

        [Fact]
        public void CurrentLicensesRecheckTheStartupSet()
        {
            IPlatformManagementLicenses helper = new ConfigurationDesk.LicenseHelper();

            Assert.True(helper.IsStartupLicense(CfgDeskLoaderLicense));
            // Being in the start-up set does not make a license current when the license manager
            // refuses it.
            Assert.False(helper.IsCurrentLicense(CfgDeskLoaderLicense));
            Assert.Empty(helper.CurrentLicenses);
        }

        [Fact]
        public void LicenseDetailsFollowTheRegisteredStrings()
        {
            IPlatformManagementLicenses helper = new LicenseHelperBase();
            helper.AddComponent("Plotter", PlotterLicense);
            IEnumerable<ILicenseDetails> details;

            // A registered string yields an empty list of details, since the set reports no
            // licenses; an unregistered string yields null.
            Assert.Empty(helper.GetLicenseDetails(PlotterLicense));
            Assert.Null(helper.GetLicenseDetails("torneTec.Unregistered.1"));

            helper.RemoveLicenseString(PlotterLicense);
            // After its string is removed, the component still maps to that string, but its
            // details come back null.
            Assert.Equal(PlotterLicense, helper.GetLicense("Plotter", out details));
            Assert.Null(details);
            Assert.Empty(helper.GetLicensStrings());
        }

        [Fact]
        public void DisposeEmptiesTheHelper()
        {
            IPlatformManagementLicenses helper = new ConfigurationDesk.LicenseHelper();
            helper.AddComponent("Plotter", PlotterLicense);

            helper.Dispose();

            // Dispose is expected to clear the start-up set as well, including entries that the
            // product added itself.
            Assert.Empty(helper.GetLicensStrings());
            Assert.Empty(helper.StartupLicenses);
        }

        [Fact]
        public void ServiceProviderIsOneInstanceServingTheLicenseSetFactory()
        {
            Assert.Same(ServiceProviderHelper.ServiceProvider, ServiceProviderHelper.ServiceProvider);
            // The lookup only succeeds if GuidFromType gives the same GUID that SpServiceProvider
            // registers under, typeof(ILicenseSetFactory).GUID.
            object service = ServiceProviderHelper.ServiceProvider.GetService(ServiceProviderHelper.GuidFromType(typeof(ILicenseSetFactory)));
            Assert.IsAssignableFrom<ILicenseSetFactory>(service);
        }
    }
}
