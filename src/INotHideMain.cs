/// <summary>Marks a window that does not count as covering the main view (UIManager.mainbgHandler).</summary>
public interface INotHideMain
{
}
