using data;
using form;
using java.util;

namespace main
{
	// The game's state that the forms read and write, and the queries on it.
	public class GameForm
	{
		public static int height_ = 320;
		public static int rabbitCome_;
		public static bool gameNow_;
		public static bool buildMode_;
		public static int tabChipSelect_;
		public static bool sortBuildListFlag_;
		public static int makeInfoScroll_;
		public static bool makeInfoDrag_;
		public static int preSelect_ = -1;
		public static bool culcSettablePosFlag_;
		public static int buildSelect_;
		public static int digFrame_;
		public static bool menuOnOff_;
		public static bool[] menuEnableFlag_ = new bool[5];
		public static bool[] questNew_ = new bool[0];
		public static bool[] researchNew_ = new bool[0];
		public static bool[] investNew_ = new bool[0];

		// Items: the count held of each kind, and the kinds shown in the list.
		public static int[] haveItemAll_ = new int[Item.ITEM_NAME.Length];
		public static Vector showHaveItem_ = new Vector();

		// The park's chips; lockChipList_[i] is true once chip i is unlocked, and chipArea_[i] is
		// the product id of the area it stands in.
		public static Vector<Chip> allChips_ = new Vector<Chip>();
		public static bool[] lockChipList_ = new bool[0];
		public static int[] chipArea_ = new int[0];

		// Summon: each area's kind by product id, each animal kind's category and area kind, and
		// the per-category sums of the area last counted.
		public static int[] areaKind_ = new int[0];
		public static int[] animalCategory_ = { 0, 0, 1, 1, 2, 2, 3, 3 };
		public static int[] animalAreaKind_ = { 0, 1, 0, 1, 0, 1, 0, 1 };
		public static bool[] zukanAnimal_ = new bool[8];
		public static int[] areaSum_ = new int[4];

		// Contest: scene, fun and heal, and the people and animals of the park.
		public static int[] concEva_ = new int[3];
		public static int[] humanLv_ = new int[0];
		public static int[] humanIncome_ = new int[0];
		public static int[] animalLv_ = new int[0];

		public static void ToBuildMode()
		{
			buildMode_ = true;
		}

		public static bool GetMenuEnableFlag(int i)
		{
			return menuEnableFlag_[i];
		}

		public static bool CheckNewQuestExist()
		{
			return AnyTrue(questNew_);
		}

		public static bool CheckNewResearchExist()
		{
			return AnyTrue(researchNew_);
		}

		public static bool CheckNewInvestExist()
		{
			return AnyTrue(investNew_);
		}

		private static bool AnyTrue(bool[] flags)
		{
			for (int i = 0; i < flags.Length; i++)
			{
				if (flags[i])
				{
					return true;
				}
			}
			return false;
		}

		public static bool GetLockChip(int i)
		{
			return lockChipList_[i];
		}

		public static int GetAreaKindFromProductId(int productId)
		{
			return areaKind_[productId];
		}

		// The animal kinds that live in that area's kind, category by category.
		public static Vector GetSortSummonAnimalCategory(int productId)
		{
			Vector res = new Vector();
			for (int c = 0; c < 4; c++)
			{
				for (int a = 0; a < animalCategory_.Length; a++)
				{
					if (animalCategory_[a] == c && animalAreaKind_[a] == GetAreaKindFromProductId(productId))
					{
						res.AddElement(new java.lang.JInteger(a));
					}
				}
			}
			return res;
		}

		public static int GetSummonAnimalKindAmount(int category)
		{
			return areaSum_[category];
		}

		// Scene, fun and heal are the (level + 1) of the unlocked chips of tabs 0, 1 and 2.
		public static void CulcConcPointList()
		{
			SumChipLv(concEva_, -1);
		}

		// Sets sums[t] to the (level + 1) of the unlocked chips of tab t, counting only the chips
		// that stand in the area productId, or every chip when productId is -1.
		public static void SumChipLv(int[] sums, int productId)
		{
			for (int t = 0; t < sums.Length; t++)
			{
				sums[t] = 0;
			}
			for (int i = 0; i < lockChipList_.Length; i++)
			{
				Chip chip = allChips_.ElementAt(i);
				if (GetLockChip(i) && (productId == -1 || chipArea_[i] == productId) && chip.GetType() < sums.Length)
				{
					sums[chip.GetType()] += chip.GetLv() + 1;
				}
			}
		}

		public static int GetConcEvaVal_SCENE()
		{
			return concEva_[0];
		}

		public static int GetConcEvaVal_FUN()
		{
			return concEva_[1];
		}

		public static int GetConcEvaVal_HEAL()
		{
			return concEva_[2];
		}

		public static int GetAllHumanLvSum()
		{
			return Sum(humanLv_);
		}

		public static int GetAllAnimalLvSum()
		{
			return Sum(animalLv_);
		}

		public static int GetAllHumanIncome()
		{
			return Sum(humanIncome_);
		}

		public static int Sum(int[] values)
		{
			int sum = 0;
			for (int i = 0; i < values.Length; i++)
			{
				sum += values[i];
			}
			return sum;
		}

		// The make list's entry at x, y: entries are 60 px wide side by side in the bottom 126 px
		// strip, whose top y is height_ - 126 - 48 as the caller measures it.
		public static int GetTouchListSelect(int list, int x, int y, bool flag)
		{
			int top = height_ - 126 - 48;
			if (y < top || y >= top + 126 || x + makeInfoScroll_ < 0)
			{
				return -1;
			}
			int n = (x + makeInfoScroll_) / 60;
			for (int i = 0; i < SubForm.nowInfoChipList_.Length; i++)
			{
				if (SubForm.nowInfoChipList_[i])
				{
					if (n == 0)
					{
						return i;
					}
					n--;
				}
			}
			return -1;
		}
	}
}
