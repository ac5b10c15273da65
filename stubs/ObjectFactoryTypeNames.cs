// Stand-in for the platform's list of type names known to the object factory.
namespace torneTec.Common.Foundation.BasicDataStructureInterfaces.TypeFactories
{
    public static class ObjectFactoryTypeNames
    {
        public const string ServiceProvider = "torneTec.Common.ServiceProvider.SpServiceProvider, torneTec.Platform.Stubs";
    }
}
