// Stand-in for the framework's text box: keeps its text and colour and draws the text.
namespace bririlin.unity.ui
{
	public class TextLayout
	{
		private string text_ = "";
		private int color_;

		public void SetSize(int w, int h)
		{
		}

		public void SetSpeed(int speed)
		{
		}

		public void SetColor(int color)
		{
			color_ = color;
		}

		public void SetLineSpace(int space)
		{
		}

		public void SetText(string text)
		{
			text_ = text;
		}

		public void Draw(Graphics g, int x, int y)
		{
			g.SetColor(color_);
			g.DrawString(text_, x, y);
		}
	}
}
