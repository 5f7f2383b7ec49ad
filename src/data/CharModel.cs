using bririlin.unity.ui;
using form;

namespace data
{
	// How a crew looks and starts: its job, gender and looks.
	public class CharModel
	{
		public const int LOOK_NUM = 4;

		public string name_;
		public string anotherName_;
		public int jobID_;
		public int gender_;
		// Hair, face, colour and voice.
		public int[] look_ = new int[LOOK_NUM];

		// A new model of the job and gender; a look of -1 is chosen at random.
		public CharModel CreateChar(int jobID, int hair, int face, int color, int voice, int gender)
		{
			CharModel model = new CharModel();
			model.name_ = name_;
			model.anotherName_ = anotherName_;
			model.jobID_ = jobID;
			model.gender_ = gender;
			int[] look = { hair, face, color, voice };
			for (int i = 0; i < LOOK_NUM; i++)
			{
				model.look_[i] = look[i] < 0 ? ext.util.Lib.Random(LOOK_NUM) : look[i];
			}
			return model;
		}

		// The body is frame of sheet seb of resBody_; the weapons (equipment ids, -1 none) are held in front.
		public static void Draw(Graphics g, int x, int y, int seb, int frame, int gender, int weapon, int weapon2, Job job, int dir)
		{
			main.AppData apdat = MyFormBase.apdat_;
			apdat.resBody_.DrawSeb(g, x, y, seb, frame);
			if (ext.util.Lib.CheckLength(apdat.equipList_, weapon))
			{
				apdat.equipList_[weapon].DrawIcon(g, x - 12, y - 16, false);
			}
			if (ext.util.Lib.CheckLength(apdat.equipList_, weapon2))
			{
				apdat.equipList_[weapon2].DrawIcon(g, x + 4, y - 16, false);
			}
		}

		public void Draw(Graphics g, float x, int y, int seb, int frame)
		{
			Draw(g, (int)x, y, seb, frame, gender_, -1, -1, MyFormBase.apdat_.jobList_[jobID_], 0);
		}
	}
}
