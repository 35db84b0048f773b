using System;

[AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
public sealed class AssemblyUserAgentAttribute : Attribute
{
	public AssemblyUserAgentAttribute(String userAgent)
	{
		UserAgent = userAgent;
	}

	public String UserAgent
	{
		get;
		private set;
	}
}
