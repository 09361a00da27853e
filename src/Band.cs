namespace Assets.Scripts.data
{
	// An accessory of a kind.
	public class Band
	{
		public int kind_;

		public Band(int kind)
		{
			kind_ = kind;
		}
	}
}
