/// <summary>Marks a window that UIManager shows over a mask layer.</summary>
public interface IModal
{
}
