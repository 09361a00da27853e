/*
 * Exercises touch input on the make screen and other SubForm types through the view's OnTouch. Its
 * first argument is the touch type: 0 presses, 1 releases, 4 drags, and 3 undoes what a press set.
 * A list entry is chosen in two taps: the first arms it, and the second, released on the same
 * entry, adds it to makeUseObject_. Open resets the static make list, scroll and selection,
 * because they outlive each test.
 */
using bririlin.unity.surface;
using form;
using main;
using Xunit;

public class MakeTests
{
	// The make screen on tab 0 (chip kinds 0 and 1); its list strip starts at y 194 on screen.
	static SubForm Open()
	{
		AppData app = Game.Fresh();
		SubForm.makeUseObject_.RemoveAllElements();
		GameForm.makeInfoScroll_ = 0;
		GameForm.preSelect_ = -1;
		SubForm form = SubForm.MakeMakeForm();
		app.formMan_.Push(form);
		Game.RunFrame(0);
		return form;
	}

	/// <summary>
	/// Sends a press and a release at the same point, which counts as one tap.
	/// </summary>
	static void Tap(int x, int y)
	{
		AppData.GetInstance().view_.OnTouch(0, x, y);
		AppData.GetInstance().view_.OnTouch(1, x, y);
	}

	static TouchEvent Event(int type, int x, int y)
	{
		TouchEvent e = new TouchEvent();
		e.type = type;
		e.x = x;
		e.y = y;
		return e;
	}

	[Fact]
	public void TapArmAndReleaseDropsTheEntry()
	{
		SubForm form = Open();
		Assert.True(Game.Drew(AppData.GetInstance().graphics_.drawn_, "text 強化する物を\n選んで下さい "));
		// The first tap only arms the entry at x 70, which is chip 1, so nothing is added yet.
		Tap(70, 250);
		Assert.Equal(0, SubForm.makeUseObject_.Size());
		Tap(70, 250);
		Assert.Same(AppData.chipData_[1], SubForm.makeUseObject_.ElementAt(0));
		// Once an entry has been added, the prompt text is no longer drawn.
		Assert.False(Game.Drew(Game.RunFrame(0), "text 強化する物を"));
	}

	[Fact]
	public void ReleaseOnAnotherEntryOrASwallowedReleaseDropsNothing()
	{
		SubForm form = Open();
		Tap(70, 250);
		AppData.GetInstance().view_.OnTouch(0, 70, 250);
		// Releasing at x 10, over another entry, disarms the tapped entry, and readyValue_ goes
		// back to -1.
		AppData.GetInstance().view_.OnTouch(1, 10, 250);
		Assert.Equal(-1, form.readyValue_);
		// invalidTouch_ makes the next release be ignored and is cleared by it, so this tap adds
		// nothing.
		form.invalidTouch_ = true;
		Tap(70, 250);
		Assert.Equal(0, SubForm.makeUseObject_.Size());
		Assert.False(form.invalidTouch_);
	}

	[Fact]
	public void DragAlongTheStripScrollsOnceAFrame()
	{
		Open();
		AppData app = AppData.GetInstance();
		app.view_.OnTouch(0, 100, 250);
		// The strip scrolls only once per frame. The move from 100 to 70 adds 30, and the move to
		// 40 in the same frame is dropped. After a frame, moving from 40 to 30 adds 10, for a
		// total of 40.
		app.view_.OnTouch(4, 70, 250);
		app.view_.OnTouch(4, 40, 250);
		Assert.Equal(30, GameForm.makeInfoScroll_);
		Game.RunFrame(0);
		app.view_.OnTouch(4, 30, 250);
		Assert.Equal(40, GameForm.makeInfoScroll_);
	}

	[Fact]
	public void TabTapListsOnlyThatTabsChips()
	{
		Open();
		// GetTouchListSelect returns the list index under a point, or -1 where there is none. At x
		// 10 it gives 0 on tab 0 and 2 after switching to tab 1, because tab 1 lists chips 2 and
		// 3.
		Assert.Equal(0, GameForm.GetTouchListSelect(2, 10, 202, false));
		Tap(40, 180);
		Assert.Equal(1, GameForm.tabChipSelect_);
		Assert.Equal(new bool[] { false, false, true, true, false, false, false, false, false, false }, SubForm.nowInfoChipList_);
		Assert.Equal(2, GameForm.GetTouchListSelect(2, 10, 202, false));
		Assert.Equal(-1, GameForm.GetTouchListSelect(2, 130, 202, false));
	}

	[Fact]
	public void PressesSetFrameSkipTurboAndCategory()
	{
		SubForm form = Open();
		Tap(100, 140);
		Assert.Equal(1, form.selMenu_);
		AppData.GetInstance().view_.OnTouch(0, 200, 140);
		Assert.Equal(2, form.selMenu_);
		// A press at x 200 sets category 2 and frame skip 2, and touch type 3 puts frame skip back
		// to 1.
		Assert.Equal(2, form.frameSkipSubForm_);
		AppData.GetInstance().view_.OnTouch(3, 200, 140);
		Assert.Equal(1, form.frameSkipSubForm_);
		SubForm other = new SubForm();
		other.type_ = 52;
		// A type 52 form sets frame skip 3 on a press. The concour form turns turbo on with a
		// press and off with type 3.
		other.OnTouchCamera(0, 0, Event(0, 0, 0));
		Assert.Equal(3, other.frameSkipSubForm_);
		other.type_ = SubForm.TYPE_CONCOUR;
		other.OnTouchCamera(0, 0, Event(0, 0, 0));
		Assert.True(other.concourTurbo_);
		other.OnTouchCamera(3, 0, Event(3, 0, 0));
		Assert.False(other.concourTurbo_);
	}

	[Fact]
	public void Form28TabRowPicksTheTabByX()
	{
		Game.Fresh();
		SubForm form = new SubForm();
		form.type_ = 28;
		// x 50, 100 and 200 pick tabs 0, 1 and 2 and reset scrollValue_. x 235 still reads tab 2
		// but keeps the scroll. A press at y 50 is off the tab row and changes nothing.
		int[] xs = { 50, 100, 200, 235 };
		int[] tabs = { 0, 1, 2, 2 };
		for (int i = 0; i < xs.Length; i++)
		{
			SubForm.scrollValue_ = 9;
			form.OnTouchCamera(0, 0, Event(0, xs[i], 10));
			Assert.Equal(tabs[i], form.selMenu_);
			Assert.Equal(i < 3 ? 0 : 9, SubForm.scrollValue_);
		}
		form.selMenu_ = 0;
		form.OnTouchCamera(0, 0, Event(0, 200, 50));
		Assert.Equal(0, form.selMenu_);
	}
}
