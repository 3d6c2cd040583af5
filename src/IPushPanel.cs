/// <summary>Marks a panel that hides the windows under it, down to the previous such panel, while it is open (UIManager).</summary>
public interface IPushPanel
{
}
