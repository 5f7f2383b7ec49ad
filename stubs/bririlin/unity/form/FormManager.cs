// Stand-in for the bririlin framework's FormManager: the form stack (index 0 = bottom) and its Graphics.
namespace bririlin.unity.form
{
	public class FormManager
	{
		private bririlin.unity.ui.Graphics g_;
		private System.Collections.Generic.List<FormBase> forms_ = new System.Collections.Generic.List<FormBase>();

		public FormManager(bririlin.unity.ui.Graphics g)
		{
			g_ = g;
		}

		public bririlin.unity.ui.Graphics GetGraphics()
		{
			return g_;
		}

		public void Push(FormBase form)
		{
			forms_.Add(form);
		}

		public void Remove(FormBase form)
		{
			forms_.Remove(form);
		}

		public FormBase GetTopForm()
		{
			if (forms_.Count == 0)
			{
				return null;
			}
			return forms_[forms_.Count - 1];
		}

		public FormBase GetForm(int index)
		{
			return forms_[index];
		}

		public int GetFormIndex(FormBase form)
		{
			return forms_.IndexOf(form);
		}

		public int GetFormsNum()
		{
			return forms_.Count;
		}

		public void DrawAllForms()
		{
			for (int i = 0; i < forms_.Count; i++)
			{
				forms_[i].Draw(g_);
			}
		}

		public void Process()
		{
			FormBase top = GetTopForm();
			if (top == null)
			{
				return;
			}
			if (!top.Process())
			{
				Remove(top);
			}
		}
	}
}
