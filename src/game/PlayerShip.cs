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

		// Puts in at the city; city 0 is the base. The crews on the wharf go aboard the deck when the ship
		// leaves the base, and back when it moors.
		public void GoCity(City city)
		{
			main.AppData apdat = form.MyFormBase.apdat_;
			city_ = city;
			state_ = city == apdat.cityList_[0] ? 3 : 1;
			map.MapBase from = state_ == 3 ? (map.MapBase)ship_.deck_ : apdat.player_.wharfMap_;
			for (int i = 0; i < apdat.humans_[0].Size(); i++)
			{
				Human human = (Human)apdat.humans_[0].ElementAt(i);
				if (human.map_ == from)
				{
					apdat.player_.AddWharfCrew(human.crew_);
				}
			}
		}

		public bool IsPirateBattle()
		{
			return state_ == 2;
		}
	}
}
