/*
 * Carries no state; a non-null instance on the player blocks changing the quest area.
 */
namespace game
{
	public class SurveyCourse
	{
	}
}
