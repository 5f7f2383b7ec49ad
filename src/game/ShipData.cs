/*
 * A data holder with a single field, the name.
 */
namespace game
{
	public class ShipData
	{
		public string name_;
	}
}
