namespace game
{
	public class ForceEditData
	{
		static ForceEditData instance_;

		// The quest force being edited, Humans in order.
		public java.util.Vector force_ = new java.util.Vector();

		public static ForceEditData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new ForceEditData();
			}
			return instance_;
		}

		public void Init()
		{
			force_ = form.MyFormBase.apdat_.player_.GetSearchForce(true);
		}
	}
}
