namespace data
{
	// A chip: the tab it is listed under and its level.
	public class Chip
	{
		private int type_;
		private int lv_;

		public Chip(int type, int lv)
		{
			type_ = type;
			lv_ = lv;
		}

		public int GetLv()
		{
			return lv_;
		}

		public new int GetType()
		{
			return type_;
		}
	}
}
