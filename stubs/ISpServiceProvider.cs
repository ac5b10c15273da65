// Stand-in for the platform's service provider interface: only the member this library calls.
using System;

namespace torneTec.Common.ServiceProviderInterfaces
{
    /// <summary>
    /// Hands out the platform's services by the GUID of the service's type.
    /// </summary>
    public interface ISpServiceProvider
    {
        /// <summary>
        /// Gives the service registered under the GUID, or null when there is none.
        /// </summary>
        object GetService( Guid serviceGuid );
    }
}
