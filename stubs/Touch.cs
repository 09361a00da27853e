// Stand-in for the framework's touch types: an event with the area it hit, and an area's options.
namespace bririlin.unity.surface
{
	public class TouchComponent
	{
		public int id;
		public int value;
	}

	public class TouchEvent
	{
		public int type;
		public int x;
		public int y;
		public TouchComponent component;
	}

	public class TouchOption
	{
		public int left_;
		public int top_;
		public int right_;
		public int bottom_;

		public static TouchOption Create()
		{
			return new TouchOption();
		}

		public TouchOption Margin(int left, int top, int right, int bottom)
		{
			left_ = left;
			top_ = top;
			right_ = right;
			bottom_ = bottom;
			return this;
		}
	}
}
