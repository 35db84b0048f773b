using System;

/// <summary>
/// Assembly-level only; the text is set once in the constructor and cannot be changed afterwards.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
public sealed class AssemblyLongCopyrightAttribute : Attribute
{
	public AssemblyLongCopyrightAttribute(String copyright)
	{
		Copyright = copyright;
	}

	public String Copyright
	{
		get;
		private set;
	}
}
