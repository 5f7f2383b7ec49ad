// Stand-in for the bririlin framework's Image: blank placeholder art, only a name and a size.
namespace bririlin.unity.ui
{
	public class Image
	{
		private string name_;
		private int width_;
		private int height_;

		public Image(string name, int width, int height)
		{
			name_ = name;
			width_ = width;
			height_ = height;
		}

		public string GetName()
		{
			return name_;
		}

		public int GetWidth()
		{
			return width_;
		}

		public int GetHeight()
		{
			return height_;
		}
	}
}
