/// <summary>Something shown as an item icon (items, equipment, skills, goods, runes, store entries).</summary>
public interface IPackageData
{
	string GetName();
	string GetIcon();
	int GetQuality();
	int GetID();
	int GetSubType();
	int GetItemType();
	int GetNumber();
}
