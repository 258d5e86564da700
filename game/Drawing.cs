using UnityEngine;

/// <summary>
/// Paints round-ended strokes into a texture; each pixel's cover is averaged over the sample
/// points NumSamples names.
/// </summary>
public class Drawing
{
	/// <summary>
	/// Blends col into every pixel within rad of the segment. Cover is full inside and fades to
	/// nothing over the last rad/hardness pixels of the edge. The caller applies the texture.
	/// </summary>
	public static void PaintLine(Vector2 from, Vector2 to, float rad, Color col, float hardness, Texture2D tex)
	{
		Vector2[] samples = Drawing.SamplePoints();
		int width = tex.width;
		int height = tex.height;
		int minX = Mathf.Clamp(Mathf.FloorToInt(Mathf.Min(from.x, to.x) - rad), 0, width - 1);
		int maxX = Mathf.Clamp(Mathf.CeilToInt(Mathf.Max(from.x, to.x) + rad), 0, width - 1);
		int minY = Mathf.Clamp(Mathf.FloorToInt(Mathf.Min(from.y, to.y) - rad), 0, height - 1);
		int maxY = Mathf.Clamp(Mathf.CeilToInt(Mathf.Max(from.y, to.y) + rad), 0, height - 1);
		Vector2 line = to - from;
		float sqrLength = line.sqrMagnitude;
		Color[] pixels = tex.GetPixels();
		for (int y = minY; y <= maxY; y++)
		{
			for (int x = minX; x <= maxX; x++)
			{
				float cover = 0f;
				for (int i = 0; i < samples.Length; i++)
				{
					Vector2 point = new Vector2(x, y) + samples[i];
					// A zero-length line is a single dab around from.
					float t = 0f;
					if (sqrLength > 0f)
					{
						t = Mathf.Clamp01(Vector2.Dot(point - from, line) / sqrLength);
					}
					float distance = Vector2.Distance(point, from + line * t);
					cover += Mathf.Clamp01((rad - distance) * hardness / rad);
				}
				cover /= samples.Length;
				int index = y * width + x;
				pixels[index] = Color.Lerp(pixels[index], col, cover);
			}
		}
		tex.SetPixels(pixels);
	}

	/// <summary>
	/// Sample offsets from a pixel's centre, all within half a pixel.
	/// </summary>
	private static Vector2[] SamplePoints()
	{
		switch (Drawing.NumSamples)
		{
		case Samples.Samples2:
			return Drawing.Grid(2, 1);
		case Samples.Samples4:
			return Drawing.Grid(2, 2);
		case Samples.Samples8:
			return Drawing.Grid(4, 2);
		case Samples.Samples16:
			return Drawing.Grid(4, 4);
		case Samples.Samples32:
			return Drawing.Grid(8, 4);
		case Samples.RotatedDisc:
			return new Vector2[]
			{
				new Vector2(-0.375f, -0.125f),
				new Vector2(0.125f, -0.375f),
				new Vector2(0.375f, 0.125f),
				new Vector2(-0.125f, 0.375f)
			};
		}
		return Drawing.Grid(1, 1);
	}

	private static Vector2[] Grid(int columns, int rows)
	{
		Vector2[] points = new Vector2[columns * rows];
		for (int j = 0; j < rows; j++)
		{
			for (int i = 0; i < columns; i++)
			{
				points[j * columns + i] = new Vector2((i + 0.5f) / columns - 0.5f, (j + 0.5f) / rows - 0.5f);
			}
		}
		return points;
	}

	public static Samples NumSamples;
}
