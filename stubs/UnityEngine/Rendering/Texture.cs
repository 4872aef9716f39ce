// Stand-in for Unity's textures and sprites: sizes and pixels held plainly; nothing is drawn.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
		int m_Width, m_Height;

		internal Texture(int width, int height)
		{
			m_Width = width;
			m_Height = height;
		}

		public int width
		{
			get { return m_Width; }
		}

		public int height
		{
			get { return m_Height; }
		}
	}

	public class Texture2D : Texture
	{
		Color[] m_Pixels;

		public Texture2D(int width, int height) : base(width, height)
		{
			m_Pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height)
				m_Pixels[y * width + x] = color;
		}

		// Uploads to the GPU in Unity; the pixels are already where they stay here.
		public void Apply()
		{
		}
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) : base(width, height)
		{
			this.depth = depth;
		}

		public int depth { get; set; }

		public int antiAliasing { get; set; } = 1;
	}

	public sealed class Sprite : Object
	{
		Sprite()
		{
		}

		// Unity's way to make a sprite in code; the host uses it to make the sprites a scene or Resources would hold.
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { name = texture != null ? texture.name : "" };
		}
	}
}
