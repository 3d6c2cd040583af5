using UnityEngine;

/// <summary>
/// One stack of the player's store in PackageUI's list (a UserStoreData): the item's icon ("icon")
/// and count ("numTxt"), with "newSpt" on items not yet looked at.
/// </summary>
public class PackageRender : UIZoomButton
{
	public UserStoreData UserStorData;
	private UIItemIcon icon;
	private UILabel numTxt;
	private Transform newSpt;

	protected override void Initialite()
	{
		base.Initialite();
		Transform t = transform;
		icon = ObjectUtil.Find<UIItemIcon>("icon", t);
		numTxt = ObjectUtil.Find<UILabel>("numTxt", t);
		newSpt = ObjectUtil.Find<Transform>("newSpt", t);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		UserStorData = data as UserStoreData;
		if (UserStorData == null)
			return;
		icon.SetIcon(UserStorData);
		numTxt.text = UserStorData.num.ToString();
		newSpt.gameObject.SetActive(UserStorData.isNew);
	}
}
