/// <summary>
/// ChatClient channel ids; 2 is the union channel that dataCache adds.
/// </summary>
public enum ChatType
{
    ChatRoom = 2
}
