using System;
using form;
using data;
using bririlin.unity.ui;

namespace main
{
	// The game's one instance: the screen, the form stack, the view, the keys and the resources.
	public class AppData
	{
		public const int COLOR_TEXT_BLACK = 0x161616;
		public static AppData instance_;
		// Flags the game raises; CheckFlagAndExe spends them.
		public static bool[] flag_ = new bool[16];
		// The chip kinds; GetType() is the tab a chip is listed under.
		public static Chip[] chipData_ = { new Chip(0, 0), new Chip(0, 0), new Chip(1, 0), new Chip(1, 0), new Chip(2, 0), new Chip(2, 0), new Chip(3, 0), new Chip(4, 0), new Chip(5, 0), new Chip(6, 0) };

		public Graphics graphics_ = new Graphics();
		public FormManager formMan_ = new FormManager();
		public surface.GameView view_ = new surface.GameView();
		public Canvas canvas_ = new Canvas();
		public VirtualPad pad_ = new VirtualPad();
		public util.ResourceManager resCom_ = new util.ResourceManager();
		public Random random_ = new Random();
		public long secureUserCount_;

		public static AppData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new AppData();
			}
			return instance_;
		}

		public bool RandPer(int percent)
		{
			return random_.Next(100) < percent;
		}

		public static bool CheckFlagAndExe(int n)
		{
			if (flag_[n])
			{
				flag_[n] = false;
				return true;
			}
			return false;
		}

		public bool IsTopForm(MyFormBase form)
		{
			return formMan_.Top() == form;
		}

		public bool IsPushSoftLabel(int n)
		{
			return n == 1 && canvas_.CheckKeyPulse(Canvas.KEY_SOFT1);
		}

		// Draws the command's text, grey when it is not active, and answers its rectangle
		// {x, y, w, h}, 12 px a character with the margin round it; anchor 2 centres it on x.
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, MyFormBase form, int loop)
		{
			int w = str.Length * 12;
			int left = x;
			if ((anchor & 2) != 0)
			{
				left = x - w / 2;
			}
			g.SetColor(active ? COLOR_TEXT_BLACK : Graphics.GetColorOfRGB(130, 130, 130));
			g.DrawString(str, x, y, anchor);
			return new int[] { left - margin, y - margin, w + margin * 2, 12 + margin * 2 };
		}
	}
}
