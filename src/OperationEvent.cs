/// <summary>
/// Event names of the request layer: RpcBase sends OPERATION_DATA_READY when a reply is handled.
/// </summary>
public static class OperationEvent
{
	public const string OPERATION_DATA_READY = "operationDataReady";
}
