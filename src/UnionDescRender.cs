/*
 * Renders one union-level row: the level as "Lv." plus the guild id, and up to three award slots
 * filled from the chest awards of that level's reward.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionDescRender : UITemplate {

    public AwardRender item0;

    public UILabel LvTxt;

    public AwardRender item1;

    public AwardRender item2;
    
    private List<AwardRender> awalist;

    protected override void Initialite() {
		base.Initialite();
		Transform tran = this.transform;
		LvTxt = ObjectUtil.Find<UILabel>("LvTxt", tran).GetComponent<UILabel>();
	    item0 = ObjectUtil.Find<AwardRender>("item0", tran).GetComponent<AwardRender>();
		item1 = ObjectUtil.Find<AwardRender>("item1", tran).GetComponent<AwardRender>();
		item2 = ObjectUtil.Find<AwardRender>("item2", tran).GetComponent<AwardRender>();
	    // The order of this list decides the slots: award i is shown in the i-th slot.
	    awalist = new List<AwardRender>(){item0,item1,item2};
    }
	
	protected override void OnDataChange(object data) {
		base.OnDataChange(data);	
		GuildInfoData pro = data as GuildInfoData;
		// Data that is not a GuildInfoData leaves the row showing whatever it showed before.
		if(pro == null){
			return;
		}

		LvTxt.text = "Lv." + pro.id;
		List<ItemData> awa = StaticData.Instance.getChestListAwards(pro.reward);
		
		// Awards beyond the third are not shown, and slots without an award are hidden. For
		// example, two awards fill item0 and item1 and hide item2.
		for (int i = 0; i < awalist.Count; i++) {
			AwardRender item = awalist[i];
			if(i < awa.Count)
			{
				item.gameObject.SetActive(true);
				item.data = awa[i];			
			}else{
				item.gameObject.SetActive(false);
			}	
		}
		
	}

    protected override void OnCellDestroyed() {
		LvTxt = null;
		item0 = null;
		item1 = null;
		item2 = null;
		base.OnCellDestroyed();
    }
}
