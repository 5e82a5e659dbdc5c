using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Util10.Surrogate
{
    /// <summary>
    /// Attribute that binds a string surrogate to an OBN object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class WrapperAttribute : Attribute
    {
        public WrapperAttribute(Type wrapperFor)
        {
            this.WrapperFor = wrapperFor;
        }

        public Type WrapperFor { get; }

        /// <summary>
        /// Finds all registered surrogates in the assembly and registers them against the CL Core Service.
        /// </summary>
        /// <param name="rootAssemblyType">The &quot;root&quot; type in the assembly we're searching.</param>
        public static void RegisterStringWrappersForObn(Type rootAssemblyType)
        {
            // Only types declared in the assembly that contains the root type are scanned.
            Assembly assembly = Assembly.GetAssembly(rootAssemblyType);

            foreach (Type type in assembly.GetTypes())
            {
                // The attribute is not inherited, so only a type that declares it itself is
                // registered.
                WrapperAttribute[] typeAttributes = type.GetCustomAttributes<WrapperAttribute>().ToArray();
                if (typeAttributes.Length == 0)
                {
                    continue;
                }

                // AllowMultiple is false, so this guard reports a malformed type with every target
                // it names instead of registering one of them silently.
                if (typeAttributes.Length != 1)
                {
                    string typeNames = string.Join(", ", typeAttributes.Select(x => x.WrapperFor.FullName));
                    throw new InvalidDataException($"Cannot register string wrapper type '{type.FullName}' - has multiple string wrapper attributes '{typeNames}'.");
                }

                Type obn = typeAttributes[0].WrapperFor;
                // Registration order follows GetTypes, which is not a guaranteed order; each
                // target type should have only one wrapper.
                CoreServiceFactory.CoreService.RegisterWrapperType(obn, type);
            }
        }
    }
}
