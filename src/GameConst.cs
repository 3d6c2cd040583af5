/// <summary>
/// Holds LANGUAGE_TYPE, another name for the LanguageType codes.
/// </summary>
public class GameConst
{
    public static class LANGUAGE_TYPE
    {
        public const int ENGLISH = LanguageType.ENGLISH;
    }
}
