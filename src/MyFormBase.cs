using main;
using bririlin.unity.ui;

namespace form
{
	// The base of every form: the game's parts, the form's place and the touch virtuals.
	public class MyFormBase
	{
		public AppData apdat_;
		public Canvas canvas_;
		public FormManager formMan_;
		public surface.GameView view_;
		public VirtualPad pad_;
		public int loopCounter_;
		public int type_;
		public int x_;
		public int y_;
		public int select_;
		public int frame_;
		public int result_;
		public int boxOffY_;

		public MyFormBase()
		{
			apdat_ = AppData.GetInstance();
			canvas_ = apdat_.canvas_;
			formMan_ = apdat_.formMan_;
			view_ = apdat_.view_;
			pad_ = apdat_.pad_;
		}

		public virtual void Frame()
		{
		}

		public virtual void Draw(Graphics g)
		{
		}

		public virtual int GetTouchValue(int type, int index)
		{
			return -1;
		}

		public virtual void SetTouchValue(int type, int value)
		{
		}

		public virtual bool OnTouchEvent(bririlin.unity.surface.TouchEvent e)
		{
			return true;
		}

		public void Push(MyFormBase form)
		{
			formMan_.Push(form);
		}

		public void Pop()
		{
			formMan_.Pop();
		}

		// The game is Japanese only: the text is its own translation.
		public static string LT(string s)
		{
			return s;
		}

		public static string LT(string s, long n)
		{
			return s + n;
		}

		public static bool Jp()
		{
			return true;
		}

		// A w x h window centred across the screen, its title at the top and the inside panel
		// (x, y, w2, h2) within it; boxOffY_ is the window's top, where its contents start.
		public void DrawNewWindow(int w, int h, Graphics g, int x, int y, int w2, int h2, string title)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			boxOffY_ = originY + (GameForm.height_ - h) / 2;
			g.SetOrigin(originX, boxOffY_);
			g.SetColor(120, 90, 50);
			g.FillRect(x - (w - w2) / 2, 0, w, h);
			g.SetColor(250, 248, 235);
			g.FillRect(x, y, w2, h2);
			g.SetColor(255, 255, 255);
			g.DrawString(title, x + w2 / 2, 17, 2);
			g.SetOrigin(originX, originY);
		}

		public void DrawAllBackBlack(Graphics g)
		{
			g.SetRenderMode(1, 128);
			g.SetColor(0, 0, 0);
			g.FillRect(-g.GetOriginX(), -g.GetOriginY(), 240, GameForm.height_);
			g.SetRenderMode();
		}
	}
}
