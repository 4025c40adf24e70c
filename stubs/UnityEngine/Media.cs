// Stand-in for Unity's media and devices: AudioClip (keeps its samples), AudioSource (play state only, no
// sound), Microphone (one device recording silence), textures (blank pixels; PNG encode/decode of the size
// only), WebCamTexture (a back and a front camera playing blank frames), Compass (no readings) and
// TouchScreenKeyboard (the host's `type` gives the open one its text and ends it).
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		float[] data = new float[0];
		// a placeholder clip (the game's sounds are not shipped) is one second of silence, so a sound plays for a while
		public int samples { get; private set; } = 44100;
		public int channels { get; private set; } = 1;
		public int frequency { get; private set; } = 44100;
		public float length => frequency > 0 ? (float)samples / frequency : 0f;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			var c = new AudioClip { samples = lengthSamples, channels = channels, frequency = frequency };
			c.name = name;
			c.data = new float[lengthSamples * channels];
			return c;
		}
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream) => Create(name, lengthSamples, channels, frequency, stream);
		public bool SetData(float[] d, int offsetSamples)
		{
			int at = offsetSamples * channels;
			for (int i = 0; i < d.Length && at + i < data.Length; i++) data[at + i] = d[i];
			return true;
		}
		public bool GetData(float[] d, int offsetSamples)
		{
			int at = offsetSamples * channels;
			for (int i = 0; i < d.Length; i++) d[i] = at + i < data.Length ? data[at + i] : 0f;
			return true;
		}
	}

	// Nothing is heard: a clip "plays" for its length in frame time (forever when looping).
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		float endsAt = -1f;
		bool paused;
		public bool isPlaying => !paused && endsAt >= 0f && (loop || Time.time < endsAt);
		public void Play() { paused = false; endsAt = Time.time + (clip != null ? clip.length : 0f); }
		public void Stop() { endsAt = -1f; paused = false; }
		public void Pause() { if (isPlaying) paused = true; }
	}

	// One device; a recording is silence, its position the samples of the frames run since Start (1/60 s each).
	public static class Microphone
	{
		static readonly string[] names = { "Microphone" };
		static AudioClip clip;
		static bool loop;
		static int startFrame;
		public static string[] devices => names;
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			clip = AudioClip.Create(deviceName, lengthSec * frequency, 1, frequency, false);
			Microphone.loop = loop;
			startFrame = Time.frameCount;
			return clip;
		}
		public static void End(string deviceName) { clip = null; }
		static long Recorded => clip == null ? 0 : (long)(Time.frameCount - startFrame) * clip.frequency / 60;
		public static bool IsRecording(string deviceName) => clip != null && (loop || Recorded < clip.samples);
		public static int GetPosition(string deviceName) => clip == null ? 0 : (int)(loop ? Recorded % clip.samples : Math.Min(Recorded, clip.samples));
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }

	public class Texture : Object
	{
		internal int w, h;
		public int width => w;
		public int height => h;
	}

	public sealed class Texture2D : Texture
	{
		public TextureFormat format { get; private set; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) { w = width; h = height; this.format = format; }
		internal Texture2D() { w = 2; h = 2; format = TextureFormat.RGBA32; }
		public void Apply() { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public byte[] EncodeToPNG() => Png.Blank(w, h);
		// Reads a PNG's size (pixels are not kept).
		public bool LoadImage(byte[] data)
		{
			if (!Png.Size(data, out int pw, out int ph)) return false;
			w = pw; h = ph;
			return true;
		}
	}

	public sealed class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }
		public int depth;
		public int antiAliasing = 1;
		public RenderTexture(int width, int height, int depth) { w = width; h = height; this.depth = depth; }
	}

	// A PNG file of blank (transparent) pixels, and a PNG header reader.
	internal static class Png
	{
		static readonly uint[] crcTable = MakeCrc();
		static uint[] MakeCrc()
		{
			var t = new uint[256];
			for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1; t[n] = c; }
			return t;
		}
		static void Chunk(Stream s, string type, byte[] data)
		{
			var len = BitConverter.GetBytes(data.Length); Array.Reverse(len); s.Write(len, 0, 4);
			var td = new byte[4 + data.Length];
			for (int i = 0; i < 4; i++) td[i] = (byte)type[i];
			Array.Copy(data, 0, td, 4, data.Length);
			s.Write(td, 0, td.Length);
			uint c = 0xFFFFFFFFu;
			foreach (var b in td) c = crcTable[(c ^ b) & 0xFF] ^ (c >> 8);
			var cb = BitConverter.GetBytes(c ^ 0xFFFFFFFFu); Array.Reverse(cb); s.Write(cb, 0, 4);
		}
		internal static byte[] Blank(int width, int height)
		{
			width = Math.Max(1, width); height = Math.Max(1, height);
			var ms = new MemoryStream();
			ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			var ihdr = new byte[13];
			ihdr[0] = (byte)(width >> 24); ihdr[1] = (byte)(width >> 16); ihdr[2] = (byte)(width >> 8); ihdr[3] = (byte)width;
			ihdr[4] = (byte)(height >> 24); ihdr[5] = (byte)(height >> 16); ihdr[6] = (byte)(height >> 8); ihdr[7] = (byte)height;
			ihdr[8] = 8; ihdr[9] = 6; // 8-bit RGBA
			Chunk(ms, "IHDR", ihdr);
			var raw = new byte[(width * 4 + 1) * height]; // filter byte 0 and zero pixels on each row
			var z = new MemoryStream();
			using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw, 0, raw.Length);
			Chunk(ms, "IDAT", z.ToArray());
			Chunk(ms, "IEND", new byte[0]);
			return ms.ToArray();
		}
		internal static bool Size(byte[] d, out int width, out int height)
		{
			width = height = 0;
			if (d == null || d.Length < 24 || d[0] != 137 || d[1] != 80 || d[2] != 78 || d[3] != 71) return false;
			width = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
			height = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
			return true;
		}
	}

	public struct WebCamDevice
	{
		public string name { get; internal set; }
		public bool isFrontFacing { get; internal set; }
	}

	public sealed class WebCamTexture : Texture
	{
		static readonly WebCamDevice[] cameras = { new WebCamDevice { name = "Camera 0" }, new WebCamDevice { name = "Camera 1", isFrontFacing = true } };
		public static WebCamDevice[] devices => cameras;
		public string deviceName;
		public bool isPlaying { get; private set; }
		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight) { this.deviceName = deviceName; w = requestedWidth; h = requestedHeight; }
		// Plays blank frames until stopped.
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Compass
	{
		public bool enabled { get; set; }
		public float magneticHeading => 0f;
	}

	public enum TouchScreenKeyboardType { Default = 0, ASCIICapable = 1, NumbersAndPunctuation = 2, URL = 3, NumberPad = 4, PhonePad = 5, NamePhonePad = 6, EmailAddress = 7 }

	// The on-screen keyboard: the last one opened is the open one, until the host's `type` gives it its text and
	// ends it as the Done key would.
	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard open;
		public string text { get; internal set; }
		public bool done { get; internal set; }
		TouchScreenKeyboard(string text) { this.text = text ?? ""; }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert) => open = new TouchScreenKeyboard(text);
	}
}
