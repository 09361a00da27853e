// Stand-in for the renderer of the maker's framework: keeps origin, colour and render mode, draws
// nothing, and records each draw call as one line of text in drawn_.
using System.Collections.Generic;

namespace bririlin.unity.ui
{
	public class Graphics
	{
		public List<string> drawn_ = new List<string>();
		private int originX_;
		private int originY_;
		private int color_;
		private string renderMode_ = "0";

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return (r << 16) | (g << 8) | b;
		}

		public void SetColor(int color)
		{
			color_ = color;
		}

		public void SetColor(int r, int g, int b)
		{
			color_ = GetColorOfRGB(r, g, b);
		}

		public void DrawString(string s, float x, float y)
		{
			DrawString(s, x, y, 0);
		}

		public void DrawString(string s, float x, float y, int anchor)
		{
			drawn_.Add("text " + s + " at " + (originX_ + x) + "," + (originY_ + y) + " color " + color_.ToString("X6"));
		}

		public void FillRect(float x, float y, float w, float h)
		{
			drawn_.Add("rect at " + (originX_ + x) + "," + (originY_ + y) + " size " + w + "x" + h + " color " + color_.ToString("X6") + " mode " + renderMode_);
		}

		public void SetOrigin(int x, int y)
		{
			originX_ = x;
			originY_ = y;
		}

		public int GetOriginX()
		{
			return originX_;
		}

		public int GetOriginY()
		{
			return originY_;
		}

		public void SetRenderMode()
		{
			renderMode_ = "0";
		}

		public void SetRenderMode(int mode, int alpha)
		{
			renderMode_ = mode + "/" + alpha;
		}

		public void SetRenderMode(int mode, int src, int dst)
		{
			renderMode_ = mode + "/" + src + "/" + dst;
		}

		public void DrawScaledImage(Image img, float x, float y, float w, float h, int sx, int sy, int sw, int sh)
		{
			drawn_.Add("image " + img.GetWidth() + "x" + img.GetHeight() + " at " + (originX_ + x) + "," + (originY_ + y) + " size " + w + "x" + h + " mode " + renderMode_);
		}
	}
}
