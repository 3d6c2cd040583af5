/// <summary>Marks a window that a click on the mask closes (UIManager).</summary>
public interface IClosePop
{
}
