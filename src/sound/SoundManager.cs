namespace sound
{
	// Nothing is heard here: playing records the sound, so the host and tests can see it.
	public class SoundManager
	{
		public Sound[] sound;
		// Index into sound of the last one played, -1 for none or after Stop.
		public int lastPlayed_ = -1;

		public SoundManager(string[] names)
		{
			sound = new Sound[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				sound[i] = new Sound(names[i]);
			}
		}

		public void Play(int index)
		{
			lastPlayed_ = index;
		}

		public void Stop()
		{
			lastPlayed_ = -1;
		}
	}
}
