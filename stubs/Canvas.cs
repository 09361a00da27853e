// Stand-in for the framework's key device: the host presses keys for the next frame.
namespace bririlin.unity.ui
{
	public class Canvas
	{
		public const int KEY_SOFT1 = 2097152;
		private int next_;
		private int now_;
		private int pulse_;

		public void Press(int keys)
		{
			next_ |= keys;
		}

		// Starts a frame: the keys pressed for it are down, the ones not down before pulse.
		public void Update()
		{
			pulse_ = next_ & ~now_;
			now_ = next_;
			next_ = 0;
		}

		public bool CheckKeyPulse(int mask)
		{
			return (pulse_ & mask) != 0;
		}

		public bool CheckKeyRepeat(int mask)
		{
			return (now_ & mask) != 0;
		}
	}
}
