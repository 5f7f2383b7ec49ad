using bririlin.unity.ui;
using bririlin.unity.util;

namespace form
{
	public class MyFormBase : bririlin.unity.form.FormBase
	{
		// The top y of a 181 px list window: the crew equipment screen draws it 27 px higher, at the screen top.
		public const int WINDOW_OFFSET_Y = 27;
		// DrawWindow flag: the window draws an inner box and returns its edges.
		public const int WNDFLAG_BOX = 1;
		const int MINI_BOX_H = 20;

		public static main.AppData apdat_;
		public Canvas canvas_;
		public surface.GameView view_;

		// The game screen; only SubForm (id 4) is told apart by its id.
		public MyFormBase() : this(0)
		{
		}

		public MyFormBase(int id) : base(id)
		{
			canvas_ = apdat_.canvas_;
			view_ = apdat_.view_;
		}

		public bool Push(bririlin.unity.form.FormBase form)
		{
			if (form.GetId() == 4)
			{
				((SubForm)form).parent_ = this;
				((SubForm)form).formMan_ = apdat_.formMan_;
			}
			apdat_.formMan_.Push(form);
			return true;
		}

		// The message in a one-button dialog.
		public bool Push(string message)
		{
			return Push(SubForm.MakeDialog(message));
		}

		// Returns false, as Process does when the form ends.
		public bool Pop()
		{
			apdat_.formMan_.Remove(this);
			return false;
		}

		// SubForm answers for itself; other forms are no menus.
		public bool IsMenu()
		{
			return GetId() == 4 && ((SubForm)this).IsMenu();
		}

		public static bool Jp()
		{
			return Language.Japanese();
		}

		public static string LT(string key)
		{
			return Language.TranslateText(key, true);
		}

		// value fills <0>; tab-separated values fill <0>, <1>, ... An empty key shows the value as it is.
		public static string LT(string key, string value)
		{
			if (key.Length == 0)
			{
				return value;
			}
			return StringUtil.Replace(LT(key), value);
		}

		public static string LT(string key, long value)
		{
			return LT(key, string.Empty + value);
		}

		// A one-line box for a hint under a window; the caller sets the text colour and draws the text 4 px down.
		public static void DrawMiniBox(Graphics g, int x, int y, int w)
		{
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, w, MINI_BOX_H);
			g.SetColor(246, 247, 243);
			g.FillRect(x + 1, y + 1, w - 1, MINI_BOX_H - 1);
		}

		// Dims the whole screen under an overlay.
		public static void FillFullAlpha(Graphics g)
		{
			g.SetColor(0, 0, 0);
			g.SetRenderMode(1, 128, 127);
			g.FillRect(0, 0, surface.GameView.gameWidth_, surface.GameView.gameHeight_);
			g.SetRenderMode();
		}

		// Touch values for FillCommandArea and DrawCommand: {touch kind, key code}, the kind as GameView.AddTouch
		// takes it. A row of a scrolled list (kind 3, like the list rows the forms add with 0x20000 | row).
		public static int[] Camera(int code)
		{
			return new int[] { 3, code };
		}

		// A button (kind 4).
		public static int[] Drag(int code)
		{
			return new int[] { 4, code };
		}

		// A choice of a select list; top is the list's first shown choice, added to the code.
		public static int[] Slist(int code, int top)
		{
			return new int[] { 3, code + top };
		}
	}
}
