/*
 * Resolves each serialized type name against the executing assembly and ignores the assembly name
 * recorded in the stream; unknown types yield null.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace GARTAREL.View.Tab
{
	public sealed class AllowAllAssemblyVersionsDeserializationBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type result = null;
			string text = Assembly.GetExecutingAssembly().FullName;
			assemblyName = text;
			result = Type.GetType($"{typeName}, {assemblyName}");
			return result;
		}
	}
}
