// Stand-in for the platform's service provider: it serves the license manager stand-in only.
using System;
using System.Collections.Generic;
using torneTec.Common.LicenseSet;
using torneTec.Common.ServiceProviderInterfaces;

namespace torneTec.Common.ServiceProvider
{
    /// <summary>
    /// Maps service GUIDs to services. Created by the object factory, which keeps one shared instance.
    /// </summary>
    public sealed class SpServiceProvider : ISpServiceProvider
    {
        private readonly Dictionary<Guid, object> services = new Dictionary<Guid, object>();

        public SpServiceProvider()
        {
            services.Add(typeof(ILicenseSetFactory).GUID, new LicenseSetFactory());
        }

        public object GetService( Guid serviceGuid )
        {
            object service;
            services.TryGetValue(serviceGuid, out service);
            return service;
        }
    }
}
