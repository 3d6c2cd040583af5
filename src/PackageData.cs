/// <summary>
/// Holds PackageType, item types passed to Profile.GetOwnNum; equipment is a store item.
/// </summary>
public class PackageData
{
    public static class PackageType
    {
        public const int EQUIPMENT = (int)ItemType.Item;
    }
}
