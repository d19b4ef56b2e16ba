// Stand-in of Unity's camera, screen, textures and particles (UnityEngine). Nothing is rendered:
// the screen is black.
using System;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The camera on an active object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject found = Engine.objects.Find(obj => obj.active && obj.tag == "MainCamera" && obj.GetComponent<Camera>());
				return found ? found.GetComponent<Camera>() : null;
			}
		}

		/// <summary>
		/// Perspective, with a vertical field of view of 60 degrees.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(Math.PI / 6);
			Vector3 direction = new Vector3((2 * position.x / Screen.width - 1) * tan * Screen.width / Screen.height, (2 * position.y / Screen.height - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	public enum TextureFormat
	{
		RGB24
	}

	public class Texture2D : Object
	{
		int width, height;
		byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		/// <summary>
		/// Copies the source rectangle of the screen, which is black, to (destX, destY).
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			int columns = Math.Min((int)source.width, width - destX);
			for (int row = destY; row < Math.Min(destY + (int)source.height, height); row++)
			{
				Array.Clear(pixels, (row * width + destX) * 3, columns * 3);
			}
		}

		internal Texture2D Copy()
		{
			Texture2D copy = (Texture2D)MemberwiseClone();
			copy.pixels = (byte[])pixels.Clone();
			return copy;
		}

		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			MemoryStream stream = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, stream);
			return stream.ToArray();
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}
}
