/*
 * Holds one name; SoundManager builds one per entry of its names.
 */
namespace sound
{
	public class Sound
	{
		private string name_;

		public Sound(string name)
		{
			name_ = name;
		}

		public string GetName()
		{
			return name_;
		}
	}
}
