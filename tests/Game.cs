using System.Collections.Generic;
using main;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the engine does: a fresh AppData, then frames of one input each.
static class Game
{
	public static AppData Fresh()
	{
		AppData.instance_ = new AppData();
		surface.GameView.ClearTouch();
		GameForm.height_ = 320;
		return AppData.GetInstance();
	}

	public static List<string> RunFrame(int keys)
	{
		AppData app = AppData.GetInstance();
		app.canvas_.Press(keys);
		app.formMan_.Frame();
		app.graphics_.drawn_.Clear();
		app.formMan_.DrawAllForms();
		return app.graphics_.drawn_;
	}

	public static bool Drew(List<string> drawn, string start)
	{
		foreach (string line in drawn)
		{
			if (line.StartsWith(start))
			{
				return true;
			}
		}
		return false;
	}
}
