/*
 * Tests the pop-up menu SubForm: key and touch navigation, how locked rows are drawn, where a
 * submenu is placed, and the packed values passed to SetTouchValue and GetTouchValue. Open resets
 * the menu flags, game mode and build mode, then pushes a new menu of the given type at y. Every
 * test therefore starts from the same menu state.
 */
using System.Collections.Generic;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

public class MenuTests
{
	static SubForm Open(int type, int y)
	{
		AppData app = Game.Fresh();
		// With all five flags false, every lockable row of the type 1 menu is drawn as ????.
		GameForm.menuEnableFlag_ = new bool[5];
		GameForm.gameNow_ = false;
		GameForm.buildMode_ = false;
		SubForm menu = new SubForm(type, 0, y);
		app.formMan_.Push(menu);
		return menu;
	}

	static int Count(List<string> drawn, string start)
	{
		int n = 0;
		foreach (string line in drawn)
		{
			n += line.StartsWith(start) ? 1 : 0;
		}
		return n;
	}

	[Fact]
	public void KeysMoveTheSelectionAndSelectChoosesTheRow()
	{
		SubForm menu = Open(1, 0);
		// The key value 524288 moves the selection and 1048576 chooses it. After one move the
		// chosen row is 2, and choosing pops the menu and stores the row in result_.
		Game.RunFrame(524288);
		Game.RunFrame(0);
		Game.RunFrame(1048576);
		Assert.Null(AppData.GetInstance().formMan_.Top());
		Assert.Equal(2, menu.result_);
	}

	[Fact]
	public void LockedLabelsShowAsQuestionMarksAndTheBoardBadgeShowsNews()
	{
		Open(1, 0);
		List<string> drawn = Game.RunFrame(0);
		Assert.Equal(5, Count(drawn, "text ???? "));
		Assert.True(Game.Drew(drawn, "text メニュー0 "));
		int images = Count(drawn, "image");
		// Enabling row 3 shows the board label. Any true entry in questNew_ adds exactly one more
		// image, the badge.
		GameForm.menuEnableFlag_[3] = true;
		GameForm.questNew_ = new bool[] { false, true };
		drawn = Game.RunFrame(0);
		// questNew_ is static, so it is reset so later frames and tests draw no badge.
		GameForm.questNew_ = new bool[0];
		Assert.True(Game.Drew(drawn, "text 掲示板 "));
		Assert.Equal(images + 1, Count(drawn, "image"));
		// The type 2 menu has two locked rows, and enabling flag 1 reveals the label メニュー36.
		Open(2, 0);
		Assert.Equal(2, Count(Game.RunFrame(0), "text ???? "));
		GameForm.menuEnableFlag_[1] = true;
		Assert.True(Game.Drew(Game.RunFrame(0), "text メニュー36 "));
	}

	[Fact]
	public void SoftKeyOrLeftOnType11ClosesWithTheBackResult()
	{
		SubForm menu = Open(1, 0);
		// Soft key 1 closes the menu with result -1. On a type 11 menu, left also gives -1, while
		// right gives 7.
		Game.RunFrame(Canvas.KEY_SOFT1);
		Assert.Null(AppData.GetInstance().formMan_.Top());
		Assert.Equal(-1, menu.result_);
		menu = Open(11, 0);
		Game.RunFrame(surface.GameView.KEYID_LEFT);
		Assert.Equal(-1, menu.result_);
		menu = Open(11, 0);
		Game.RunFrame(surface.GameView.KEYID_RIGHT);
		Assert.Null(AppData.GetInstance().formMan_.Top());
		Assert.Equal(7, menu.result_);
	}

	[Fact]
	public void SubmenuSitsAtItsParentRowWithRowsByTheViewHeight()
	{
		SubForm menu = Open(1, 100);
		SubForm sub = menu.MakeSubMenu(2, 0, 0, 3);
		AppData.GetInstance().formMan_.Push(sub);
		Game.RunFrame(0);
		// Submenu rows are 26 high, and a parent at y 100 places the submenu at 175. When the view
		// is only 200 high, it moves up to 169.
		Assert.Equal(26, sub.menuHeight_);
		Assert.Equal(175, sub.y_);
		GameForm.height_ = 200;
		Game.RunFrame(0);
		Assert.Equal(169, sub.y_);
		GameForm.height_ = 320;
		// Pad mode 2 shrinks submenu rows to 24.
		AppData.GetInstance().pad_.mode_ = 2;
		menu.y_ = 120;
		Game.RunFrame(0);
		Assert.Equal(24, sub.menuHeight_);
	}

	[Fact]
	public void TouchValuesReachTheirState()
	{
		SubForm menu = Open(1, 0);
		Game.RunFrame(0);
		// A touch at y 116 selects row 2. With gameNow_ set, a touch at y 68 turns on build mode
		// and closes the menu.
		AppData.GetInstance().view_.OnTouch(0, 130, 116);
		Assert.Equal(2, menu.select_);
		Assert.Equal(2, menu.GetTouchValue(0xD0002, 2));
		GameForm.gameNow_ = true;
		AppData.GetInstance().view_.OnTouch(0, 130, 68);
		Assert.True(GameForm.buildMode_);
		Assert.Null(AppData.GetInstance().formMan_.Top());
		// The high part of each packed key picks what is set, and the low part carries the value.
		// For example, 0x190002 stores 2, which reads back under 0x190000. An unknown high part
		// such as 0x99 reads -1.
		menu.SetTouchValue(0x30005, 5);
		Assert.Equal(5, SubForm.staticSelMenu_);
		menu.SetTouchValue(0x190002, 2);
		Assert.Equal(2, menu.GetTouchValue(0x190000, 0));
		Assert.True(GameForm.sortBuildListFlag_);
		menu.SetTouchValue(0x1D0000, 0);
		Assert.True(GameForm.menuOnOff_);
		// 0x1D0000 turns menuOnOff_ on and 0x1D0001 turns it off.
		menu.SetTouchValue(0x1D0001, 1);
		Assert.False(GameForm.menuOnOff_);
		menu.SetTouchValue(0x130007, 7);
		Assert.Equal(7, GameForm.digFrame_);
		menu.SetTouchValue(0x1A0003, 3);
		menu.SetTouchValue(0x1B0004, 4);
		Assert.Equal(3, menu.showMainMenuVal_);
		Assert.Equal(4, menu.showSubMenuVal_);
		menu.SetTouchValue(0x110001, 1);
		menu.SetTouchValue(0x160002, 2);
		menu.SetTouchValue(0x40003, 3);
		Assert.Equal(new int[] { 1, 2, 3 }, new int[] { menu.GetTouchValue(0x110000, 0), menu.GetTouchValue(0x160000, 0), SubForm.scrollValue_ });
		Assert.Equal(-1, menu.GetTouchValue(0x990000, 0));
	}
}
