/// <summary>
/// One stage that drops a material with no recipe, in EquipSynthesisPopup's source list. The list is
/// filled by HeroSoulPopup.handlerSourceUI with challenge ids as strings, the rows HeroSoulPopup
/// shows, so the row is ExclusiveFromRender's: stage name, chapter and fights left, and a tap on
/// the stage icon goes to it.
/// </summary>
public class HeroSoulRender : ExclusiveFromRender
{
}
