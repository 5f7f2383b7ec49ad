namespace sound
{
	public class Sound
	{
		public string GetName() { throw new System.NotImplementedException(); }
	}
}
