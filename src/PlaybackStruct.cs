/// <summary>
/// Holds a hero id, a group, and fight and buff counts.
/// </summary>
public class PlaybackStruct
{
	public int heroid;
	public int group;
	public int fightCount;
	public int buffCount;
}
