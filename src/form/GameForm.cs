namespace form
{
	public partial class GameForm : MyFormBase
	{
			public bool MoveCursor() { throw new System.NotImplementedException(); }
			public bool ProcessMapChange(bool p0, bool p1) { throw new System.NotImplementedException(); }
			public game.map.ChipBase GetCursorChip() { throw new System.NotImplementedException(); }
			public int GetBuildRoadPrice() { throw new System.NotImplementedException(); }
			public int[] GetCurCellLocation() { throw new System.NotImplementedException(); }
			public int[] GetDestructRect() { throw new System.NotImplementedException(); }
			public int[] GetDrugPos() { throw new System.NotImplementedException(); }
			public int[] GetMapChangeList() { throw new System.NotImplementedException(); }
			public java.util.Vector GetBuildRoadList() { throw new System.NotImplementedException(); }
			public void ChangeState(int p0) { throw new System.NotImplementedException(); }
			public void DecideMapChangeState() { throw new System.NotImplementedException(); }
			public void InitMapChangeEffect() { throw new System.NotImplementedException(); }
			public void MapChangeShortcut() { throw new System.NotImplementedException(); }
			public void ResetOffscreen() { throw new System.NotImplementedException(); }
			public void SetCursor(int p0, int p1) { throw new System.NotImplementedException(); }
			public void SetStateSoftLabel() { throw new System.NotImplementedException(); }
			public bool mapSelectOneFrameSkip_;
			public const int MAP_SELECT_W = 9070;
			public form.SubForm logPage_;
			public form.SubForm mapSelectDialog_;
			public game.Human focus_;
			public int buildEffectWait_;
			public int buildEffectX_;
			public int buildEffectY_;
			public int buildNo_;
			public int buildRoadStartX_;
			public int buildRoadStartY_;
			public int cameraMode_;
			public int mapSelectFocus_;
			public int replaceLevel_;
			public int replaceModel_;
			public int replaceX_;
			public int replaceY_;
			public int state_;
			public int[] drugEndPos_;
			public int[] drugPos_;
			public long diffKeyTime_;
			public long lastKeyTime_;
			public int GetScale() { throw new System.NotImplementedException(); }
			public void SetScale(int p0) { throw new System.NotImplementedException(); }
			public void MapChanged() { throw new System.NotImplementedException(); }
			public bool CheckShipExtension(bool p0) { throw new System.NotImplementedException(); }
	}
}
