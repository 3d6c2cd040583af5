/// <summary>
/// DelayPlaySound ids; placing a rune plays 15, the sound for wearing equipment.
/// </summary>
public enum SoundURl
{
    RUNE_POSITION = 15
}
