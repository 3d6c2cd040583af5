/// <summary>Marks a window that UIManager opens on the forward (top) UI camera.</summary>
public interface IForward
{
}
