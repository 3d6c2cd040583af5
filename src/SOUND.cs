/// <summary>
/// DelayPlaySound ids; composing plays 11, as EquipSynthesisPopup does.
/// </summary>
public static class SOUND
{
    public const int UI_COMPOSE = 11;
}
