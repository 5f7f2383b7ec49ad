namespace bririlin.unity.form
{
	public class FormBase
	{
		public void Draw(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public int GetId() { throw new System.NotImplementedException(); }
	}
}
