/*
 * Holds the client's data, depot and scan station folders. Each starts as an App.config value
 * under the user's Personal folder. Each getter creates its folder on every read, which does
 * nothing when the folder already exists. A setter only stores the new path, so that folder is
 * created on the next read.
 */
using System;
using System.Configuration;
using System.IO;

namespace PELDEBEX.Client.Global;

/// <summary>
/// The client's folders, from App.config; each is made when it is missing.
/// </summary>
public static class Global
{
	private static string _dataPath = Setting("DataPath");
	private static string _myDepotPath = Setting("MyDepotPath");
	private static string _scanStationPath = Setting("ScanStationPath");

	public static string DataPath { get => Folder(_dataPath); set => _dataPath = value; }

	public static string MyDepotPath { get => Folder(_myDepotPath); set => _myDepotPath = value; }

	public static string ScanStationPath { get => Folder(_scanStationPath); set => _scanStationPath = value; }

	/// <summary>
	/// Reads App.config once, when the type is first used. If the setting is a rooted path,
	/// Path.Combine returns it in place of the Personal folder.
	/// </summary>
	private static string Setting(string key)
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ConfigurationManager.AppSettings[key]);
	}

	private static string Folder(string path)
	{
		Directory.CreateDirectory(path);
		return path;
	}
}
