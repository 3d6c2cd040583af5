/// <summary>A window that takes data when opened through UIManager.OpenWith.</summary>
public interface IInitData<T>
{
	void InitData(T data);
}
