using bririlin.unity.ui;

namespace util
{
	// The game's art: blank 16x16 placeholder images, and placeholder sprites whose every frame
	// shows the sprite's own image on layer 0.
	public class ResourceManager
	{
		public Image[] img = new Image[170];
		public Sprite[] seb = new Sprite[170];

		public ResourceManager()
		{
			for (int i = 0; i < seb.Length; i++)
			{
				img[i] = new Image(16, 16);
				int[][] frames = new int[16][];
				for (int f = 0; f < frames.Length; f++)
				{
					frames[f] = new int[] { i };
				}
				seb[i] = new Sprite(frames);
			}
		}

		public void DrawSeb(Graphics g, float x, float y, int id)
		{
			DrawSeb(g, x, y, id, 0);
		}

		public void DrawSeb(Graphics g, float x, float y, int id, int frame)
		{
			seb[id].Draw(g, (int)x, (int)y, img, frame);
		}
	}
}
