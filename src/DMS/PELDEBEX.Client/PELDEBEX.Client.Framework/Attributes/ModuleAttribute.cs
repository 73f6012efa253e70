using System;

namespace PELDEBEX.Client.Framework.Attributes;

/// <summary>
/// The name by which the shell finds and opens a module.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ModuleAttribute : Attribute
{
	public ModuleAttribute(string name)
	{
		this.Name = name;
	}

	public string Name { get; }

	public bool AllowMultipleInstances { get; set; }
}
