using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELDEBEX.Client.Framework;

public delegate EventArgs SupportedActionHandler(string action, object caller, EventArgs parms);

/// <summary>
/// Base of every client module: the shell runs the actions that a module supports by their key.
/// </summary>
public class BaseUserControl : UserControl
{
	private readonly Dictionary<string, SupportedActionHandler> _supportedActions = new Dictionary<string, SupportedActionHandler>();

	public string ControlName => this.GetType().FullName;

	public virtual void RegisterHandlers()
	{
	}

	/// <summary>
	/// Registers the handler of an action key; without overwrite a key that is registered already throws.
	/// </summary>
	protected void AddSupportedAction(string action, SupportedActionHandler handler, bool overwrite = true)
	{
		if (overwrite)
		{
			this._supportedActions[action] = handler;
		}
		else
		{
			this._supportedActions.Add(action, handler);
		}
	}

	/// <summary>
	/// Runs the supported action of that key and returns what its handler returns.
	/// </summary>
	public EventArgs ExecuteAction(string action, object caller, EventArgs parms)
	{
		return this._supportedActions[action](action, caller, parms);
	}
}
