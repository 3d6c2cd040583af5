/// <summary>
/// UserMailData.status: reading a mail sets it to 0, so unread is 1.
/// </summary>
public static class DataStatus
{
    public const int UnRead = 1;
}
