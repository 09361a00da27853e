/*
 * Checks contest scoring. MakeRankingSaitenForm reads park state from static GameForm and AppData
 * fields and writes eight values, their points and the sums into static SubForm fields. The tests
 * read those fields back. Each test calls Game.Fresh and sets every input it relies on, because
 * all of this state is static.
 */
using data;
using form;
using main;
using Xunit;

public class ContestTests
{
	/// <summary>
	/// Replaces the global chip list and the lock array. The array runs in step with the chips, so
	/// entry i decides whether chip i is counted.
	/// </summary>
	static void Chips(bool[] unlocked, params Chip[] chips)
	{
		GameForm.allChips_ = new java.util.Vector<Chip>();
		foreach (Chip chip in chips)
		{
			GameForm.allChips_.AddElement(chip);
		}
		GameForm.lockChipList_ = unlocked;
	}

	[Fact]
	public void ScoreTurnsTheEightParkValuesIntoPoints()
	{
		AppData app = Game.Fresh();
		app.secureUserCount_ = 123;
		GameForm.humanLv_ = new int[] { 2, 3 };
		GameForm.animalLv_ = new int[] { 4 };
		GameForm.humanIncome_ = new int[] { 500, 250 };
		Chips(new bool[] { true, true, false, true }, new Chip(0, 0), new Chip(1, 2), new Chip(2, 1), new Chip(2, 4));
		SubForm.MakeRankingSaitenForm();
		// 123 comes straight from secureUserCount_, and 750 is 500 + 250, the sum of humanIncome_,
		// which is also left in allHumanIncomeSum_.
		Assert.Equal(new int[] { 123, 5, 4, 9, 1, 3, 5, 750 }, new int[] { SubForm.cont_value_1, SubForm.cont_value_2,
			SubForm.cont_value_3, SubForm.cont_value_4, SubForm.cont_value_5, SubForm.cont_value_6, SubForm.cont_value_7, SubForm.cont_value_8 });
		Assert.Equal(new int[] { 12, 10, 8, 9, 3, 9, 15, 7 }, new int[] { SubForm.cont_point_1, SubForm.cont_point_2,
			SubForm.cont_point_3, SubForm.cont_point_4, SubForm.cont_point_5, SubForm.cont_point_6, SubForm.cont_point_7, SubForm.cont_point_8 });
		Assert.Equal(39, SubForm.cont_point_sum);
		Assert.Equal(39, SubForm.addRestPoint);
		// 73 is the plain total of the eight points: 12 + 10 + 8 + 9 + 3 + 9 + 15 + 7.
		Assert.Equal(73, SubForm.cont_point_sum2);
		Assert.Equal(750, SubForm.allHumanIncomeSum_);
	}

	[Fact]
	public void LockedChipsAddNothingAndPointsNeverGoNegative()
	{
		Game.Fresh();
		// Chip 0 is locked, so its level 5 is not counted, and only the kind 4, level 0 chip
		// remains.
		Chips(new bool[] { false, true }, new Chip(0, 5), new Chip(4, 0));
		SubForm.MakeRankingSaitenForm();
		Assert.Equal(1, SubForm.cont_value_4);
		Assert.Equal(0, SubForm.cont_value_5);
		// The GetCulcPoint curves clamp below at 0. GetCulcPoint_8 stays at 0 up to 99 and first
		// gives 1 at 100.
		Assert.Equal(0, SubForm.GetCulcPoint_1(-40));
		Assert.Equal(0, SubForm.GetCulcPoint_8(99));
		Assert.Equal(1, SubForm.GetCulcPoint_8(100));
		Assert.Equal(0, SubForm.GetCulcPoint_5(-1));
	}
}
