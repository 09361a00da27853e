// Stand-in for the framework's sprite: each frame holds an image index per layer (-1: none).
namespace bririlin.unity.ui
{
	public class Sprite
	{
		private int[][] frames_;

		public Sprite(int[][] frames)
		{
			frames_ = frames;
		}

		// Answers {layer, image index}; a layer the frame does not have has image -1.
		public int[] GetSprite(int frame, int layer)
		{
			int[] layers = frames_[frame];
			return new int[] { layer, layer < layers.Length ? layers[layer] : -1 };
		}

		// Frame -1 draws the first frame.
		public void Draw(Graphics g, int x, int y, Image[] img, int frame)
		{
			int[] layers = frames_[frame < 0 ? 0 : frame];
			for (int i = 0; i < layers.Length; i++)
			{
				if (layers[i] >= 0)
				{
					Image image = img[layers[i]];
					g.DrawScaledImage(image, x, y, image.GetWidth(), image.GetHeight(), 0, 0, image.GetWidth(), image.GetHeight());
				}
			}
		}
	}
}
