/*
 * Holds the keys passed to LanguageService.GetString to label the File Explorer's menu and
 * buttons. A key that Language.txt lacks comes back unchanged, so the key itself shows as the
 * label.
 */
namespace PELDEBEX.Client.Language;

/// <summary>
/// Keys of the File Explorer's strings in Language.txt.
/// </summary>
public static class LanguageItems
{
	public const string RefreshView = "Common.Menu.Refresh";
	/// <summary>
	/// Keys match the file's first column exactly and case-sensitively. So "ctrlFileFileExplorer"
	/// and "CtrlFileExplorer" must stay spelled exactly as they are in Language.txt.
	/// </summary>
	public const string ShowHideDirectoryView = "Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuFolders";
	public const string DepotView = "Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyDepot";
	public const string DesktopView = "Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuDesktop";
	public const string MyDocument = "Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyDocuments";
	public const string MyComputerView = "Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyComputer";
	public const string ScanStation = "Form.Document.FileExplorer.CtrlFileExplorer.btnShowScanStation";
	public const string NavigateUp = "Form.Document.FileExplorer.CtrlFileExplorer.btnNavigateUp";
	public const string NavigateBack = "Form.Document.FileExplorer.CtrlFileExplorer.btnNavigateBack";
	public const string NavigateForward = "Form.Document.FileExplorer.CtrlFileExplorer.btnNavigateForward";
}
