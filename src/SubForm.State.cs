using main;
using bririlin.unity.ui;
using bririlin.unity.surface;

namespace form
{
	// The part of SubForm the other two files use: its constants, state, the joins Frame and Draw,
	// the summon and contest rules and the make screen's list.
	public partial class SubForm : MyFormBase
	{
		// Form types.
		public const int TYPE_SUMMON_ANIMAL = 30;
		public const int TYPE_SUMMON_ANIMAL_DEF = 31;
		public const int TYPE_SUMMON_ANIMAL_SELECT = 32;
		public const int TYPE_SUMMON_ANIMAL_DEF_SELECT = 33;
		public const int TYPE_SUMMON_ANIMAL_MENU = 34;
		public const int TYPE_ITEM_LIST = 35;
		public const int TYPE_RANKING = 36;
		public const int TYPE_CONCOUR = 37;
		public const int TYPE_SAVE_MENU = 38;

		// Screen layout: positions and the arrow width.
		public const int WALL_RIGHT_X = 231;
		public const int CATEGORY_BUTTON_Y = 125;
		public const int CATEGORY_BUTTON_3_X = 159;
		public const int ARROR_WIDTH = 40;

		// The menu labels; only the board's is known, the others stand in.
		public static string[] MENU_STR =
		{
			"メニュー0", "メニュー1", "メニュー2", "メニュー3", "メニュー4", "メニュー5", "メニュー6", "メニュー7",
			"メニュー8", "メニュー9", "メニュー10", "メニュー11", "メニュー12", "メニュー13", "メニュー14", "メニュー15",
			"メニュー16", "メニュー17", "メニュー18", "メニュー19", "掲示板", "メニュー21", "メニュー22", "メニュー23",
			"メニュー24", "メニュー25", "メニュー26", "メニュー27", "メニュー28", "メニュー29", "メニュー30", "メニュー31",
			"メニュー32", "メニュー33", "メニュー34", "メニュー35", "メニュー36", "メニュー37"
		};

		// Summon
		public static int nowSummonAreaProductId_;
		public static int nowSummonAnimal_;
		public static int nowAnimalSummonProb_;
		public static bool nowSummonAnimalSuccess_;
		public static java.util.Vector animalSummonDataAll_ = new java.util.Vector();
		public static int[] summonAnimalCategoryProbAll_ = new int[4];
		public static int tChangeAnimalId_;
		public static int tChangeAnimalTime_;
		public static int tChangeAnimalCount_;
		public int nowUseAnimalMedal_;

		// Dialogs
		public static int comeAnimalKind_;
		public static int comeBandKind_;
		public static Assets.Scripts.data.Band nowComeBand_;
		public static int jingleReserv_;
		public static int compInfoItemId_;
		public static int pageAdjust_;
		public string talkArg_;
		public string[] textAry_;
		public int textIdx_;
		public TextLayout textLay_;
		public int[] eventAnim_;

		// Contest
		public static int allHumanIncomeSum_;
		public static int cont_value_1, cont_value_2, cont_value_3, cont_value_4, cont_value_5, cont_value_6, cont_value_7, cont_value_8;
		public static int cont_point_1, cont_point_2, cont_point_3, cont_point_4, cont_point_5, cont_point_6, cont_point_7, cont_point_8;
		public static int cont_point_sum;
		public static int cont_point_sum2;
		public static int addRestPoint;

		// Item list and make screen
		public static int scrollMax_;
		public static int scrollPageNow_;
		public static int scrollValue_;
		public static int typeMakeOffY_;
		public static java.util.Vector makeUseObject_ = new java.util.Vector();
		public static bool[] nowInfoChipList_ = new bool[AppData.chipData_.Length];
		public int oldEx = int.MaxValue;
		public int newEx = int.MaxValue;
		public int nowSlide_;
		public bool nowSlideDone_;
		public bool nowSlideReduce_;
		public bool notDragNow_;
		public bool enableListDrag_ = true;
		public bool enableCursorMove_;
		public bool showScrollAnounce_;
		public int readyValue_ = -1;
		public int nowTabOrgY_;
		public int frameSkipSubForm_ = 1;
		public bool concourTurbo_;
		public bool invalidTouch_;
		public int showLvupStatus_;

		// Menus and touch values
		public int[][] menus_;
		public SubForm submenuParent_;
		public int submenuIndex_;
		public int menuHeight_ = 26;
		public int loop_;
		public int selMenu_;
		public static int staticSelMenu_;
		public int equipSelect_;
		public int subInfoSelect_;
		public int animalSortType_;
		public bool showSortMenu_;
		public int showMainMenuVal_ = -1;
		public int showSubMenuVal_ = -1;

		public SubForm()
		{
		}

		// A menu form of that type: type 1 is the main menu, 2 the submenu, and each row is
		// {MENU_STR index, enabled 0/1}.
		public SubForm(int type, int x, int y)
		{
			type_ = type;
			x_ = x;
			y_ = y;
			switch (type)
			{
			case 1:
				menus_ = new int[][] { new int[] { 0, 1 }, new int[] { 2, 1 }, new int[] { 20, 1 }, new int[] { 27, 1 }, new int[] { 34, 1 }, new int[] { 35, 1 } };
				break;
			case 2:
				menus_ = new int[][] { new int[] { 36, 1 }, new int[] { 37, 1 }, new int[] { 3, 1 }, new int[] { 4, 0 } };
				break;
			case 11:
				menus_ = new int[][] { new int[] { 7, 1 }, new int[] { 8, 1 }, new int[] { 9, 1 } };
				break;
			case TYPE_SAVE_MENU:
				menus_ = new int[][] { new int[] { 5, 1 }, new int[] { 6, 1 } };
				break;
			}
		}

		public override void Frame()
		{
			if (menus_ != null)
			{
				int[] chosen = FrameMenu();
				if (chosen != null)
				{
					result_ = chosen[0];
					Pop();
				}
				return;
			}
			if (apdat_.IsPushSoftLabel(1))
			{
				Pop();
				return;
			}
			if (type_ == 22)
			{
				if (canvas_.CheckKeyPulse(surface.GameView.KEYID_LEFT) && scrollPageNow_ > 0)
				{
					scrollPageNow_--;
				}
				if (canvas_.CheckKeyPulse(surface.GameView.KEYID_RIGHT) && scrollPageNow_ < scrollMax_)
				{
					scrollPageNow_++;
				}
			}
			if (type_ == 23)
			{
				nowSlideDone_ = false;
				if (GameForm.sortBuildListFlag_)
				{
					GameForm.sortBuildListFlag_ = false;
					SortInfoList();
				}
			}
			// A dialog shows its next page on select, and closes after the last.
			if ((type_ == 26 || type_ == 53) && canvas_.CheckKeyPulse(1048576))
			{
				textIdx_++;
				if (textIdx_ < textAry_.Length)
				{
					textLay_.SetText(textAry_[textIdx_]);
				}
				else
				{
					Pop();
				}
			}
		}

		public override void Draw(Graphics g)
		{
			if (menus_ != null)
			{
				UpdateMenuLayout();
				DrawMenu(g, type_ == 1 ? 1 : 0, 0);
			}
			else if (type_ == 22)
			{
				DrawHaveItem(g);
			}
			else if (type_ == 23)
			{
				DrawMakeWindow(g);
			}
			else if (type_ == 26 || type_ == 53)
			{
				textLay_.Draw(g, 34, GameForm.height_ - 80);
			}
		}

		// Per category, the (level + 1) of the unlocked chips of that tab that stand in the area.
		public static void CulcSetAreaSum(int productId)
		{
			GameForm.SumChipLv(GameForm.areaSum_, productId);
		}

		// The animal's category's share of the area sum in percent; 0 where it does not live in
		// that area kind or the area is empty.
		public static int GetCulcSummonAnimalProbFromArea(int animal, int areaKind)
		{
			int sum = GameForm.Sum(GameForm.areaSum_);
			if (GameForm.animalAreaKind_[animal] != areaKind || sum == 0)
			{
				return 0;
			}
			return GameForm.areaSum_[GameForm.animalCategory_[animal]] * 100 / sum;
		}

		// Contest points: each value by its own rule, never below 0.
		public static int GetCulcPoint_1(int visitors)
		{
			return System.Math.Max(visitors, 0) / 10;
		}

		public static int GetCulcPoint_2(int humanLvSum)
		{
			return System.Math.Max(humanLvSum, 0) * 2;
		}

		public static int GetCulcPoint_3(int animalLvSum)
		{
			return System.Math.Max(animalLvSum, 0) * 2;
		}

		public static int GetCulcPoint_4(int chipLvSum)
		{
			return System.Math.Max(chipLvSum, 0);
		}

		public static int GetCulcPoint_5(int scene)
		{
			return System.Math.Max(scene, 0) * 3;
		}

		public static int GetCulcPoint_6(int fun)
		{
			return System.Math.Max(fun, 0) * 3;
		}

		public static int GetCulcPoint_7(int heal)
		{
			return System.Math.Max(heal, 0) * 3;
		}

		public static int GetCulcPoint_8(int income)
		{
			return System.Math.Max(income, 0) / 100;
		}

		public bool IsFrameSkipOKType()
		{
			return type_ == 23 || type_ == 52;
		}

		// The dropped object's flight is not drawn here: nothing to set up for it.
		public void InitTouchObject()
		{
		}

		public void SetShootX(int shootType)
		{
		}

		public void DropObject()
		{
			makeUseObject_.AddElement(AppData.chipData_[select_]);
		}

		// The tab row, the current tab's chips side by side in the bottom 126 px strip (scrolled by
		// makeInfoScroll_, select marked), and with showCategory the three category buttons.
		public static void DrawMakeInfo(Graphics g, int selMenu, int select, int scrollValue, bool touchInvalidTimeEnable, bool showDig, bool showCategory)
		{
			int stripY = GameForm.height_ - 126 + typeMakeOffY_ - g.GetOriginY();
			surface.GameView.AddTouch(g, 17, 0, stripY, 240, 126, 0, TouchOption.Create());
			for (int t = 0; t < 7; t++)
			{
				g.SetColor(t == GameForm.tabChipSelect_ ? Graphics.GetColorOfRGB(255, 255, 255) : Graphics.GetColorOfRGB(150, 150, 150));
				g.FillRect(t * 34, stripY - 20, 34, 20);
				surface.GameView.AddTouch(g, 1, t * 34, stripY - 20, 34, 20, 0x150000 | t, TouchOption.Create());
			}
			int n = 0;
			for (int i = 0; i < nowInfoChipList_.Length; i++)
			{
				if (nowInfoChipList_[i])
				{
					int x = n * 60 - GameForm.makeInfoScroll_;
					g.SetColor(i == select ? Graphics.GetColorOfRGB(255, 220, 120) : Graphics.GetColorOfRGB(240, 240, 240));
					g.FillRect(x + 2, stripY + 8, 56, 110);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString(LT("Lv", AppData.chipData_[i].GetLv()), x + 30, stripY + 60, 2);
					surface.GameView.AddTouch(g, 1, x, stripY, 60, 126, 0x140000 | i, TouchOption.Create());
					n++;
				}
			}
			if (showCategory)
			{
				int[] buttonX = { 9, 84, CATEGORY_BUTTON_3_X };
				for (int c = 0; c < buttonX.Length; c++)
				{
					g.SetColor(c == selMenu ? Graphics.GetColorOfRGB(255, 220, 120) : Graphics.GetColorOfRGB(240, 240, 240));
					g.FillRect(buttonX[c], CATEGORY_BUTTON_Y - g.GetOriginY(), 75, 45);
					surface.GameView.AddTouch(g, 17, buttonX[c], CATEGORY_BUTTON_Y - g.GetOriginY(), 75, 45, c, TouchOption.Create());
				}
			}
		}
	}
}
