namespace PELDEBEX.Client.Framework;

/// <summary>
/// Keys of the actions that the shell calls on the File Explorer.
/// </summary>
public static class Actions
{
	public const string NavigateUp = "Documents.FileExplorer.SupportedKeys.NavigateUp";
	public const string NavigateBack = "Documents.FileExplorer.SupportedKeys.NavigateBack";
	public const string NavigateForward = "Documents.FileExplorer.SupportedKeys.NavigateForward";
	public const string ShowTreeView = "Documents.FileExplorer.SupportedKeys.ShowTreeView";
	public const string HideTreeView = "Documents.FileExplorer.SupportedKeys.HideTreeView";
	public const string RefreshListView = "Documents.FileExplorer.SupportedKeys.RefreshListView";
}
