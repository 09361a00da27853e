/*
 * Tests animal summoning over the small park that Park builds. CulcSetAreaSum and
 * GetCulcSummonAnimalProbFromArea turn the unlocked chips of an area into category sums and
 * percentage shares. MakeSummonAnimalForm rolls that chance, and flag_[2] and rabbitCome_ each
 * force one success.
 */
using data;
using form;
using main;
using Xunit;

public class SummonTests
{
	// Area 0 (kind 0) holds an unlocked tab-0 chip of level 0 and a tab-1 chip of level 2, and a
	// locked tab-0 chip; area 1 (kind 1) one tab-1 chip; area 2 (kind 0) none.
	static void Park()
	{
		Game.Fresh();
		GameForm.areaKind_ = new int[] { 0, 1, 0 };
		GameForm.allChips_ = new java.util.Vector<Chip>();
		GameForm.allChips_.AddElement(new Chip(0, 0));
		GameForm.allChips_.AddElement(new Chip(1, 2));
		GameForm.allChips_.AddElement(new Chip(0, 1));
		GameForm.allChips_.AddElement(new Chip(1, 0));
		GameForm.lockChipList_ = new bool[] { true, true, false, true };
		GameForm.chipArea_ = new int[] { 0, 0, 0, 1 };
		GameForm.rabbitCome_ = 0;
		AppData.flag_[2] = false;
	}

	static bool Summon(int area, int animal)
	{
		SubForm.nowSummonAreaProductId_ = area;
		SubForm.nowSummonAnimal_ = animal;
		// A nonzero count lets the assert see MakeSummonAnimalForm reset it to 0.
		SubForm.tChangeAnimalCount_ = 5;
		SubForm form = SubForm.MakeSummonAnimalForm(10);
		Assert.Equal(0, SubForm.tChangeAnimalCount_);
		return SubForm.nowSummonAnimalSuccess_;
	}

	[Fact]
	public void SummonRollsTheAreaProbabilityAndTheOverridesForceOneSuccess()
	{
		Park();
		// In area 0, animal 1 has a 0 percent chance and fails. In area 1, animal 3 has 100
		// percent and succeeds.
		Assert.False(Summon(0, 1));
		Assert.Equal(0, SubForm.nowAnimalSummonProb_);
		Assert.True(Summon(1, 3));
		Assert.Equal(100, SubForm.nowAnimalSummonProb_);
		AppData.flag_[2] = true;
		// flag_[2] forces one success and is cleared, so the next roll fails again.
		Assert.True(Summon(0, 1));
		Assert.False(AppData.flag_[2]);
		Assert.False(Summon(0, 1));
		// rabbitCome_ at 2 forces a success and moves to 3, after which rolls are normal again.
		GameForm.rabbitCome_ = 2;
		Assert.True(Summon(0, 1));
		Assert.Equal(3, GameForm.rabbitCome_);
		Assert.False(Summon(0, 1));
	}

	[Fact]
	public void SelectPageListsTheAreaAnimalsAndTheCategorySums()
	{
		Park();
		SubForm.nowSummonAreaProductId_ = 0;
		SubForm menu = new SubForm();
		menu.SetTouchValue(0x200001, 1);
		Assert.Equal(SubForm.TYPE_SUMMON_ANIMAL_SELECT, AppData.GetInstance().formMan_.Top().type_);
		// Area 0's sums are level + 1 for each unlocked chip: 1 from the tab-0 chip at level 0 and
		// 3 from the tab-1 chip at level 2. The locked chip adds nothing.
		Assert.Equal(new int[] { 1, 3, 0, 0 }, SubForm.summonAnimalCategoryProbAll_);
		Assert.Equal(new int[] { 0, 2, 4, 6 }, SubForm.IntegerVectorToIntAry(SubForm.animalSummonDataAll_));
	}

	[Fact]
	public void ProbabilityIsTheCategoryShareAndZeroForAnotherKindOrAnEmptyArea()
	{
		Park();
		SubForm.CulcSetAreaSum(0);
		// The shares are of the area sum 4: animal 0 gets 1/4 = 25 and animal 2 gets 3/4 = 75.
		// Animal 1 is of another kind and gets 0, and the empty area 2 gives 0 as well.
		Assert.Equal(25, SubForm.GetCulcSummonAnimalProbFromArea(0, 0));
		Assert.Equal(75, SubForm.GetCulcSummonAnimalProbFromArea(2, 0));
		Assert.Equal(0, SubForm.GetCulcSummonAnimalProbFromArea(1, 0));
		SubForm.CulcSetAreaSum(2);
		Assert.Equal(0, SubForm.GetCulcSummonAnimalProbFromArea(0, 0));
	}
}
