// Stand-in for the Google Play expansion-file (OBB) plug-in, which needs an Android device.
// The device's expansion-file folder is a folder on disk, and the download from the store copies
// the file that stands for the store's copy into it, under the name Google Play gives a main OBB.
using System.IO;

public static class GooglePlayDownloader
{
	// the folder that stands for the device's expansion-file folder
	public static string ExpansionFilePath = "obb";
	// the file that stands for the main expansion file as the store serves it
	public static string StoreMainOBB;
	public static string PackageName = "golfstar";
	public static int VersionCode = 1;

	public static string GetExpansionFilePath()
	{
		return ExpansionFilePath;
	}

	public static bool IsExistsMainOBB(string path)
	{
		return GetMainOBBPath(path) != null;
	}

	// the main expansion file in path, or null when it is not there
	public static string GetMainOBBPath(string path)
	{
		string file = Path.Combine(path, "main." + VersionCode + "." + PackageName + ".obb");
		return File.Exists(file) ? file : null;
	}

	public static int GetVersionCode()
	{
		return VersionCode;
	}

	// downloads the main expansion file from the store into the expansion-file folder
	public static void FetchOBB()
	{
		if (StoreMainOBB == null || !File.Exists(StoreMainOBB))
			return;
		Directory.CreateDirectory(ExpansionFilePath);
		File.Copy(StoreMainOBB, Path.Combine(ExpansionFilePath, "main." + VersionCode + "." + PackageName + ".obb"), true);
	}
}
