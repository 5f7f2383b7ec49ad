namespace bririlin.unity.secure
{
	public class XInt
	{
		public XInt(int p0, string p1) { }
		public void Add(int p0) { throw new System.NotImplementedException(); }
		public int Get() { throw new System.NotImplementedException(); }
		public static bririlin.unity.secure.XInt operator --(bririlin.unity.secure.XInt p0) { throw new System.NotImplementedException(); }
		public static explicit operator int(bririlin.unity.secure.XInt p0) { throw new System.NotImplementedException(); }
		public static implicit operator bririlin.unity.secure.XInt(int p0) { throw new System.NotImplementedException(); }
		public static bririlin.unity.secure.XInt operator ++(bririlin.unity.secure.XInt p0) { throw new System.NotImplementedException(); }
		public void Set(int p0) { throw new System.NotImplementedException(); }
	}
}
