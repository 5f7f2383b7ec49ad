namespace bririlin.unity.form
{
	public class FormManager
	{
		public void DrawAllForms() { throw new System.NotImplementedException(); }
		public bririlin.unity.form.FormBase GetForm(int p0) { throw new System.NotImplementedException(); }
		public int GetFormIndex(FormBase p0) { throw new System.NotImplementedException(); }
		public int GetFormsNum() { throw new System.NotImplementedException(); }
		public bririlin.unity.form.FormBase GetTopForm() { throw new System.NotImplementedException(); }
	}
}
