/// <summary>
/// An event sent through an EventDispatcher; Type is the name listeners subscribe to.
/// </summary>
public class BaseEvent
{
	public BaseEvent(string type)
	{
		Type = type;
	}

	public string Type { get; private set; }
}
