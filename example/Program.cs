using System;
using main;
using form;
using bririlin.unity.ui;

// The start: plays the engine's part. It sets a little game state, pushes the held-item list and
// then a newcomer dialog, and runs frames: one input, Frame(), DrawAllForms(), and what was drawn.
class Program
{
	static AppData app_ = AppData.GetInstance();

	static void Main()
	{
		for (int kind = 0; kind < 8; kind++)
		{
			GameForm.haveItemAll_[kind] = kind + 1;
		}
		SubForm.sortShowItem();
		app_.formMan_.Push(SubForm.MakeHaveItemForm());
		RunFrame("item list", 0);
		// A tap on the right arrow of the list turns the page.
		app_.view_.OnTouch(0, 120 + SubForm.ARROR_WIDTH + 8, 17 + app_.formMan_.Top().boxOffY_ + 4);
		RunFrame("after a tap on the right arrow", 0);

		app_.formMan_.Push(SubForm.MakeNewComerForm("%sが来た！\tよろしく", "ウサギ", 0));
		RunFrame("newcomer dialog", 0);
		RunFrame("select", 1048576);
		RunFrame("no key", 0);
		RunFrame("select", 1048576);
		Console.WriteLine("encyclopedia flag of animal 0: " + GameForm.zukanAnimal_[0]);
		Console.WriteLine("top form type: " + app_.formMan_.Top().type_ + ", page " + (SubForm.scrollPageNow_ + 1));
	}

	static void RunFrame(string what, int keys)
	{
		app_.canvas_.Press(keys);
		app_.formMan_.Frame();
		app_.graphics_.drawn_.Clear();
		app_.formMan_.DrawAllForms();
		Console.WriteLine("== " + what);
		foreach (string line in app_.graphics_.drawn_)
		{
			if (line.StartsWith("text"))
			{
				Console.WriteLine("  " + line);
			}
		}
	}
}
