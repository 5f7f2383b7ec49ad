using bririlin.unity.secure;

namespace game
{
	public class FixEvent
	{
		public int id_;
		public XInt exeNum_ = new XInt(0, "exeNum");
		// 1 for an event that runs only once.
		public int oneLimit_;
		// Moves {code, value}: 3 opens wharf hide area value, 14 shows land area value.
		public int[][] moveScript_ = new int[0][];

		// The event has run.
		public bool CheckEvent()
		{
			return 0 < (int)exeNum_;
		}

		// Runs the moves, then shows the event's message.
		public void ExeEvent()
		{
			if (oneLimit_ != 0 && CheckEvent())
			{
				return;
			}
			exeNum_++;
			main.AppData apdat = form.MyFormBase.apdat_;
			for (int i = 0; i < moveScript_.Length; i++)
			{
				int value = moveScript_[i][1];
				if (moveScript_[i][0] == 3)
				{
					apdat.wharfHideList_[value].open_ = 1;
				}
				else if (moveScript_[i][0] == 14)
				{
					apdat.landAreaList_[value].show_ = 1;
				}
			}
			if (id_ < main.AppData.eventMsgs_.Length && main.AppData.eventMsgs_[id_] != null)
			{
				apdat.PushForm(form.SubForm.MakeEvent(id_, apdat.player_.saveName_));
			}
		}
	}
}
