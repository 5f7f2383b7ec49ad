/*
 * Draws the shared window parts of SubForm screens on a 240 x 240 logical screen centred in the
 * game view, plus a plain list view that most Draw* screen methods fall back to. The DrawWindow
 * variants place frames in one of two ways: by pushing a temporary centring origin, or by setting
 * the origin to the window's corner, which later drawing then relies on. Row highlights and
 * buttons register touch areas through FillCommandArea with {kind, code} pairs. List screens go
 * through DrawPlain, which takes rows from a menu, ary1_ or selectButtons_, scrolls them by
 * scrollValue_ and marks select_. Network waits use DrawConnect's animated dots.
 */
using bririlin.unity.ui;
using game;
using java.util;
using main;
using surface;

namespace form
{
	public partial class SubForm
	{
		/// <summary>
		/// Height of the title band; window box tops and the close mark's touch square also use it.
		/// </summary>
		private const int TITLE_H = 18;
		/// <summary>
		/// DrawPlain fits PLAIN_ROWS rows of PLAIN_ROW_H px, and PLAIN_ROWS also sets its scroll
		/// bar's thumb length.
		/// </summary>
		private const int PLAIN_ROWS = 8;
		private const int PLAIN_ROW_H = 18;

		// A window on the 240 x 240 screen centred in the view: a title band over a light body.
		private static void DrawFrame(Graphics g, int x, int y, int w, int h, string title)
		{
			g.SetColor(88, 60, 40);
			g.FillRect(x, y, w, h);
			g.SetColor(246, 247, 243);
			// The body is inset 2 px on the left, right and bottom but starts TITLE_H px down, so
			// the outer fill left showing forms both the title band and the border.
			g.FillRect(x + 2, y + TITLE_H, w - 4, h - TITLE_H - 2);
			g.SetColor(255, 255, 255);
			g.DrawString(title, x + w / 2, y + 3, 2);
		}

		// A centred window; the box inside it is side px in from the sides, top px under the title and
		// bottom px up from the bottom. Returns the box's edges (WNDRET_) on the 240 x 240 screen.
		public int[] DrawWindow(Graphics g, int w, int h, string title, int side, int top, int bottom, int flags)
		{
			// Integer centring: w 218 and h 246 give x 11 and y -3, so with side, top and bottom
			// of 8 the box comes out as left 19, top 23 (-3 + 18 + 8), right 221, bottom 235 and
			// width 202.
			int x = (240 - w) / 2;
			int y = (240 - h) / 2;
			int[] box = new int[5];
			box[WNDRET_BOX_LEFT] = x + side;
			box[WNDRET_BOX_TOP] = y + TITLE_H + top;
			box[WNDRET_BOX_RIGHT] = x + w - side;
			box[WNDRET_BOX_BOTTOM] = y + h - bottom;
			box[WNDRET_BOX_WIDTH] = w - side * 2;
			// The centring origin is pushed only for the frame and popped before return, so the
			// returned edges are 240 x 240 coordinates and the caller's own origin decides where
			// they land.
			g.PushOrigin((GameView.gameWidth_ - 240) / 2, (GameView.gameHeight_ - 240) / 2, false);
			DrawFrame(g, x, y, w, h, title);
			if ((flags & WNDFLAG_BOX) != 0)
			{
				// The sub frame's height is bottom minus top, so it covers exactly the box whose
				// edges are returned.
				DrawWindowSubFrame(g, box[WNDRET_BOX_LEFT], box[WNDRET_BOX_TOP], box[WNDRET_BOX_WIDTH], box[WNDRET_BOX_BOTTOM] - box[WNDRET_BOX_TOP]);
			}
			g.PopOrigin();
			return box;
		}

		// A list window x px right of centre and y px down; the origin is left at its top left corner
		// for the screen drawn in it.
		public void DrawWindow(Graphics g, int w, int h, int x, int y, string title)
		{
			// SetOrigin is not pushed and stays in force after return; for example a 480 px wide
			// view, w 200 and x 0 give an origin x of 120 + 20 = 140, and callers draw their rows
			// relative to it.
			g.SetOrigin((GameView.gameWidth_ - 240) / 2 + (240 - w) / 2 + x, (GameView.gameHeight_ - 240) / 2 + y);
			DrawFrame(g, 0, 0, w, h, title);
		}

		// The list window with page page of pageNum between arrows, the view dimmed behind it
		// (backDrop) and a close mark that touches as soft key 2 (cancel).
		public void DrawWindow(Graphics g, int w, int h, int x, int y, string title, int page, int pageNum, bool arrows, bool backDrop, bool cancel)
		{
			if (backDrop)
			{
				// The origin is reset to the view's corner before dimming so the dim covers the
				// whole view; the next call then moves it to the window.
				g.SetOrigin(0, 0);
				FillFullAlpha(g);
			}
			DrawWindow(g, w, h, x, y, title);
			g.SetColor(255, 255, 255);
			if (arrows && 1 < pageNum)
			{
				// Page numbers are shown one-based, so page 0 of 3 reads 1/3; a single page gets
				// neither numbers nor arrows.
				g.DrawString((page + 1) + "/" + pageNum, w - 24, 3, 4);
				DrawLRArrow(g, 4, 3, w - 8, false);
			}
			if (cancel)
			{
				g.DrawString("×", w - 4, 3, 4);
				// The touch square is TITLE_H px wide and high at the right end of the title band,
				// over the close mark.
				GameView.AddTouch(g, 4, w - TITLE_H, 0, TITLE_H, TITLE_H, 0x400000);
			}
		}

		public void DrawWindowSubFrame(Graphics g, int x, int y, int w, int h)
		{
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, w, h);
			g.SetColor(219, 208, 196);
			g.DrawRect(x + 1, y + 1, w - 2, h - 2);
			g.SetColor(246, 247, 243);
			// The fill starts 2 px in, inside both outlines.
			g.FillRect(x + 2, y + 2, w - 3, h - 3);
		}

		// The highlight of a selected row, and its touch area ({kind, code} as Camera/Drag/Slist make it).
		public void FillCommandArea(Graphics g, bool select, int x, int y, int w, int h, bool touch, int[] touchValue)
		{
			if (select)
			{
				g.SetColor(AppData.COLOR_SELECT_BG);
				g.FillRect(x, y, w, h);
			}
			// The touch is added only when touch is set and touchValue is not null; the highlight
			// depends on neither.
			if (touch && touchValue != null)
			{
				GameView.AddTouch(g, touchValue[0], x, y, w, h, touchValue[1]);
			}
		}

		public void FillCommandArea(Graphics g, bool select, int x, int y, int w, int h, int[] touchValue)
		{
			FillCommandArea(g, select, x, y, w, h, true, touchValue);
		}

		// A button at x (anchor 2 centres it); cursor puts the cursor mark before it.
		public void DrawCommand(Graphics g, string label, int x, int y, int anchor, bool select, bool cursor, int[] touchValue)
		{
			// Width is the label plus 10 px. Anchor 2 centres on x, 4 puts the right edge at x,
			// anything else the left edge: a 30 px label at x 100 with anchor 2 spans 80 to 120.
			int w = g.GetFont().StringWidth(label) + 10;
			int left = anchor == 2 ? x - w / 2 : anchor == 4 ? x - w : x;
			FillCommandArea(g, select, left, y, w, 16, touchValue);
			g.SetColor(191, 172, 147);
			g.DrawRect(left, y, w, 16);
			g.SetColor(select ? AppData.COLOR_SELECT_TEXT : AppData.COLOR_FONT_BLACK);
			g.DrawString(label, left + w / 2, y + 2, 2);
			if (cursor)
			{
				// The cursor mark is right-anchored 2 px left of the button so it sits outside the
				// outline.
				g.DrawString("▶", left - 2, y + 2, 4);
			}
		}

		// A bar of height h showing position pos of num.
		public void DrawScroll(Graphics g, int x, int y, int h, int num, int pos)
		{
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, 4, h);
			// An empty list gets only the outline, which also keeps the divisions below from
			// dividing by zero.
			if (num <= 0)
			{
				return;
			}
			g.SetColor(88, 60, 40);
			// Offset and length are shares of the inner height: h 102, num 4 and pos 1 give a 25
			// px thumb starting 25 px below the top inset.
			g.FillRect(x + 1, y + 1 + (h - 2) * pos / num, 3, (h - 2) / num);
		}

		// The bar of a list of size rows that shows visible of them from scrollValue_.
		public void DrawSlipScroll(Graphics g, int x, int y, int h, int size, int visible)
		{
			// When every row fits, no bar is drawn at all, not even the outline.
			if (size <= visible)
			{
				return;
			}
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, 4, h);
			g.SetColor(88, 60, 40);
			// Offset and length are proportional to scrollValue_ and visible over size: h 102,
			// size 20, visible 8 and scrollValue_ 6 give an offset of 30 and a length of 40.
			g.FillRect(x + 1, y + 1 + (h - 2) * scrollValue_ / size, 3, (h - 2) * visible / size);
		}

		// The area a drag scrolls (touch kind 2); rows of rowH, size of them, visible at once.
		public void AddTouchSlipScroll(Graphics g, int x, int y, int w, int h, int rowH, int size, int visible)
		{
			// The row height rowH is passed as the touch's value.
			GameView.AddTouch(g, 2, x, y, w, h, rowH);
		}

		public void AddTouchSlipClick(Graphics g, int x, int y, int w, int h, int code, bool enable)
		{
			// A disabled click adds nothing, so the area gives no touch that frame.
			if (enable)
			{
				GameView.AddTouch(g, 3, x, y, w, h, code);
			}
		}

		public void AddTouchSlipClick(Graphics g, int x, int y, int w, int h, int code)
		{
			AddTouchSlipClick(g, x, y, w, h, code, true);
		}

		// A size x size button at (x, y) that touches as key key with slot in the low bits.
		public void AddTouchShortcut(Graphics g, int size, int key, int y, int x, int slot)
		{
			// The parameters come with y before x. The key goes above bit 16 and the slot in the
			// low bits: key 2 and slot 3 give 0x20003.
			GameView.AddTouch(g, 4, x, y, size, size, (key << 16) | slot);
		}

		public void DrawEquipBox(Graphics g, int x, int y)
		{
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, 15, 15);
		}

		public void DrawSkillBox(Graphics g, int x, int y)
		{
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, 17, 17);
		}

		public void DrawJobExSkillBox(Graphics g, Character ch, int x, int y)
		{
			DrawMiniBox(g, x, y, 214);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString2(ch.GetJobExplain(), x + 107, y + 4, 2);
		}

		// Arrows at x and x + w.
		public void DrawLRArrow(Graphics g, int x, int y, int w, bool blink)
		{
			// With blink set the arrows show for 8 frames and hide for 8: loopCounter_ 0 to 7
			// draws them, 8 to 15 does not.
			if (blink && loopCounter_ / 8 % 2 != 0)
			{
				return;
			}
			g.DrawString("◀", x, y, 4);
			g.DrawString("▶", x + w, y);
		}

		public void DrawParamBox(Graphics g, Human human, int x, int y, int[] up, int useNum)
		{
			// Forwards the human's crew with the monster rank turned off.
			DrawParamBox(g, human.crew_, x, y, up, useNum, false);
		}

		// Name, level and the six parameters (icon and value), with the rise up[i] an item gives in red
		// and the number of items useNum; farm adds a monster's rank.
		public void DrawParamBox(Graphics g, Crew crew, int x, int y, int[] up, int useNum, bool farm)
		{
			DrawWindowSubFrame(g, x, y, 199, 52);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			string head = crew.GetName() + " Lv" + crew.GetLv() + " " + crew.GetJobName();
			// The count is appended only when positive, and the rank only when farm is set and the
			// crew is a Monster.
			if (0 < useNum)
			{
				head += " ×" + useNum;
			}
			if (farm && crew is Monster)
			{
				head += LT(" ランク") + ((Monster)crew).rank_;
			}
			g.DrawString(head, x + 4, y + 4);
			for (int i = 0; i < Crew.PARAM_NUM; i++)
			{
				// Three columns 65 px apart and rows 15 px apart: parameter 4 lands in column 1 of
				// row 1, at x + 69 and y + 35.
				int px = x + 4 + i % 3 * 65;
				int py = y + 20 + i / 3 * 15;
				MyFormBase.apdat_.resWindow_.DrawSeb(g, px, py, 15, i);
				g.SetColor(AppData.COLOR_FONT_BLACK);
				g.DrawString(string.Empty + (int)crew.GetParam(i), px + 18, py);
				// A rise is shown only where up is not null, has an entry for i and that entry is
				// nonzero, so a shorter up array is allowed.
				if (up != null && i < up.Length && up[i] != 0)
				{
					g.SetColor(255, 0, 0);
					g.DrawString("+" + up[i], px + 60, py, 4);
				}
			}
		}

		// A face box; crew null leaves it empty.
		public void DrawCharBox(Graphics g, Crew crew, int seb, int x, int y, int frame)
		{
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, 17, 17);
			// The outline is always drawn; a null crew only skips the figure.
			if (crew != null)
			{
				crew.Draw(g, x + 9, y + 17, 0, seb, frame);
			}
		}

		// Commands (rows {label, int[]}) beside the crew member humans[index]; touches as code | row.
		public void DrawSubCommand(Graphics g, Vector commands, int code, int focus, Vector humans, int index, bool grey)
		{
			// The panel grows 18 px per command, plus 22 px for the name line and margins, so four
			// commands give 94 px.
			int h = commands.Size() * 18 + 22;
			DrawWindowSubFrame(g, 130, 20, 96, h);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(((Human)humans.ElementAt(index)).crew_.GetName(), 134, 24);
			for (int i = 0; i < commands.Size(); i++)
			{
				// Each row's touch code ORs the row index into code, so code's low bits must be
				// clear: code 0x30000 and row 2 give 0x30002.
				FillCommandArea(g, i == focus, 132, 40 + i * 18, 92, 16, Camera(code | i));
				// grey overrides the selection text colour, but the focused row is still
				// highlighted.
				g.SetColor(grey ? AppData.COLOR_FONT_GRAY : i == focus ? AppData.COLOR_SELECT_TEXT : AppData.COLOR_FONT_BLACK);
				g.DrawString(RowText(commands.ElementAt(i)), 136, 42 + i * 18);
			}
		}

		// One check row: title, the crew member, and whether value is on.
		public void DrawSubCommandCheckBox(Graphics g, string title, Human human, int value, int code)
		{
			DrawWindowSubFrame(g, 40, 90, 160, 44);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(title, 120, 94, 2);
			g.DrawString((value != 0 ? "■ " : "□ ") + human.crew_.GetName(), 48, 112);
			GameView.AddTouch(g, 3, 40, 108, 160, 20, code);
		}

		// A centred box of items under title; returns {x, y, w, h}.
		public int[] DrawSubCommandBox(Graphics g, string title, string[] items, int select, int code)
		{
			int w = 160;
			// Height grows 20 px per item plus 22 for the title; three items give h 82 and,
			// centred on 240, y 79.
			int h = 22 + items.Length * 20;
			int x = (240 - w) / 2;
			int y = (240 - h) / 2;
			DrawWindowSubFrame(g, x, y, w, h);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(title, x + w / 2, y + 4, 2);
			for (int i = 0; i < items.Length; i++)
			{
				// These rows register through Drag rather than Camera, with the item index in the
				// low bits of code.
				FillCommandArea(g, i == select, x + 4, y + 20 + i * 20, w - 8, 18, Drag(code | i));
				g.SetColor(i == select ? AppData.COLOR_SELECT_TEXT : AppData.COLOR_FONT_BLACK);
				g.DrawString(items[i], x + w / 2, y + 22 + i * 20, 2);
			}
			// The returned rectangle lets the caller place further parts relative to the box.
			return new int[] { x, y, w, h };
		}

		public void DrawUseItemNumBox(Graphics g, int x, int y, data.ItemData item)
		{
			DrawMiniBox(g, x, y, 214);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(item.name_ + LT(" 残り") + item.GetNum(), x + 107, y + 4, 2);
		}

		// Asks to use num of name with one button.
		public void SelectBox(Graphics g, string name, int num, string button)
		{
			DrawWindowSubFrame(g, 30, 80, 180, 70);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(name + " ×" + num, 120, 90, 2);
			_drawSelectBox(g, button, 70, 116, true, Drag(0x100000));
		}

		// The waiting box of the network forms; the dots follow frame.
		public void DrawConnect(Graphics g, string text, int frame)
		{
			// The centring origin is pushed and popped, so the caller's origin is unchanged
			// afterwards.
			g.PushOrigin((GameView.gameWidth_ - 240) / 2, (GameView.gameHeight_ - 240) / 2, false);
			DrawMiniBox(g, 40, 110, 160);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			// The dot count cycles 0 to 3 and changes every 8 frames: frame 27 shows three dots
			// and frame 32 none.
			g.DrawString(text + new string('.', frame / 8 % 4), 120, 114, 2);
			g.PopOrigin();
		}

		public void DrawDebugEggShopBox(Graphics g, data.EnemyModel model, int x, int y, int no)
		{
			g.SetColor(255, 255, 255);
			g.DrawRect(x, y, 46, 46);
			g.DrawString(string.Empty + no, x + 2, y + 2);
			g.DrawString(model.name_, x + 23, y + 30, 2);
		}

		public void DrawTreasureBox(Graphics g, data.Treasure treasure, int x, int y)
		{
			DrawWindowSubFrame(g, x - 60, y, 120, 20);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			// The box is centred on x, and only question marks are shown until isGet_ is nonzero.
			g.DrawString(treasure.isGet_ != 0 ? treasure.name_ : "？？？", x, y + 4, 2);
		}

		// Darkens in over 10 frames (fadeOut) or lightens back.
		public void FadeEffect(Graphics g, bool fadeOut, int frame)
		{
			// Both directions use the same 10-step scale: at frame 3, fadeOut passes 3 and the
			// other direction passes 7.
			ext.util.Lib.FillFade(g, fadeOut ? frame : 10 - frame, 10);
		}

		// A band naming each cheer command in effect.
		public void DrawBattleCommandTelop(Graphics g, FieldBase battle)
		{
			Vector<Cheer> cheers = MyFormBase.apdat_.player_.GetCheerCommand();
			int line = 0;
			// The loop stops at the shorter of the effect array and the cheer list. line counts
			// only drawn entries, so bands stack without gaps for commands not in effect.
			for (int i = 0; i < battle.battleCommandEffect_.Length && i < cheers.Size(); i++)
			{
				if (battle.battleCommandEffect_[i] <= 0)
				{
					continue;
				}
				MyFormBase.apdat_.DrawSubBox(g, 20, 60 + line * 22, 200, 20);
				g.SetColor(255, 255, 255);
				g.DrawString(cheers.ElementAt(i).effectName_, 120, 64 + line * 22, 2);
				line++;
			}
		}

		public void DrawFighterBox(Graphics g, SearchFighter fighter, int x, int y)
		{
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, 29, 30);
			Crew crew = fighter.human_.crew_;
			crew.Draw(g, x + 15, y + 28, 0, 5, 0);
			if (crew.IsDead())
			{
				// A dead crew member gets an overlay over the whole box.
				ext.util.Lib.FillAlpha(g, 0, x, y, 29, 30);
			}
		}

		public void DrawWinLoseBox(Graphics g, int x, int y, bool win)
		{
			MyFormBase.apdat_.DrawSubBox(g, x, y, 128, 30);
			g.SetColor(255, 255, 255);
			g.DrawString(win ? LT("勝利") : LT("敗北"), x + 64, y + 9, 2);
		}

		// The money and medals under the main menu.
		public void F_DrawZhouBian(Graphics g)
		{
			// The origin is set without a push, so it stays at the 240 x 240 screen's corner for
			// later drawing.
			g.SetOrigin((GameView.gameWidth_ - 240) / 2, (GameView.gameHeight_ - 240) / 2);
			DrawMiniBox(g, 5, 216, 229);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(AppData.CommaSeparate(MyFormBase.apdat_.player_.GetMoney()) + "G", 10, 220);
			g.DrawString(LT("メダル <0>枚", MyFormBase.apdat_.GetMedal()), 228, 220, 4);
		}

		private static string RowText(object row)
		{
			// A row may be a {label, value} pair, and only its first element is shown.
			object[] pair = row as object[];
			if (pair != null)
			{
				row = pair[0];
			}
			string text = row as string;
			if (text != null)
			{
				return LT(text);
			}
			Human human = row as Human;
			// A Human is shown through its crew, so Human and Crew rows read the same.
			Crew crew = human != null ? human.crew_ : row as Crew;
			if (crew != null)
			{
				return crew.GetName() + " Lv" + crew.GetLv();
			}
			data.BaseDataExt item = row as data.BaseDataExt;
			if (item != null)
			{
				return item.GetName() + " ×" + item.GetNum();
			}
			// Any other row falls back to string concatenation, which gives an empty string for
			// null.
			return string.Empty + row;
		}

		// The rows of the plain screen: menu, else the form's list, else its buttons.
		private int PlainRowNum(object[][] menu)
		{
			// The order menu, ary1_, selectButtons_ must match PlainRow, which reads the same
			// source. PlainRow is only reached for indexes below this count, so it never sees all
			// three null.
			return menu != null ? menu.Length : ary1_ != null ? ary1_.Size() : selectButtons_ != null ? selectButtons_.Length : 0;
		}

		private object PlainRow(object[][] menu, int i)
		{
			return menu != null ? menu[i] : ary1_ != null ? ary1_.ElementAt(i) : (object)selectButtons_[i];
		}

		private void DrawPlain(Graphics g, string title)
		{
			DrawPlain(g, title, null);
		}

		// The plain form of a screen: the list window with its title, then its rows with the cursor row
		// (select_) marked, or its text when it has no rows.
		private void DrawPlain(Graphics g, string title, object[][] menu)
		{
			DrawWindow(g, LIST_WINDOW_W, LIST_WINDOW_H, 0, WINDOW_OFFSET_Y, title == null ? string.Empty : LT(title));
			DrawWindowSubFrame(g, 6, 22, LIST_WINDOW_W - 12, LIST_WINDOW_H - 28);
			int num = PlainRowNum(menu);
			if (num == 0)
			{
				// With no rows the form's text_ is laid out in the body instead and the scroll bar
				// is skipped; with neither, only the empty window shows.
				if (text_ != null)
				{
					TextLayout.Draw(g, text_, 12, 28, LIST_WINDOW_W - 24, LIST_WINDOW_H - 40, AppData.COLOR_FONT_BLACK, 4, 0);
				}
				return;
			}
			// At most PLAIN_ROWS rows are drawn, starting at scrollValue_; with scrollValue_ 3,
			// row 5 sits at y 26 + 2 * 18 = 62.
			for (int i = scrollValue_; i < scrollValue_ + PLAIN_ROWS && i < num; i++)
			{
				int y = 26 + (i - scrollValue_) * PLAIN_ROW_H;
				// The touch code carries the absolute row index, not the visible position, so row
				// 5 touches as 0x20005 whatever the scroll.
				FillCommandArea(g, i == select_, 10, y, LIST_WINDOW_W - 30, PLAIN_ROW_H - 2, Camera(0x20000 | i));
				g.SetColor(i == select_ ? AppData.COLOR_SELECT_TEXT : AppData.COLOR_FONT_BLACK);
				g.DrawString(RowText(PlainRow(menu, i)), 14, y + 2);
			}
			DrawSlipScroll(g, LIST_WINDOW_W - 16, 24, LIST_WINDOW_H - 32, num, PLAIN_ROWS);
		}

		public void DrawMainMenu(Graphics g) { DrawPlain(g, "メニュー", MAIN_MENU_LIST); }
		public void DrawMainSubMenu(Graphics g) { DrawPlain(g, "メニュー"); }
		// Kind 1 is the only menu this code draws.
		public void DrawMenu(Graphics g, int kind) { DrawPlain(g, "メニュー"); }
		public void DrawTalk(Graphics g) { DrawPlain(g, text2_); }
		public void DrawConfig(Graphics g) { DrawPlain(g, "設定を変更"); }
		public void DrawNews(Graphics g) { DrawPlain(g, "お知らせ"); }
		public void DrawNewGame(Graphics g) { DrawPlain(g, "最初から"); }
		public void DrawFriendList(Graphics g) { DrawPlain(g, "仲間リスト"); }
		public void DrawEditForce(Graphics g) { DrawPlain(g, "戦闘メンバー"); }
		public void DrawBuild(Graphics g, bool current) { DrawPlain(g, "建築"); }
		public void DrawCityInfo(Graphics g) { DrawPlain(g, "島情報"); }
		public void DrawWharfDestSelect(Graphics g, bool current) { DrawPlain(g, "島内"); }
		public void DrawGetServerTime(Graphics g) { DrawConnect(g, LT("時刻取得中"), loopCounter_); }
		public void DrawDepartureEvent(Graphics g) { DrawPlain(g, "出航"); }
		public void DrawBarSelectNewCrew(Graphics g) { DrawPlain(g, "仲間を選ぶ"); }
		public void DrawHideAreaOpen(Graphics g) { DrawPlain(g, "隠しエリア発見"); }
		public void DrawShipGetEvent(Graphics g) { DrawPlain(g, "船をゲット"); }
		public void DrawLandSearchArea(Graphics g) { DrawPlain(g, "探索"); }
		public void DrawSail(Graphics g) { DrawPlain(g, "航海"); }
		public void DrawItemList(Graphics g) { DrawPlain(g, "アイテム"); }
		public void DrawRoyalFamily(Graphics g) { DrawPlain(g, "王族"); }
		public void DrawTreasurePrize(Graphics g) { DrawPlain(g, "秘宝"); }
		public void DrawTreasureList(Graphics g) { DrawPlain(g, "入手した秘宝"); }
		public void DrawPrizeTermList(Graphics g) { DrawPlain(g, "ごほうび条件"); }
		public void DrawTreasureLvUpDialog(Graphics g) { DrawPlain(g, "秘宝レベルアップ"); }
		public void DrawLoginBonus(Graphics g) { DrawPlain(g, "ログインボーナス"); }
		// The new (mode 0) or returning (mode 8) crew member with the naming hint, its name and the choices;
		// an announcement shows its text, mode 3 three lines a page.
		public void DrawDecideNewFriend(Graphics g)
		{
			// Modes 0 and 8 introduce a crew member; every other mode is drawn as an announcement.
			bool join = mode_ == 0 || mode_ == 8;
			DrawPlain(g, join ? "新しい仲間" : "お知らせ");
			g.SetColor(AppData.COLOR_FONT_BLACK);
			if (mode_ == 3)
			{
				// Three lines per page: page_ 2 shows textAry_ entries 6 to 8 at y 64, 82 and 100,
				// stopping early at the array's end.
				for (int i = page_ * 3; i < page_ * 3 + 3 && i < textAry_.Length; i++)
				{
					g.DrawString(textAry_[i], LIST_WINDOW_W / 2, 64 + (i - page_ * 3) * 18, 2);
				}
				return;
			}
			if (!join)
			{
				TextLayout.Draw(g, eventText_, 12, 64, LIST_WINDOW_W - 24, 80, AppData.COLOR_FONT_BLACK, 4, Graphics.HCENTER);
				return;
			}
			g.DrawString(crew_.GetName() + " Lv" + crew_.GetLv() + " " + crew_.GetJobName(), LIST_WINDOW_W / 2, 64, 2);
			if (mode_ == 8)
			{
				// Only mode 8 adds the medal cost of calling the member back.
				g.DrawString(LT("メダル <0>枚で呼び戻します", ((Character)crew_).GetOldCrewCost()), LIST_WINDOW_W / 2, 82, 2);
			}
			// The buttons appear only at processStep_ 1. select_ both highlights and puts the
			// cursor on one of them, and their codes follow DrawPlain's 0x20000 | row pattern.
			if (processStep_ == 1)
			{
				DrawCommand(g, LT("決定"), LIST_WINDOW_W / 2, 104, 2, select_ == 0, select_ == 0, Camera(0x20000));
				DrawCommand(g, LT("名前を変える"), LIST_WINDOW_W / 2, 126, 2, select_ == 1, select_ == 1, Camera(0x20001));
			}
		}
		public void DrawBuildInfo(Graphics g) { DrawPlain(g, "施設情報"); }
		public void DrawQuestClear(Graphics g) { DrawPlain(g, "クエストクリア"); }
		public void DrawLose(Graphics g) { DrawPlain(g, "敗北"); }
		public void DrawAddShipSize(Graphics g) { DrawPlain(g, "船の増築"); }
		public void DrawVisitCityEvent(Graphics g) { DrawPlain(g, "島に到着"); }
		public void DrawMedalShop(Graphics g) { DrawPlain(g, "メダルをゲット"); }
		public void DrawBuildWharfBlock(Graphics g) { DrawPlain(g, "区画の建築"); }
		public void DrawWharfShopSelect(Graphics g) { DrawPlain(g, "ショップ"); }
		public void DrawWharfBuildEnd(Graphics g) { DrawPlain(g, "建築完了"); }
		public void DrawWharfBlockLvLimit(Graphics g) { DrawPlain(g, "区画のレベル"); }
		public void DrawWharfShopBar(Graphics g) { DrawPlain(g, "酒場"); }
		public void DrawWharfQuest(Graphics g) { DrawPlain(g, "クエスト"); }
		public void DrawWharfShopItem(Graphics g) { DrawPlain(g, "道具屋"); }
		public void DrawWharfSmith(Graphics g) { DrawPlain(g, "鍛冶屋"); }
		public void DrawOpenQuest(Graphics g) { DrawPlain(g, "クエスト開放"); }
		public void DrawOpenLandMap(Graphics g) { DrawPlain(g, "地図開放"); }
		public void DrawGetEvent(Graphics g) { DrawPlain(g, "ゲット"); }
		public void DrawStartGame(Graphics g) { DrawPlain(g, "ゲーム開始"); }
		public void DrawCitySizeUp(Graphics g) { DrawPlain(g, "島の拡大"); }
		public void DrawRankUp(Graphics g) { DrawPlain(g, "ランクアップ"); }
		public void DrawOpenLandArea(Graphics g) { DrawPlain(g, "エリア開放"); }
		public void DrawGoodBye(Graphics g) { DrawPlain(g, "おわかれする"); }
		public void DrawSetSkill(Graphics g) { DrawPlain(g, "スキル変更"); }
		public void DrawJobChange(Graphics g) { DrawPlain(g, "転職"); }
		public void DrawUseDrugItem(Graphics g) { DrawPlain(g, "アイテムを使う"); }
		public void DrawLowCostDialog(Graphics g) { DrawPlain(g, Player.GetLowCostText(mode_)); }
		public void DrawInfo(Graphics g) { DrawPlain(g, "船の情報"); }
		public void DrawMoveCamera(Graphics g) { DrawPlain(g, "カメラ移動"); }
		public void DrawSugoroku(Graphics g) { DrawPlain(g, "すごろく"); }
		public void DrawSugorokuItem(Graphics g) { DrawPlain(g, "すごろくアイテム"); }
		public void DrawWharfShopEgg(Graphics g) { DrawPlain(g, "タマゴ屋"); }
		public void DrawEggList(Graphics g) { DrawPlain(g, "タマゴ"); }
		public void DrawLogPage(Graphics g) { DrawPlain(g, "解析ログ"); }
		public void DrawEggInItem(Graphics g) { DrawPlain(g, "タマゴにアイテム"); }
		public void DrawEggHatchingEvent(Graphics g) { DrawPlain(g, "孵化"); }
		public void DrawInstallBonus(Graphics g) { DrawPlain(g, "インストールボーナス"); }
		public void DrawMail(Graphics g) { DrawPlain(g, "メール"); }
		public void DrawTeamGetExp(Graphics g) { DrawPlain(g, "経験値"); }
		public void DrawJobMaster(Graphics g) { DrawPlain(g, "ジョブマスター"); }
		public void DrawPirateShip(Graphics g) { DrawPlain(g, "海賊船"); }
		public void DrawSurveyClear(Graphics g) { DrawPlain(g, "測量完了"); }
		public void DrawWharfSmith2(Graphics g) { DrawPlain(g, "鍛冶屋"); }
		public void DrawSofukoShop(Graphics g) { DrawPlain(g, "倉庫"); }
		public void DrawSelectCannon(Graphics g) { DrawPlain(g, "大砲"); }
		public void DrawAllSignal(Graphics g) { DrawPlain(g, "号令"); }
		public void DrawNetBattleData(Graphics g) { DrawConnect(g, LT("通信中"), loopCounter_); }
		public void DrawNetBattleEntrance(Graphics g) { DrawPlain(g, "Net対戦"); }
		// The opponent, with its friend id once it is found as a new friend.
		public void DrawNetBattleStart(Graphics g)
		{
			if (netBattleData_ != null)
			{
				// text_ is rebuilt every frame, so the friend id appears once the worker thread in
				// Run sets netBattleWinFriend_; DrawPlain shows it only when the form has no rows.
				text_ = netBattleData_.name_ + (netBattleWinFriend_ == null ? string.Empty : "<br>" + LT("フレンドID") + ":" + netBattleWinFriend_.friendId_);
			}
			DrawPlain(g, "対戦開始");
		}
		public void DrawEditQuestForce(Graphics g) { DrawPlain(g, "クエスト編成"); }
		public void DrawPictureBook(Graphics g) { DrawPlain(g, "育てたﾓﾝｽﾀｰ図鑑"); }
		public void DrawPictureBookDetail(Graphics g) { DrawPlain(g, "図鑑"); }
		public void DrawSugorokuStageSelect(Graphics g) { DrawPlain(g, "ステージ選択"); }
		public void DrawWeb(Graphics g) { DrawPlain(g, "Web"); }
		public void DrawMedalHistory(Graphics g) { DrawPlain(g, "メダル履歴"); }
		public void DrawCampaign(Graphics g) { DrawPlain(g, "キャンペーン"); }
		public void DrawCampaignFriend(Graphics g) { DrawPlain(g, "フレンドキャンペーン"); }
		public void DrawEggInItemList(Graphics g) { DrawPlain(g, "アイテム"); }
		public void DrawNetBattleBonus(Graphics g) { DrawPlain(g, "対戦ボーナス"); }
		public void DrawFreeEditForce(Graphics g) { DrawPlain(g, "編成"); }
		public void DrawNetBattleItemList(Graphics g) { DrawPlain(g, "アイテム"); }
		public void DrawFinalEvo(Graphics g) { DrawPlain(g, "最終進化"); }
		public void DrawFinalEvoExe(Graphics g) { DrawPlain(g, "進化"); }
		public void DrawFinalEvoList(Graphics g) { DrawPlain(g, "進化できる仲間"); }
		public void DrawLottery(Graphics g) { DrawPlain(g, "くじ"); }
		public void DrawGetOldCrew(Graphics g) { DrawPlain(g, "仲間を呼び戻す"); }
		public void DrawQuestBattle(Graphics g) { DrawPlain(g, "クエスト戦闘"); }
		public void DrawQuestBattleList(Graphics g) { DrawPlain(g, "クエスト戦闘"); }
		public void DrawCheerCmdLvUp(Graphics g) { DrawPlain(g, "号令レベルアップ"); }
		public void DrawCheerCmdChange(Graphics g) { DrawPlain(g, "号令変更"); }
		public void DrawBattleOption(Graphics g) { DrawPlain(g, "戦闘設定"); }
		public void DrawUpdateInfo(Graphics g) { DrawPlain(g, "更新情報"); }
		public void DrawMonsterLottery(Graphics g) { DrawPlain(g, "ﾓﾝｽﾀｰくじ"); }
		public void DrawMedalHistory2(Graphics g) { DrawPlain(g, "ﾒﾀﾞﾙ購入履歴"); }
		public void DrawRestore(Graphics g) { DrawConnect(g, LT("通信中"), loopCounter_); }
		public void DrawNewGameThread(Graphics g)
		{
			// Nothing under the question.
			if (processStep_ == 1)
			{
				DrawConnect(g, LT("通信中"), loopCounter_);
			}
		}
		public void DrawGetTapJoy(Graphics g) { DrawPlain(g, "メダルを獲得"); }
	}
}
