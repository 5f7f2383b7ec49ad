/// <summary>
/// Shared game state reached through Singleton&lt;Globals&gt;: restart flag, game data, net
/// manager.
/// </summary>
public class Globals
{
	public bool Is_NextFlagRestart { get; set; }
	public GameDataManager MGameDataManager { get; set; } = new GameDataManager();
	public GSNetManager MGSNetManager { get; set; } = new GSNetManager();
}
