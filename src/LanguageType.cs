/// <summary>
/// Language codes of MainGame.LanguageType. 1, 2 and 3 are Global.LANG_TYPE_CHS, _JP and _CHT;
/// callers spell a code several ways. ENGLISH is 4 as Localization.Language.English (Korea is 5
/// there); SEA has no other name and takes 6.
/// </summary>
public static class LanguageType
{
    public const int CH = Global.LANG_TYPE_CHS;
    public const int JP = Global.LANG_TYPE_JP, JAP = JP, Japan = JP;
    public const int CHT = Global.LANG_TYPE_CHT, TW = CHT;
    public const int ENGLISH = 4;
    public const int SEA = 6;
}
