namespace game
{
	public class PlayerShip
	{
		// 0 at sea, 1 in a city, 2 in a pirate battle, 3 moored at the base wharf.
		public int state_ = 3;
		Ship ship_;
		City city_;

		public PlayerShip(Ship ship)
		{
			ship_ = ship;
		}

		public Ship GetShip()
		{
			return ship_;
		}

		public City GetCity()
		{
			return city_;
		}

		// Puts in at the city; city 0 is the base.
		public void GoCity(City city)
		{
			city_ = city;
			state_ = city == form.MyFormBase.apdat_.cityList_[0] ? 3 : 1;
		}

		public bool IsPirateBattle()
		{
			return state_ == 2;
		}
	}
}
