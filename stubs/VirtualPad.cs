// Stand-in for the framework's on-screen pad: its mode and scale are set by the host.
namespace bririlin.unity.ui
{
	public class VirtualPad
	{
		public int mode_;
		public float scaleRatio_ = 1f;

		public int GetMode()
		{
			return mode_;
		}

		public float GetScaleRatio()
		{
			return scaleRatio_;
		}
	}
}
