/// <summary>
/// UIZoomButton.Soundtype, a DelayPlaySound id; 0 plays nothing.
/// </summary>
public enum playsound
{
    none = 0
}
