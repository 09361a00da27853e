using main;
using bririlin.unity.ui;

namespace data
{
	// An item: its name and rarity come from the item table by kind; its place is not kept.
	public class Item
	{
		public static string[] ITEM_NAME = { "アイテム0", "アイテム1", "アイテム2", "アイテム3", "アイテム4", "アイテム5", "アイテム6", "アイテム7", "アイテム8", "アイテム9" };
		public static int[] ITEM_RARE = { 1, 1, 1, 2, 2, 2, 3, 3, 4, 5 };

		public int kind_;
		public string name_;
		public int rare_;

		public Item(int kind, double x, double y, double z)
		{
			kind_ = kind;
			name_ = ITEM_NAME[kind];
			rare_ = ITEM_RARE[kind];
		}

		// The icon is frame kind of the item sprite.
		public void Draw(Graphics g, int x, int y)
		{
			AppData.GetInstance().resCom_.DrawSeb(g, x, y, 96, kind_);
		}
	}
}
