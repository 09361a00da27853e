/*
 * Runs the sub-form's menu step each frame and draws its screens: a paged list of held items,
 * centred scaled sprites and the enhancement window. FrameMenu moves a wrapping selection through
 * menus_. It returns the confirmed entry, or pops the form with a given result. sortShowItem
 * rebuilds the shared GameForm.showHaveItem_ list, which DrawHaveItem pages through six entries at
 * a time. The shorter DrawMakeInfo overloads forward to longer ones, passing false for the flags
 * they omit.
 */
using data;
using bririlin.unity.ui;
using main;
using surface;
using util;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Returns the confirmed menus_ entry, or null while the menu stays open. The back key
		/// stores backResult in result_ before popping. When type_ is 11, right also confirms and
		/// left also goes back.
		/// </summary>
		private int[] FrameMenu(int backResult)
		{
			// frame_ counts up by one per call and stops at 3.
			int lastFrame = 3;
			this.frame_++;
			if (this.frame_ > lastFrame)
			{
				this.frame_ = lastFrame;
			}
			this.formMan_.DrawAllForms();
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				// Adding Length-1 before the modulo keeps the index non-negative. With 4 menus,
				// moving up from 0 gives (0+3)%4 = 3.
				this.select_ = (this.select_ + this.menus_.Length - 1) % this.menus_.Length;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % this.menus_.Length;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (this.type_ == 11 && this.canvas_.CheckKeyPulse(GameView.KEYID_RIGHT)))
			{
				this.frame_ = lastFrame;
				this.formMan_.DrawAllForms();
				return this.menus_[this.select_];
			}
			if (this.apdat_.IsPushSoftLabel(1) || (this.type_ == 11 && this.canvas_.CheckKeyPulse(GameView.KEYID_LEFT)))
			{
				this.result_ = backResult;
				this.Pop();
			}
			return null;
		}

		public void DrawHaveItem(Graphics g)
		{
			// scrollMax_ is the last page index. With 13 items it is 12/6 = 2, so the title shows
			// three pages. With 0 items, -1/6 truncates to 0.
			SubForm.scrollMax_ = (GameForm.showHaveItem_.Size() - 1) / 6;
			string title = MyFormBase.LT("所持ｱｲﾃﾑ一覧") + " " + (SubForm.scrollPageNow_ + 1) + "/" + (SubForm.scrollMax_ + 1);
			this.DrawNewWindow(220, 188, g, 16, 44, 203, 142, title);
			g.SetOrigin(g.GetOriginX(), this.boxOffY_);
			g.SetColor(22, 22, 22);
			g.DrawString("名前", 77f, 32f, 2);
			g.SetColor(22, 22, 255);
			g.DrawString("所持", 196f, 32f, 2);
			g.SetColor(22, 22, 22);
			// The arrows drift outward by frame_%20/5, which gives 0 to 3 pixels in a 20-step
			// cycle.
			GameView.AddTouch(g, 1, 120 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 17, this.apdat_.resCom_.seb[36], 3, GameView.KEYID_LEFT);
			GameView.AddTouch(g, 1, 120 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 17, this.apdat_.resCom_.seb[36], 2, GameView.KEYID_RIGHT);
			int lineHeight = 22;
			if (GameForm.showHaveItem_.Size() == 0)
			{
				g.SetColor(22, 22, 22);
				g.DrawString("何も持っていません", 120f, 112f, 2);
			}
			else
			{
				int topY = 60;
				int row = 0;
				// Visits the six slots of the current page. row grows only for slots that hold an
				// item, so rows pack from the top and every other row gets a shaded band.
				for (int i = SubForm.scrollPageNow_ * 6; i < SubForm.scrollPageNow_ * 6 + 6; i++)
				{
					if (i < GameForm.showHaveItem_.Size())
					{
						int kind = ((Item)GameForm.showHaveItem_.ElementAt(i)).kind_;
						if (row % 2 == 0)
						{
							g.SetColor(232, 242, 229);
							g.FillRect(21f, topY + row * lineHeight + 6 - 13, 194f, 22f);
						}
						// A fresh Item is built from the kind to supply the name, rarity and icon.
						// The count shown is read from haveItemAll_ by that kind.
						Item item = new Item(kind, 0.0, 0.0, 0.0);
						g.SetColor(AppData.COLOR_TEXT_BLACK);
						g.DrawString(item.name_, 41f, row * lineHeight + topY);
						g.DrawString(MyFormBase.LT("", GameForm.haveItemAll_[item.kind_]), 208f, topY + row * lineHeight, 4);
						item.Draw(g, 31, topY + row * lineHeight + 6);
						// Draws one mark per rarity point, spaced 6 pixels apart.
						for (int j = 0; j < item.rare_; j++)
						{
							AppData.GetInstance().resCom_.DrawSeb(g, 39 + j * 6, topY + row * lineHeight + 6 - 13, 97);
						}
						row++;
					}
				}
			}
		}

		/// <summary>
		/// Keeps item kinds in index order, skipping any kind whose count is zero or below.
		/// </summary>
		public static void sortShowItem()
		{
			GameForm.showHaveItem_.RemoveAllElements();
			for (int i = 0; i < GameForm.haveItemAll_.Length; i++)
			{
				if (GameForm.haveItemAll_[i] > 0)
				{
					GameForm.showHaveItem_.AddElement(new Item(i, 0.0, 0.0, 0.0));
				}
			}
		}

		public void DrawScaledImage(Graphics g, ResourceManager res, int imgId, int x, int y, float scale)
		{
			int width = res.img[imgId].GetWidth();
			int height = res.img[imgId].GetHeight();
			float scaledWidth = width * scale;
			float scaledHeight = height * scale;
			// Shifts the image so the scaled image stays centred on the unscaled box. For width 40
			// at scale 1.5, the scaled width is 60 and sx = -20/2 = -10.
			int sx = -(int)(scaledWidth - width) / 2;
			int sy = -(int)(scaledHeight - height) / 2;
			g.DrawScaledImage(res.img[imgId], x + sx, y + sy, scaledWidth, scaledHeight, 0, 0, width, height);
			g.SetRenderMode();
		}

		public void DrawScaledTransImage(Graphics g, ResourceManager res, int sebId, int frameId, int x, int y, float scale, int trans)
		{
			// Clamps trans to 0..255, so the two blend values passed below always sum to 255.
			if (trans < 0)
			{
				trans = 0;
			}
			if (trans > 255)
			{
				trans = 255;
			}
			g.SetRenderMode(1, 255 - trans, trans);
			// Takes the image from layer 0 of the frame, falling back to layers 1 and 2. If none
			// of them has an image, it resets the render mode and draws nothing.
			int imgId = res.seb[sebId].GetSprite(frameId, 0)[1];
			if (imgId < 0)
			{
				imgId = res.seb[sebId].GetSprite(frameId, 1)[1];
			}
			if (imgId < 0)
			{
				imgId = res.seb[sebId].GetSprite(frameId, 2)[1];
			}
			if (imgId < 0)
			{
				g.SetRenderMode();
				return;
			}
			int width = res.img[imgId].GetWidth();
			int height = res.img[imgId].GetHeight();
			float scaledWidth = width * scale;
			float scaledHeight = height * scale;
			int sx = -(int)(scaledWidth - width) / 2;
			int sy = -(int)(scaledHeight - height) / 2;
			g.DrawScaledImage(res.img[imgId], x + sx, y + sy, scaledWidth, scaledHeight, 0, 0, width, height);
			g.SetRenderMode();
		}

		public void DrawMakeWindow(Graphics g)
		{
			this.DrawAllBackBlack(g);
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			// Places the window 126+163 pixels above the bottom of the screen, shifted by
			// typeMakeOffY_.
			g.SetOrigin(0, GameForm.height_ - 126 - 163 + SubForm.typeMakeOffY_);
			this.apdat_.resCom_.DrawSeb(g, 0f, 0f, 65);
			this.apdat_.resCom_.DrawSeb(g, 0f, 0f, 151);
			this.apdat_.resCom_.DrawSeb(g, 63f, 126f, 169);
			// With nothing chosen, the panel is dimmed and a prompt is shown in place of the
			// details.
			if (SubForm.makeUseObject_.Size() == 0)
			{
				g.SetRenderMode(1, 120);
				g.SetColor(0, 7, 35);
				g.FillRect(63f, 0f, 177f, 163f);
				g.SetRenderMode();
				this.apdat_.resCom_.DrawSeb(g, 88f, 56f, 168);
				g.SetColor(255, 255, 255);
				g.DrawString("強化する物を\n選んで下さい", 152f, 69f, 2);
			}
			// Restores the saved origin X and moves Y down by 13 plus the offset before the
			// details are drawn.
			g.SetOrigin(originX, originY + 13 + SubForm.typeMakeOffY_);
			SubForm.DrawMakeInfo(g, this.selMenu_, this.select_, SubForm.scrollValue_, true, false, true);
		}

		public static void DrawMakeInfo(Graphics g, int selMenu, int select, int scrollValue)
		{
			SubForm.DrawMakeInfo(g, selMenu, select, scrollValue, false, false);
		}

		public static void SortInfoList()
		{
			for (int i = 0; i < SubForm.nowInfoChipList_.Length; i++)
			{
				// Marks index i when chip i's type equals the current tab selection.
				if (AppData.chipData_[i].GetType() == GameForm.tabChipSelect_)
				{
					SubForm.nowInfoChipList_[i] = true;
				}
				else
				{
					SubForm.nowInfoChipList_[i] = false;
				}
			}
		}

		public static void DrawMakeInfo(Graphics g, int selMenu, int select, int scrollValue, bool touchInvalidTimeEnable, bool showDig)
		{
			SubForm.DrawMakeInfo(g, selMenu, select, scrollValue, touchInvalidTimeEnable, showDig, false);
		}
	}
}
