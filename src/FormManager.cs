using System.Collections.Generic;
using main;
using bririlin.unity.ui;

namespace form
{
	// The form stack: the top form runs, all forms draw from the bottom up.
	public class FormManager
	{
		private List<MyFormBase> forms_ = new List<MyFormBase>();

		public void Push(MyFormBase form)
		{
			forms_.Add(form);
		}

		public void Pop()
		{
			forms_.RemoveAt(forms_.Count - 1);
		}

		public MyFormBase Top()
		{
			if (forms_.Count == 0)
			{
				return null;
			}
			return forms_[forms_.Count - 1];
		}

		public void Frame()
		{
			AppData.GetInstance().canvas_.Update();
			if (Top() != null)
			{
				Top().Frame();
			}
		}

		// Only the top form's touch areas stay: each form's draw starts from none, at the screen's origin.
		public void DrawAllForms()
		{
			Graphics g = AppData.GetInstance().graphics_;
			for (int i = 0; i < forms_.Count; i++)
			{
				surface.GameView.ClearTouch();
				g.SetOrigin(0, 0);
				forms_[i].Draw(g);
			}
		}
	}
}
