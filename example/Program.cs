/*
 * Runs a product's license helper from the command line. The first argument names the product, and
 * the helper class is looked up by name in the library's assembly. Each later argument registers a
 * component with its license string. The program then queries the helper per component and prints
 * both license dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Internal;

namespace torneTec.PlatformManagement.Example
{
    /// <summary>
    /// Plays a host program: creates a product's license helper, adds the components given as
    /// component=licenseString and prints what the helper answers.
    /// </summary>
    public static class Program
    {
        public static int Main( string[] args )
        {
            // The product name forms the full type name, so "ConfigurationDesk" becomes
            // "torneTec.PlatformManagement.ConfigurationDesk.LicenseHelper"; Assembly.GetType
            // answers null for an unknown name.
            Type helperType = args.Length == 0 ? null
                : typeof(LicenseHelperBase).Assembly.GetType("torneTec.PlatformManagement." + args[0] + ".LicenseHelper");
            // A null type covers both an empty argument list and an unknown product.
            if (helperType == null)
            {
                Console.WriteLine("usage: example PRODUCT [component=licenseString ...]; products:");
                // Products are listed by the last namespace segment of every type named
                // LicenseHelper.
                foreach (Type type in typeof(LicenseHelperBase).Assembly.GetTypes().Where(t => t.Name == "LicenseHelper"))
                    Console.WriteLine("  " + type.Namespace.Split('.').Last());
                return 1;
            }

            // The type must have a public parameterless constructor.
            IPlatformManagementLicenses helper = (IPlatformManagementLicenses)Activator.CreateInstance(helperType);
            foreach (string pair in args.Skip(1))
            {
                string[] parts = pair.Split('=');
                helper.AddComponent(parts[0], parts[1]);
            }
            // Queries run in a second pass, so each answer sees every component already added.
            foreach (string pair in args.Skip(1))
            {
                string component = pair.Split('=')[0];
                IEnumerable<ILicenseDetails> details;
                string license = helper.GetLicense(component, out details);
                Console.WriteLine("{0}: {1}, valid {2}, checked {3}", component, license,
                    helper.HasValidLicense(license), helper.CheckLicense(license));
            }
            Console.WriteLine("start-up licenses: " + string.Join(", ", helper.StartupLicenses.Values));
            Console.WriteLine("current licenses: " + string.Join(", ", helper.CurrentLicenses.Values));
            // Dispose comes last, after both dictionaries have been printed.
            helper.Dispose();
            return 0;
        }
    }
}
