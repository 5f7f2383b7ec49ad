/*
 * A delegate type that takes no arguments and returns nothing.
 */
namespace system
{
	public delegate void SentHighScore();
}
