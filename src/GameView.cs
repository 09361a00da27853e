using System.Collections.Generic;
using main;
using form;
using bririlin.unity.ui;
using bririlin.unity.surface;

namespace surface
{
	// The view: the touch areas the forms register as they draw, and the host's touch entry.
	public class GameView
	{
		public const int KEYID_LEFT = 65536;
		public const int KEYID_RIGHT = 262144;
		// Each area: {id, x, y, w, h, value, keyId} on the screen.
		private static List<int[]> touches_ = new List<int[]>();
		public float scaleRatio_ = 1f;

		public static void ClearTouch()
		{
			touches_.Clear();
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption option)
		{
			touches_.Add(new int[] { id, g.GetOriginX() + x - option.left_, g.GetOriginY() + y - option.top_,
				w + option.left_ + option.right_, h + option.top_ + option.bottom_, value, 0 });
		}

		// The area of that sprite frame; a press on it presses keyId.
		public static void AddTouch(Graphics g, int id, int x, int y, Sprite sprite, int frame, int keyId)
		{
			Image image = AppData.GetInstance().resCom_.img[sprite.GetSprite(frame, 0)[1]];
			touches_.Add(new int[] { id, g.GetOriginX() + x, g.GetOriginY() + y, image.GetWidth(), image.GetHeight(), 0, keyId });
		}

		public int GetGameHeight()
		{
			return GameForm.height_;
		}

		public float GetScaleRatio()
		{
			return scaleRatio_;
		}

		// The host's entry: type 0 press, 1 release, 4 move, 3 cancel. Every area under the point,
		// newest first, goes to the top form; a press it lets through sets the area's value.
		public void OnTouch(int type, int x, int y)
		{
			MyFormBase top = AppData.GetInstance().formMan_.Top();
			if (top == null)
			{
				return;
			}
			int[][] touches = touches_.ToArray();
			for (int i = touches.Length - 1; i >= 0; i--)
			{
				int[] t = touches[i];
				if (x < t[1] || y < t[2] || x >= t[1] + t[3] || y >= t[2] + t[4])
				{
					continue;
				}
				if (t[6] != 0)
				{
					if (type == 0)
					{
						AppData.GetInstance().canvas_.Press(t[6]);
					}
					continue;
				}
				TouchEvent e = new TouchEvent();
				e.type = type;
				e.x = x;
				e.y = y;
				e.component = new TouchComponent();
				e.component.id = t[0];
				e.component.value = t[5];
				if (top.OnTouchEvent(e) && type == 0)
				{
					top.SetTouchValue(t[5], t[5] & 0xFFFF);
				}
			}
		}
	}
}
