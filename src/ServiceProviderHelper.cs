using System;
using torneTec.Common.ServiceProviderInterfaces;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.Common.Foundation.BasicDataStructureInterfaces.TypeFactories;

namespace torneTec.PlatformManagement
{
    /// <summary>
    /// Provide a helper class for accessing the service provider instance and some help conversion methods
    /// </summary>
    public sealed class ServiceProviderHelper
    {
        /// <summary>
        /// This static method determines the GUID value of a type.
        /// The GUID is used with Service Providers for getting the correct function access.
        /// </summary>
        public static Guid GuidFromType(Type typ)
        {
            return typ.GUID;
        }

        /// <summary>
        /// property to provide the singleton ServiceProvider instance
        /// </summary>
        public static ISpServiceProvider ServiceProvider
        {
            get
            {
                object[] constructorParameters = 
                {
                };

                // The false flag and the empty parameter array are passed straight to the factory.
                return Factory.CreateObjectQualified<ISpServiceProvider>(ObjectFactoryTypeNames.ServiceProvider, false, constructorParameters);
            }
        }
            
    } // ServiceProviderHelper

}
