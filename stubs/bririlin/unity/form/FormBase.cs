// Stand-in for the bririlin framework's FormBase: one screen on the form stack, with an id.
namespace bririlin.unity.form
{
	public class FormBase
	{
		private int id_;

		public FormBase(int id)
		{
			id_ = id;
		}

		// Subclasses that name no id get 0.
		protected FormBase() : this(0)
		{
		}

		public int GetId()
		{
			return id_;
		}

		public virtual void Draw(bririlin.unity.ui.Graphics g)
		{
		}

		// One frame of input; false asks the manager to remove the form.
		public virtual bool Process()
		{
			return true;
		}
	}
}
