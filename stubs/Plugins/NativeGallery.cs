// Stand-in for the NativeGallery plug-in: the phone's gallery is a folder, Gallery/<album>/ under
// PROGRAM_DATA (Application.persistentDataPath); saving copies the image file there.
using System.IO;
using UnityEngine;

public static class NativeGallery
{
	public delegate void MediaSaveCallback(string error);

	public static void SaveImageToGallery(string existingMediaPath, string album, string filename, MediaSaveCallback callback)
	{
		string error = null;
		try
		{
			string folder = Path.Combine(Application.persistentDataPath, "Gallery", album);
			Directory.CreateDirectory(folder);
			File.Copy(existingMediaPath, Path.Combine(folder, filename), true);
		}
		catch (IOException e) { error = e.Message; }
		callback?.Invoke(error);
	}
}
