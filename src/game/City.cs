/*
 * A city's name, merchant timer and held hide areas, with CheckHideArea testing an id's
 * membership.
 */
namespace game
{
	public class City
	{
		public string name_;
		public bririlin.unity.secure.XLong merchantTime_ = new bririlin.unity.secure.XLong(0, "merchantTime");
		// Wharf hide areas this city holds.
		public int[] hideAreas_ = new int[0];

		public bool CheckHideArea(int hideID)
		{
			return System.Array.IndexOf(hideAreas_, hideID) != -1;
		}
	}
}
