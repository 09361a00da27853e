/*
 * Checks the held-item list, which shows six items a page and turns pages with a touch on its
 * right arrow. Open gives kind k a count of k + 1, sorts the shown list, pushes the form and runs
 * one frame to draw page one.
 */
using System.Collections.Generic;
using form;
using main;
using Xunit;

public class ItemListTests
{
	static List<string> Open(int kinds)
	{
		AppData app = Game.Fresh();
		// The page index is static and survives between tests, so it is reset first.
		SubForm.scrollPageNow_ = 0;
		GameForm.haveItemAll_ = new int[data.Item.ITEM_NAME.Length];
		for (int kind = 0; kind < kinds; kind++)
		{
			GameForm.haveItemAll_[kind] = kind + 1;
		}
		SubForm.sortShowItem();
		app.formMan_.Push(SubForm.MakeHaveItemForm());
		return Game.RunFrame(0);
	}

	[Fact]
	public void ListShowsSixItemsAPageAndTheRightArrowTurnsIt()
	{
		List<string> drawn = Open(8);
		// With 8 kinds, page one ends at アイテム5 with a count of 6 drawn at x 208. Eight items
		// therefore need 2 pages.
		Assert.True(Game.Drew(drawn, "text 所持ｱｲﾃﾑ一覧 1/2 "));
		Assert.True(Game.Drew(drawn, "text アイテム5 "));
		Assert.True(Game.Drew(drawn, "text 6 at 208,"));
		Assert.False(Game.Drew(drawn, "text アイテム6 "));
		AppData app = AppData.GetInstance();
		// The arrow row sits at the form's box offset plus 17 + 4. The touch x lands just right of
		// the arrow, at 120 + ARROR_WIDTH + 8.
		int arrowY = app.formMan_.Top().boxOffY_ + 17 + 4;
		app.view_.OnTouch(0, 120 + SubForm.ARROR_WIDTH + 8, arrowY);
		drawn = Game.RunFrame(0);
		Assert.True(Game.Drew(drawn, "text 所持ｱｲﾃﾑ一覧 2/2 "));
		Assert.True(Game.Drew(drawn, "text アイテム7 "));
		Assert.True(Game.Drew(drawn, "text 8 at 208,"));
		Assert.False(Game.Drew(drawn, "text アイテム0 "));
		// A second tap on the last page leaves it at 2/2, so paging does not wrap.
		app.view_.OnTouch(0, 120 + SubForm.ARROR_WIDTH + 8, arrowY);
		Assert.True(Game.Drew(Game.RunFrame(0), "text 所持ｱｲﾃﾑ一覧 2/2 "));
	}

	[Fact]
	public void EmptyListSaysNothingIsHeld()
	{
		List<string> drawn = Open(0);
		// An empty list still counts as one page, 1/1.
		Assert.True(Game.Drew(drawn, "text 何も持っていません "));
		Assert.True(Game.Drew(drawn, "text 所持ｱｲﾃﾑ一覧 1/1 "));
	}
}
