using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client;

/// <summary>
/// The client's start: PELDEBEX.Client.exe [module name] opens the module of that [Module] name in a window.
/// </summary>
public static class Program
{
	public const string DefaultModule = "Documents.FileExplorer.Modules.CtrlFileExplorer";

	[STAThread]
	public static int Main(string[] args)
	{
		log4net.Config.BasicConfigurator.Configure();
		string moduleName = args.Length > 0 ? args[0] : DefaultModule;
		Form window = CreateWindow(moduleName);
		if (window == null)
		{
			Console.Error.WriteLine($"Unknown module: {moduleName}");
			return 1;
		}
		AppLogger.CreateLogger(typeof(Program)).LogInformation("Opening module {ModuleName}", moduleName);
		Application.Run(window);
		AppLogger.Factory.Dispose();
		return 0;
	}

	/// <summary>
	/// Creates the module of that name, docked in a window; null when no module has that name.
	/// </summary>
	public static Form CreateWindow(string moduleName)
	{
		Type moduleType = typeof(Program).Assembly.GetTypes()
			.FirstOrDefault(type => type.GetCustomAttribute<ModuleAttribute>()?.Name == moduleName);
		if (moduleType == null)
		{
			return null;
		}
		var module = (BaseUserControl)Activator.CreateInstance(moduleType);
		module.Dock = DockStyle.Fill;
		var window = new Form { Text = moduleName, Size = new System.Drawing.Size(800, 500) };
		window.Controls.Add(module);
		return window;
	}
}
