// Stand-in for the ZipUtil plug-in (native zip on the phone): the same two calls over System.IO.Compression.
// Zip stores each file under its own name; Unzip extracts every entry into the folder.
using System.IO;
using System.IO.Compression;

public static class ZipUtil
{
	public static void Zip(string zipFileName, params string[] files)
	{
		if (File.Exists(zipFileName)) { File.Delete(zipFileName); }
		using (ZipArchive zip = ZipFile.Open(zipFileName, ZipArchiveMode.Create))
		{
			foreach (string file in files) { zip.CreateEntryFromFile(file, Path.GetFileName(file)); }
		}
	}

	public static void Unzip(string zipFilePath, string location)
	{
		Directory.CreateDirectory(location);
		ZipFile.ExtractToDirectory(zipFilePath, location, true);
	}
}
