/// <summary>
/// Owns an ActorData, created together with the manager, for the player's data.
/// </summary>
public class GameDataManager
{
	public ActorData MActorData { get; set; } = new ActorData();
}
