using UnityEngine;

/// <summary>
/// What a bag item (a chest) holds: its chest awards as a list. Opened with the item through
/// OpenWith.
/// </summary>
public class PackageDetailPop : BasePackageDetailPop, IInitData<EquipInfoData>, IModal
{
	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		list.CellRenderName = "AwardRender";
	}

	public void InitData(EquipInfoData data)
	{
		list.setData(StaticData.Instance.getChestListAwards(data.id), true);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
	}
}
