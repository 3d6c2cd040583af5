/// <summary>
/// ids
/// </summary>
public class IdsData : IdsDataBase
{
    public IdsData()
    {
    }

    public ServerListData getServerData()
    {
        // First server list entry with this serverId; with no match, indexing the empty result
        // throws.
        return Profile.Instance.serverList.FindAll(delegate(ServerListData t) {
            return t.id == this.serverId;
        })[0];
    }
    
}
