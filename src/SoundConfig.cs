/// <summary>
/// DelayPlaySound ids; the button click is 1, an id no literal caller takes.
/// </summary>
public enum SoundConfig
{
    BtnClickSound = 1
}
