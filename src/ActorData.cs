/// <summary>
/// Plain settable record of a player's id, session key, icon, level and name.
/// </summary>
public class ActorData
{
	public long PlayerID { get; set; }
	public int PresentPlayerIcon { get; set; }
	public int PresentPlayerLv { get; set; }
	public string PresentPlayerName { get; set; }
	public string SessionKey { get; set; }
}
