/// <summary>
/// DelayPlaySound ids; a hero level-up plays 13, the level-up sound CorpLevelupPopup plays.
/// </summary>
public enum SoundByName
{
    upgrade = 13
}
