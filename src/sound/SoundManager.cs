namespace sound
{
	public class SoundManager
	{
		public sound.Sound[] sound;
	}
}
