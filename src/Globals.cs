public class Globals
{
	public bool Is_NextFlagRestart { get; set; }
	public GameDataManager MGameDataManager { get; set; }
	public GSNetManager MGSNetManager { get; set; }
}
