/*
 * Maps components to license strings and keeps one LicenseSetWrapper per distinct string,
 * answering validity and detail queries through it. Construction walks the LicensesToCheck hook,
 * registering each entry and keeping in the startup set those valid right then. CurrentLicenses
 * re-tests the startup entries on every read. Dispose runs CleanUp, which empties all three
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Internal;

namespace torneTec.PlatformManagement
{
    public class LicenseHelperBase : IDisposable, IPlatformManagementLicenses
    {
        /// <summary>
        /// Entries valid at construction; read by GetCurrentLicenses and IsStartupLicense.
        /// </summary>
        protected Dictionary<object, string> startupLicenses = null;
        /// <summary>
        /// One wrapper per distinct license string, shared by every component mapped to it.
        /// </summary>
        protected Dictionary<string, LicenseSetWrapper> licenses = new Dictionary<string, LicenseSetWrapper>();
        protected Dictionary<object, string> mappedLicenses = new Dictionary<object, string>();

        public LicenseHelperBase()
        {
            // Derived field initializers have already run, so an overriding LicensesToCheck
            // returns its filled dictionary here.
            startupLicenses = GetStartupLicenses();
        }

        protected virtual Dictionary<object, string> LicensesToCheck
        {
            get
            {
                return new Dictionary<object,string>();
            }
        }

        protected virtual Dictionary<object, string> GetStartupLicenses()
        {
            Dictionary<object, string> startupLicenses = new Dictionary<object, string>();
            foreach (object component in LicensesToCheck.Keys)
            {
                string license = LicensesToCheck[component];
                // Registered before the test, since HasValidLicense returns false for a string
                // with no wrapper.
                AddComponent(component, license);
                if (HasValidLicense(license))
                    startupLicenses.Add(component, license);
            }
            return startupLicenses;
        }

        protected virtual Dictionary<object, string> GetCurrentLicenses()
        {
            Dictionary<object, string> currentLicenses = new Dictionary<object, string>();

            // An entry whose license is no longer available drops out; nothing outside the startup
            // set is added.
            foreach (object component in startupLicenses.Keys)
            {
                string license = startupLicenses[component];
                if (HasValidLicense(license))
                    currentLicenses.Add(component, license);
            }

            return currentLicenses;
        }

        protected virtual void CleanUp()
        {
            // Clears in place, so the dictionary handed out by StartupLicenses is emptied too.
            startupLicenses.Clear();
            licenses.Clear();
            mappedLicenses.Clear();
        }

        #region ILicenseHelper Members

        public void Dispose()
        {
            CleanUp();
        }

        public virtual void AddComponent( object component, string licenseString )
        {
            // Multiple components may be linked to the same LicenseString
            if ((component != null) && (!mappedLicenses.ContainsKey(component)))
                mappedLicenses.Add(component, licenseString);

            // Runs even for a null or already mapped component: AddComponent(a, "X") then
            // AddComponent(a, "Y") keeps a mapped to X yet creates wrappers for both.
            if (!licenses.Keys.Contains(licenseString))
            {
                // For each distinct LicenseString a new LicenseSetWrapper object is generated and stored in the licenses dictionary
                LicenseSetWrapper wrapper = new LicenseSetWrapper(licenseString);
                licenses.Add(licenseString, wrapper);
            }
        }

        public virtual bool CheckLicense( string licenseString )
        {
            // False for an unregistered or removed string; otherwise the wrapper's CheckLicense
            // decides.
            bool result = false;
            LicenseSetWrapper wrapper;
            if (licenses.TryGetValue(licenseString, out wrapper))
            {
                // Check all available licenses with the passed LicenseString
                result = wrapper.CheckLicense();
            }
            return result;
        }

        public virtual IDictionary<object, string> CurrentLicenses
        {
            get 
            {
                // hook method to allow calculation of current available licenses
                // the default behaviour uses the startup licenses, more suitable 
                // calculations may be implemented by the derived classes
                return GetCurrentLicenses();
            }
        }

        public virtual IEnumerable<string> GetLicensStrings()
        {
            // A live view of the wrapper dictionary's keys, reflecting later adds and removals.
            return licenses.Keys;
        }

        public virtual IEnumerable<ILicenseDetails> GetLicenseDetails( string licenseString )
        {
            // Null for an unregistered string; a registered one with no license set yields an
            // empty list.
            IEnumerable<ILicenseDetails> res = null;
            LicenseSetWrapper wrapper;
            if (licenses.TryGetValue(licenseString, out wrapper))
            {
                res = wrapper.LicenseDetails;
            }
            return res;
        }

        public virtual string GetLicense( object component, out IEnumerable<ILicenseDetails> details )
        {
            // Returns the mapped string even if its wrapper was removed, with details null; both
            // stay null for an unmapped component.
            string result = null;
            details = null;
            LicenseSetWrapper wrapper;
            if ((mappedLicenses.TryGetValue(component, out result)) && (licenses.TryGetValue(result, out wrapper)))
            {
                details = wrapper.LicenseDetails;
            }
            return result;
        }

        public virtual bool IsCurrentLicense( string license )
        {
            return CurrentLicenses.Values.Contains(license);
        }

        public virtual bool IsStartupLicense( string license )
        {
            // Matches values, so true if any component's startup license equals the string.
            return startupLicenses.Values.Contains(license);
        }

        public virtual bool HasValidLicense( string licenseString )
        {
            bool res = false;
            LicenseSetWrapper wrapper;
            // Null, empty or unregistered strings give false; validity comes from the wrapper's
            // availability test, not CheckLicense.
            if ((!string.IsNullOrEmpty(licenseString)) && (licenses.TryGetValue(licenseString, out wrapper)))
            {
                res = wrapper.IsLicenseValid();
            }
            return res;
        }

        public void RemoveComponent(object component)
        {
            // Only the mapping goes; the wrapper for its license string remains.
            if ((component != null) && (mappedLicenses.ContainsKey(component)))
                mappedLicenses.Remove(component);
        }

        public virtual void RemoveLicenseString( string licenseString )
        {
            // Mappings to this string remain, so GetLicense still returns it with null details.
            licenses.Remove(licenseString);
        }

        public virtual IDictionary<object, string> StartupLicenses
        {
            get { return this.startupLicenses; }
        }

        #endregion
    }
}
