/*
 * Drives SubForm message dialogs through the form manager one frame at a time. It checks what is
 * drawn and the static state left once a dialog closes. Dialog text is split on tabs into pages,
 * and %s is replaced by the name passed in. The key value 1048576 moves on a page, and the dialog
 * pops after its last page.
 */
using form;
using main;
using Xunit;

public class DialogTests
{
	[Fact]
	public void NewcomerDialogShowsEachPageThenCloses()
	{
		AppData app = Game.Fresh();
		// Clears entry 3 so the test can see the dialog set it again when it closes.
		GameForm.zukanAnimal_[3] = false;
		SubForm dialog = SubForm.MakeNewComerForm("%sが来た！\tよろしく", "ウサギ", 3);
		app.formMan_.Push(dialog);
		Assert.True(Game.Drew(Game.RunFrame(0), "text ウサギが来た！ "));
		Assert.True(Game.Drew(Game.RunFrame(1048576), "text よろしく "));
		// The second page closes the same way, with an idle frame and then the advance key.
		Game.RunFrame(0);
		Game.RunFrame(1048576);
		Assert.Null(app.formMan_.Top());
		Assert.True(GameForm.zukanAnimal_[3]);
		Assert.Equal(3, SubForm.comeAnimalKind_);
		// With a null name the %s placeholder stays as written, and the text is kept as one page.
		Assert.Equal(new string[] { "%s" }, SubForm.MakeNewComerForm("%s", null, 0).textAry_);
	}

	[Fact]
	public void AccessoryDialogKeepsTheBandAndClosesAfterItsPage()
	{
		AppData app = Game.Fresh();
		app.formMan_.Push(SubForm.MakeBandForm("%sを手に入れた", "腕輪", 2));
		Assert.True(Game.Drew(Game.RunFrame(0), "text 腕輪を手に入れた "));
		Game.RunFrame(1048576);
		Assert.Null(app.formMan_.Top());
		// After its single page closes, the accessory dialog leaves the band, its kind and a
		// jingle value of 20 in statics.
		Assert.Equal(2, SubForm.nowComeBand_.kind_);
		Assert.Equal(2, SubForm.comeBandKind_);
		Assert.Equal(20, SubForm.jingleReserv_);
	}

	[Fact]
	public void PlainScreensOpenByTypeAndSoftKeyClosesThem()
	{
		AppData app = Game.Fresh();
		Assert.Equal(SubForm.TYPE_SUMMON_ANIMAL_MENU, SubForm.MakeAnimalSummonMenuForm().type_);
		Assert.Equal(SubForm.TYPE_ITEM_LIST, SubForm.MakeItemListForm().type_);
		Assert.Equal(SubForm.TYPE_RANKING, SubForm.MakeRankingForm().type_);
		Assert.Equal(21, SubForm.MakeItemCompositionInfoForm(7).type_);
		Assert.Equal(7, SubForm.compInfoItemId_);
		Assert.Equal(-1, SubForm.pageAdjust_);
		Assert.Equal(9, SubForm.MakeDangeonResult().type_);
		app.formMan_.Push(SubForm.MakeDangeonSelect());
		Assert.Equal(10, app.formMan_.Top().type_);
		Game.RunFrame(bririlin.unity.ui.Canvas.KEY_SOFT1);
		Assert.Null(app.formMan_.Top());
	}
}
