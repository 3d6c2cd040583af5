/// <summary>
/// A call with no arguments and no result (UIManager.Lock's callback).
/// </summary>
public delegate void Callback();
