/// <summary>
/// Store item subtypes; a soul (hero fragment) is Global.ITEMTYPE_SOUL.
/// </summary>
public enum EPotionType
{
    SOUL = Global.ITEMTYPE_SOUL
}
