// Stand-in for the bririlin framework's ResourceManager: a resource pack of blank images and sprite sheets.
namespace bririlin.unity.io
{
	public class ResourceManager
	{
		private const int IMAGE_NUM = 16;
		private const int SEB_NUM = 256;
		private const int IMAGE_SIZE = 256;

		public bririlin.unity.ui.Image[] img;
		public bririlin.unity.io.Seb[] seb;

		private string name_;

		// The info file names only name the pack in the drawing record.
		public ResourceManager(string imageInfo, string sebInfo, string info2, string info3, string info4, string info5, string info6)
		{
			name_ = imageInfo == null ? "res" : imageInfo;
			MakeBlank();
		}

		// The pack's bytes (null when the record is missing) are not decoded: the art stays blank.
		public void Load(byte[] pack, int flags)
		{
			MakeBlank();
		}

		public void Dispose()
		{
			img = null;
			seb = null;
		}

		public void DrawSeb(bririlin.unity.ui.Graphics g, float x, float y, int no)
		{
			seb[no].Draw(g, (int)x, (int)y, img, 0);
		}

		public void DrawSeb(bririlin.unity.ui.Graphics g, float x, float y, int no, int frame)
		{
			seb[no].Draw(g, (int)x, (int)y, img, frame);
		}

		private void MakeBlank()
		{
			img = new bririlin.unity.ui.Image[IMAGE_NUM];
			for (int i = 0; i < img.Length; i++)
			{
				img[i] = new bririlin.unity.ui.Image(name_ + "#" + i, IMAGE_SIZE, IMAGE_SIZE);
			}
			seb = new Seb[SEB_NUM];
			for (int i = 0; i < seb.Length; i++)
			{
				seb[i] = new Seb(name_ + "#" + i);
			}
		}
	}
}
