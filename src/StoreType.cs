/// <summary>
/// Item type under which Profile.GetOwnNum counts store items (ItemType.Item).
/// </summary>
public enum StoreType
{
    STORETYPE_EQUIP = (int)ItemType.Item
}
