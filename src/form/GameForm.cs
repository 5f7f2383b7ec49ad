using bririlin.unity.ui;
using game;
using game.map;
using java.lang;
using java.util;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		// The screen type Key() opens on a deck object: the destination select, the map select screen of _draw.
		public const int MAP_SELECT_W = 21;
		const int MAP_CHANGE_FRAME = 10;
		// The soft label of the main menu (form type 2).
		const int MENU_LABEL = 2;
		// Frames a popup shows after the last one came.
		const int POPUP_FRAME = 60;

		// 0 normal, 1 build, 2 remove, 3 map select, 4 cannot build, 5 road run, 6 replace, 7 log, 8 block remove.
		public int state_;
		public Human focus_;
		// 1 while the camera follows focus_.
		public int cameraMode_;
		public int buildNo_;
		public int buildEffectWait_;
		public int buildEffectX_;
		public int buildEffectY_;
		public int buildRoadStartX_ = -1;
		public int buildRoadStartY_ = -1;
		public int replaceX_ = -1;
		public int replaceY_ = -1;
		public int replaceLevel_ = -1;
		public int replaceModel_ = -1;
		public int mapSelectFocus_;
		public bool mapSelectOneFrameSkip_;
		public SubForm mapSelectDialog_;
		public SubForm logPage_;
		// Touch drag start and current point; null without a drag.
		public int[] dragPos_;
		public int[] dragEndPos_;
		public long lastKeyTime_;
		public long diffKeyTime_;
		int scale_ = 100;
		// The view's centre in map pixels.
		int[] cursor_;
		int mapChangeFrame_;
		// The map layer, drawn again after ResetOffscreen.
		OffScreen offscreen_;
		int popupNum_;
		int popupFrame_;

		public override bool Process()
		{
			if (0 < buildEffectWait_)
			{
				buildEffectWait_--;
			}
			// In map select ProcessMapChange runs the effect.
			if (state_ != 3 && 0 < mapChangeFrame_)
			{
				mapChangeFrame_--;
			}
			if (popupNum_ != apdat_.popup_.Size())
			{
				popupNum_ = apdat_.popup_.Size();
				popupFrame_ = POPUP_FRAME;
			}
			else if (0 < popupFrame_ && --popupFrame_ == 0)
			{
				apdat_.RemoveAllPopup();
				popupNum_ = 0;
			}
			// The labels of a form that closed above give way to this screen's.
			SetStateSoftLabel();
			// The menu soft key of the normal state opens the main menu.
			if (state_ == 0 && apdat_.IsPushSoftLabel(MENU_LABEL))
			{
				return Push(new SubForm(2));
			}
			// In a debug build '#' (unused by Key() here) opens the tester's screen.
			if (state_ == 0 && bririlin.common.cfg.Config.DEBUG && canvas_.CheckKeyPulse(2048))
			{
				return Push(SubForm.CreateDebug());
			}
			return Key();
		}

		public override void Draw(Graphics g)
		{
			g.SetOrigin(0, 0);
			g.ClearClip();
			if (offscreen_ == null)
			{
				offscreen_ = new OffScreen(surface.GameView.gameWidth_, surface.GameView.gameHeight_);
			}
			g.DrawImage(offscreen_.Image, 0, 0);
			ChipBase chip = GetCursorChip();
			if (chip != null)
			{
				int[] p = GetCurCellLocation();
				int w = MapBase.CHIP_W * scale_ / 100;
				int h = MapBase.CHIP_H * scale_ / 100;
				g.SetColor(255, 255, 255);
				g.DrawRect(p[0] - w / 2, p[1] - h / 2, w, h);
				// A storey cell names what stands on it.
				string on = chip is ShipInChip && ((ShipInChip)chip).modelID_ != 0 ? " " + ((ShipInChip)chip).GetModel().name_ : string.Empty;
				g.DrawString(GetMapName(GetStorey()) + " " + chip.GetAX() + "," + chip.GetAY() + on, 4, 4);
			}
			if (0 < mapChangeFrame_)
			{
				FillFullAlpha(g);
			}
			int[] at = apdat_.popupPos_;
			for (int i = 0; i < apdat_.popup_.Size(); i++)
			{
				int x = at[0] == -1 ? surface.GameView.gameWidth_ / 2 : at[0];
				int y = at[1] == -1 ? surface.GameView.gameHeight_ / 2 : at[1];
				g.DrawString2((string)apdat_.popup_.ElementAt(i), x, y + i * 16, Graphics.HCENTER);
			}
			if (state_ == 3 && mapSelectDialog_ != null)
			{
				mapSelectDialog_.Draw(g);
			}
			if (state_ == 7 && logPage_ != null)
			{
				logPage_.Draw(g);
			}
		}

		public void ChangeState(int state)
		{
			state_ = state;
			buildRoadStartX_ = -1;
			buildRoadStartY_ = -1;
			replaceX_ = -1;
			replaceY_ = -1;
			replaceLevel_ = -1;
			replaceModel_ = -1;
			buildEffectWait_ = 0;
			mapSelectDialog_ = null;
			logPage_ = null;
			if (state == 3)
			{
				int[] list = GetMapChangeList();
				int storey = GetStorey();
				mapSelectFocus_ = 0;
				for (int i = 0; i < list.Length; i++)
				{
					if (list[i] == storey)
					{
						mapSelectFocus_ = i;
					}
				}
				MakeMapSelectDialog();
				InitMapChangeEffect();
			}
			else if (state == 7)
			{
				logPage_ = new SubForm(SubForm.TYPE_LOG_PAGE);
				logPage_.forceDraw_ = true;
			}
			SetStateSoftLabel();
		}

		public void SetStateSoftLabel()
		{
			int left = 0;
			int right = state_ == 0 ? MENU_LABEL : 0;
			if (state_ == 3)
			{
				left = 27;
				right = 3;
			}
			else if (state_ == 7)
			{
				right = 3;
			}
			else if (state_ == 1 || state_ == 2 || state_ == 5 || state_ == 6 || state_ == 8)
			{
				right = 42;
				// No storey change while a run is started on this storey.
				Player player = apdat_.player_;
				if (buildRoadStartX_ == -1 && player.currentShip_ != null && 1 < player.currentShip_.GetShip().inMap_.Length)
				{
					left = GetStorey() == 2 ? 27 : 28;
				}
			}
			apdat_.SetSoftLabel(left, right);
		}

		public int GetScale()
		{
			return scale_;
		}

		// Percent; 100 draws cells at full size.
		public void SetScale(int scale)
		{
			scale_ = scale;
		}

		// Puts the player's cursor and the view's centre at x, y (map pixels).
		public void SetCursor(int x, int y)
		{
			apdat_.player_.SetCursor(x, y);
			cursor_ = new int[] { x, y };
		}

		// The point the cursor shows, moved by a touch drag in progress.
		public int[] GetDragPos()
		{
			int[] pos = apdat_.player_.GetCursor();
			if (dragPos_ != null && dragEndPos_ != null)
			{
				pos[0] += (dragPos_[0] - dragEndPos_[0]) * 100 / scale_;
				pos[1] += (dragPos_[1] - dragEndPos_[1]) * 100 / scale_;
			}
			return pos;
		}

		public ChipBase GetCursorChip()
		{
			MapBase map = apdat_.player_.GetCurrentMap();
			if (map == null)
			{
				return null;
			}
			int[] pos = apdat_.player_.GetCursor();
			return map.GetChipAt(pos[0], pos[1]);
		}

		// Left/right step along the cell x axis, up/down along the y axis, onto the next cell's centre.
		public bool MoveCursor()
		{
			int dx = 0;
			int dy = 0;
			if (canvas_.CheckKeyRepeat(0x10000))
			{
				dx--;
			}
			if (canvas_.CheckKeyRepeat(0x40000))
			{
				dx++;
			}
			if (canvas_.CheckKeyRepeat(0x20000))
			{
				dy--;
			}
			if (canvas_.CheckKeyRepeat(0x80000))
			{
				dy++;
			}
			MapBase map = apdat_.player_.GetCurrentMap();
			if ((dx == 0 && dy == 0) || map == null)
			{
				return false;
			}
			ChipBase chip = GetCursorChip();
			int cx = chip == null ? 0 : chip.GetAX() + dx;
			int cy = chip == null ? 0 : chip.GetAY() + dy;
			int[] c = map.GetCellCenter(cx, cy);
			if (map.GetChipAt(c[0], c[1]) == null)
			{
				return false;
			}
			SetCursor(c[0], c[1]);
			return true;
		}

		// The cursor cell's centre on the screen.
		public int[] GetCurCellLocation()
		{
			int[] pos = apdat_.player_.GetCursor();
			ChipBase chip = GetCursorChip();
			if (chip != null)
			{
				pos = chip.map_.GetCellCenter(chip.GetAX(), chip.GetAY());
			}
			int[] centre = cursor_ != null ? cursor_ : apdat_.player_.GetCursor();
			return new int[] {
				(pos[0] - centre[0]) * scale_ / 100 + surface.GameView.gameWidth_ / 2,
				(pos[1] - centre[1]) * scale_ / 100 + surface.GameView.gameHeight_ / 2 };
		}

		// The cells {x, y} of the straight run from the run's start to the cursor, along the longer axis: the
		// roads in remove mode, else the cells the model can go on.
		public Vector GetBuildRoadList()
		{
			Vector list = new Vector();
			ShipInMap map = (ShipInMap)apdat_.player_.GetCurrentMap();
			ChipBase chip = GetCursorChip();
			int ex = chip == null ? buildRoadStartX_ : chip.GetAX();
			int ey = chip == null ? buildRoadStartY_ : chip.GetAY();
			if (JMath.Abs(ex - buildRoadStartX_) < JMath.Abs(ey - buildRoadStartY_))
			{
				ex = buildRoadStartX_;
			}
			else
			{
				ey = buildRoadStartY_;
			}
			int n = JMath.Abs(ex - buildRoadStartX_) + JMath.Abs(ey - buildRoadStartY_);
			int sx = ex < buildRoadStartX_ ? -1 : 1;
			int sy = ey < buildRoadStartY_ ? -1 : 1;
			for (int i = 0; i <= n; i++)
			{
				int x = ex == buildRoadStartX_ ? ex : buildRoadStartX_ + sx * i;
				int y = ey == buildRoadStartY_ ? ey : buildRoadStartY_ + sy * i;
				ShipInChip c = map.mapchips_[y][x];
				bool ok = state_ == 2 ? c.building_ == null && c.IsDestruct() : map.CheckBuild(apdat_.shipInChipModel_[buildNo_], x, y) && c.modelID_ != buildNo_;
				if (ok)
				{
					list.AddElement(new int[] { x, y });
				}
			}
			return list;
		}

		public int GetBuildRoadPrice()
		{
			return GetBuildRoadList().Size() * apdat_.shipInChipModel_[buildNo_].buildCost_.Get();
		}

		// {x, y, w, h} in cells, spanned by the run's start and the cursor.
		public int[] GetDestructRect()
		{
			ChipBase chip = GetCursorChip();
			int ex = chip == null ? buildRoadStartX_ : chip.GetAX();
			int ey = chip == null ? buildRoadStartY_ : chip.GetAY();
			return new int[] {
				System.Math.Min(ex, buildRoadStartX_), System.Math.Min(ey, buildRoadStartY_),
				JMath.Abs(ex - buildRoadStartX_) + 1, JMath.Abs(ey - buildRoadStartY_) + 1 };
		}

		public void ResetOffscreen()
		{
			offscreen_ = null;
		}

		// After a storey change: the view goes to that storey's cursor, and the fade starts.
		public void InitMapChangeEffect()
		{
			focus_ = null;
			cameraMode_ = 0;
			int[] pos = apdat_.player_.GetCursor();
			cursor_ = new int[] { pos[0], pos[1] };
			mapChangeFrame_ = MAP_CHANGE_FRAME;
		}

		// The maps the player can change to, top down: 0 land, 1 deck, 2.. the storeys below, -1 setting sail
		// (only while moored at the base).
		public int[] GetMapChangeList()
		{
			Player player = apdat_.player_;
			int storeys = player.currentShip_ == null ? 0 : player.currentShip_.GetShip().inMap_.Length;
			bool land = player.landMap_ != null;
			bool sail = player.currentShip_ != null && player.currentShip_.state_ == 3;
			int[] list = new int[(land ? 1 : 0) + 1 + storeys + (sail ? 1 : 0)];
			int n = 0;
			if (land)
			{
				list[n++] = 0;
			}
			list[n++] = 1;
			for (int i = 0; i < storeys; i++)
			{
				list[n++] = 2 + i;
			}
			if (sail)
			{
				list[n] = -1;
			}
			return list;
		}

		// Moves the map select focus, showing the focused map; true once its fade is over.
		public bool ProcessMapChange(bool up, bool down)
		{
			int[] list = GetMapChangeList();
			int focus = mapSelectFocus_;
			if (up)
			{
				focus = (focus - 1 + list.Length) % list.Length;
			}
			if (down)
			{
				focus = (focus + 1) % list.Length;
			}
			if (focus != mapSelectFocus_)
			{
				mapSelectFocus_ = focus;
				if (0 <= list[focus])
				{
					apdat_.player_.SetShipStorey(list[focus]);
					InitMapChangeEffect();
					ResetOffscreen();
				}
				MakeMapSelectDialog();
			}
			if (0 < mapChangeFrame_)
			{
				mapChangeFrame_--;
				return false;
			}
			return true;
		}

		// Leaves map select on the focused map (setting sail keeps the map: its form is already pushed).
		public void DecideMapChangeState()
		{
			int storey = GetMapChangeList()[mapSelectFocus_];
			if (0 <= storey)
			{
				apdat_.player_.SetShipStorey(storey);
			}
			ChangeState(0);
			ResetOffscreen();
		}

		// Number key n goes straight to the n-th map of the map select list.
		public void MapChangeShortcut()
		{
			int[] list = GetMapChangeList();
			for (int i = 0; i < list.Length && i < 9; i++)
			{
				if (canvas_.CheckKeyPulse(1 << (i + 1)) && 0 <= list[i] && list[i] != GetStorey())
				{
					apdat_.player_.SetShipStorey(list[i]);
					InitMapChangeEffect();
					ResetOffscreen();
					return;
				}
			}
		}

		// The current map was changed from outside (a dialog sent the player to the land map).
		public void MapChanged()
		{
			ChangeState(0);
			InitMapChangeEffect();
			ResetOffscreen();
		}

		// A reserved ship extension can be built while the ship lies at the base wharf and the screen is in
		// normal mode; use takes the reservation.
		public bool CheckShipExtension(bool use)
		{
			Player player = apdat_.player_;
			if (player.shipExtensionReserveNum_.Get() <= 0 || player.currentShip_ == null || player.currentShip_.state_ != 3 || state_ != 0)
			{
				return false;
			}
			if (use)
			{
				player.shipExtensionReserveNum_.Add(-1);
			}
			return true;
		}

		// The storey of the current map, as Player.SetShipStorey takes it.
		int GetStorey()
		{
			int[] index = apdat_.player_.MapIndexOf(apdat_.player_.GetCurrentMap());
			if (index[0] == 1)
			{
				return 0;
			}
			if (index[0] == 0 && 0 < index[2])
			{
				return index[2] + 1;
			}
			return 1;
		}

		string GetMapName(int storey)
		{
			if (storey == -1)
			{
				return LT("出航");
			}
			if (storey == 0)
			{
				return LT("陸地");
			}
			if (storey == 1)
			{
				return LT("甲板");
			}
			// The lowest storey is the first floor.
			return LT("<0>階", apdat_.player_.currentShip_.GetShip().inMap_.Length - storey + 2);
		}

		// The list of maps, the focused one in red.
		void MakeMapSelectDialog()
		{
			int[] list = GetMapChangeList();
			string text = string.Empty;
			for (int i = 0; i < list.Length; i++)
			{
				string name = GetMapName(list[i]);
				text += (i == 0 ? string.Empty : "<br>") + (i == mapSelectFocus_ ? "<co=255,25,25>" + name + "</co>" : name);
			}
			mapSelectDialog_ = SubForm.MakeDialog(text);
			mapSelectDialog_.forceDraw_ = true;
		}
	}
}
