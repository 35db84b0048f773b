using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace GARTAREL.View.Tab
{
    /// <summary>
    /// This binder is intended for deserialization only - if the resultant type must be
    /// cast back to something else you should keep the AssemblyName and implement your
    /// own serialization binder.
    /// </summary>
    public sealed class AllowAllAssemblyVersionsDeserializationBinder : SerializationBinder
    {
        /// <summary>
        /// Ignores the recorded assembly name and resolves every type against the executing
        /// assembly. Data written by another version of that assembly therefore still binds to the
        /// current types.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            string currentAssembly = Assembly.GetExecutingAssembly().FullName;
            assemblyName = currentAssembly;

            // The following line of code returns the type.
            typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, 
                assemblyName));

            // Type.GetType returns null when the name cannot be resolved in this assembly.
            return typeToDeserialize;
        }
    }
}
