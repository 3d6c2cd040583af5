/*
 * Applies a finished rune smelt locally: one of each of the three consumed items is removed, the
 * rune named in the server reply is added, and achievement 8 advances by that rune's quality. When
 * RuneSmeltUI is open it also charges gold, clears its three slots and redraws; RuneUI is
 * refreshed if present.
 */
using UnityEngine;

public class RpcRunesmelt : RpcRunesmeltBase
{
    int id1;
    int id2;
    int id3;
    public RpcRunesmelt(int id1,int id2,int id3) : base(id1,id2,id3)
    {
		this.id1 = id1;
		this.id2 = id2;
		this.id3 = id3;
	}

	public override void resultHandler()
    {
        base.resultHandler();
		Profile.Instance.addStoreItem(this.id1, -1);
		Profile.Instance.addStoreItem(this.id2, -1);
		Profile.Instance.addStoreItem(this.id3, -1);
		Profile.Instance.addStoreItem(this.getInfoData.rune, 1);
		EquipInfoData item = StaticData.Instance.equipDictionary[this.getInfoData.rune];
		Profile.Instance.updateAchieveNum(8, item.quality);
        if (RuneSmeltUI.Instance)
        {
            // Gold is charged from runeData1's compose price, so this must run before the three
            // slots are set to null below. With RuneSmeltUI closed, no gold is deducted here.
            Profile.Instance.user.AddGold(-RuneSmeltUI.Instance.runeData1.GetComposePrice());

            UserStoreData gotItem = new UserStoreData();
            gotItem.id = getInfoData.rune;
            gotItem.num = 1;
            RuneSmeltUI.Instance.refresh(gotItem);
            RuneSmeltUI.Instance.runeData1 = RuneSmeltUI.Instance.runeData2 = RuneSmeltUI.Instance.runeData3 = null;
            RuneSmeltUI.Instance.levelList.gameObject.SetActive(false);
            RuneSmeltUI.Instance.runeDetailBox.gameObject.SetActive(true);
            RuneSmeltUI.Instance.generList(RuneSmeltUI.Instance.currentLevelListIndex);
            RuneSmeltUI.Instance.checkSmeltParticle();
            UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("runeTip10"), item.name));
        }
		if (RuneUI.Instance)
		{
			RuneUI.Instance.refresh();
		}
	}
}
