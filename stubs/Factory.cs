// Stand-in for the platform's object factory: only the member this library calls.
using System;
using System.Collections.Concurrent;

namespace torneTec.Common.Foundation.BasicDataStructureInterfaces.TypeFactories
{
    /// <summary>
    /// Creates objects from assembly-qualified type names.
    /// </summary>
    public static class Factory
    {
        private static readonly ConcurrentDictionary<string, object> sharedInstances = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Creates the named type with the given constructor parameters. With createNewInstance false
        /// every call for the same name gives the one instance created first.
        /// </summary>
        public static T CreateObjectQualified<T>( string qualifiedTypeName, bool createNewInstance, object[] constructorParameters )
        {
            if (createNewInstance)
                return (T)Create(qualifiedTypeName, constructorParameters);
            return (T)sharedInstances.GetOrAdd(qualifiedTypeName, name => Create(name, constructorParameters));
        }

        private static object Create( string qualifiedTypeName, object[] constructorParameters )
        {
            return Activator.CreateInstance(Type.GetType(qualifiedTypeName, true), constructorParameters);
        }
    }
}
