// Stand-in for UnityEngine.WWW: loads the URL at construction, synchronously. file:// reads the file;
// http(s):// fetches only from this machine (loopback hosts). The bytes are decoded as PNG/JPG with
// StbImageSharp into texture. On any failure texture is an 8x8 blank texture (like Unity's error texture).
// isDone is true once constructed.
using System;
using System.IO;
using System.Net.Http;
using StbImageSharp;

namespace UnityEngine
{
	public class WWW
	{
		private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public string url { get; private set; }
		public bool isDone { get; private set; }
		public Texture2D texture { get; private set; }

		public WWW(string url)
		{
			this.url = url;
			try { texture = Decode(Fetch(url)); }
			catch (Exception) { texture = new Texture2D(8, 8); }
			isDone = true;
		}

		private static byte[] Fetch(string url)
		{
			Uri uri = new Uri(url);
			if (uri.IsFile) return File.ReadAllBytes(uri.LocalPath);
			if ((uri.Scheme == "http" || uri.Scheme == "https") && uri.IsLoopback)
				return http.GetByteArrayAsync(uri).GetAwaiter().GetResult();
			throw new IOException("WWW: cannot load " + url);
		}

		private static Texture2D Decode(byte[] bytes)
		{
			ImageResult image = ImageResult.FromMemory(bytes, ColorComponents.RedGreenBlueAlpha);
			int w = image.Width, h = image.Height;
			Color[] pixels = new Color[w * h];
			for (int y = 0; y < h; y++)          // decoded rows run top-down; Unity's row 0 is the bottom
				for (int x = 0; x < w; x++)
				{
					int i = ((h - 1 - y) * w + x) * 4;
					pixels[y * w + x] = new Color(image.Data[i] / 255f, image.Data[i + 1] / 255f, image.Data[i + 2] / 255f, image.Data[i + 3] / 255f);
				}
			Texture2D tex = new Texture2D(w, h);
			tex.SetPixels(pixels);
			tex.Apply();
			return tex;
		}
	}
}
