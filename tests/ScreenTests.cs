/*
 * Checks SubForm drawing helpers and a vector conversion against the text line the test graphics
 * records for each draw call.
 */
using bririlin.unity.ui;
using form;
using main;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void DrawScaledImageScalesAboutItsCentre()
	{
		AppData app = Game.Fresh();
		app.resCom_.img[3] = new Image(40, 20);
		new SubForm().DrawScaledImage(app.graphics_, app.resCom_, 3, 100, 100, 1.5f);
		// Scale 1.5 turns 40x20 into 60x30, and the corner moves back by half the growth: 100 -
		// (60-40)/2 = 90 and 100 - (30-20)/2 = 95.
		Assert.Equal("image 40x20 at 90,95 size 60x30 mode 0", app.graphics_.drawn_[0]);
	}

	[Fact]
	public void DrawScaledTransImageTakesTheFirstLayerWithAnImageAndHoldsTrans()
	{
		AppData app = Game.Fresh();
		app.resCom_.img[5] = new Image(40, 20);
		// Layer 0 holds -1, -1, 5, and its first entry that is not -1 picks image 5. Layer 1 holds
		// only -1, so its call draws nothing.
		app.resCom_.seb[2] = new Sprite(new int[][] { new int[] { -1, -1, 5 }, new int[] { -1 } });
		SubForm form = new SubForm();
		form.DrawScaledTransImage(app.graphics_, app.resCom_, 2, 0, 100, 100, 1f, 300);
		form.DrawScaledTransImage(app.graphics_, app.resCom_, 2, 1, 100, 100, 1f, -5);
		// The trans value 300 is recorded as 255, and the second call adds no line.
		Assert.Equal(new string[] { "image 40x20 at 100,100 size 40x20 mode 1/0/255" }, app.graphics_.drawn_.ToArray());
	}

	[Fact]
	public void DrawCommandDrawsTheTextGreyWhenInactiveAndAnswersItsRectangle()
	{
		AppData app = Game.Fresh();
		int[] rect = new SubForm().DrawCommand(app.graphics_, "はい", 100, 50, 2, false, 4, false);
		// For はい at (100, 50) the returned rectangle is 84, 46, 32, 20, and inactive text is drawn
		// in 828282.
		Assert.Equal(new int[] { 84, 46, 32, 20 }, rect);
		Assert.Equal("text はい at 100,50 color 828282", app.graphics_.drawn_[0]);
	}

	[Fact]
	public void IntegerVectorToIntAryReadsEachJInteger()
	{
		java.util.Vector v = new java.util.Vector();
		// An empty vector gives an empty array.
		Assert.Empty(SubForm.IntegerVectorToIntAry(v));
		v.AddElement(new java.lang.JInteger(3));
		v.AddElement(new java.lang.JInteger(5));
		Assert.Equal(new int[] { 3, 5 }, SubForm.IntegerVectorToIntAry(v));
	}
}
