/// <summary>
/// Holds the session token of the HTTP transport: req.user.load sets single (RpcUserload) and
/// every Rpc*Base constructor copies it into its request header.
/// </summary>
public class ProtoBufHttp
{
	private static ProtoBufHttp _instance;

	public string single = string.Empty;

	public static ProtoBufHttp Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ProtoBufHttp();
			}
			return _instance;
		}
	}
}
