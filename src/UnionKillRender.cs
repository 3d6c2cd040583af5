/*
 * Draws one union boss row with the first challenge NPC's icon. When the profile holds a kill
 * record for that boss, the row shows the killing union's name, id, quality frame, icon, kill date
 * and time taken. Without a record, the kill block is hidden and both placeholder labels show a
 * localized empty text. A static toggle alternates the background from row to row.
 */
using UnityEngine;

public class UnionKillRender : UITemplate {

	
    private UILabel nameTxt;
	
	private UISprite autobg = null;

    private UILabel timeTxt;

    private UILabel idTxt;
	
	private UILabel costTxt;
	
	private UILabel stateTxt;
	
	private UISprite heroImg;
	
	private UISprite classImg;
	
	private UITexture unionIcon;

	private Transform killSpt;

	private UILabel nullTxt1;
	
	private UILabel nullTxt2;
	
	/// <summary>
	/// This flag is shared by all rows and flipped once per data change, so the background shows on
	/// every other row drawn. The result follows draw order, not row index.
	/// </summary>
	private static bool bgFlag = false;

    protected override void Initialite() {
		base.Initialite();
		Transform tran = this.transform;
		autobg = ObjectUtil.Find<UISprite>("autobg", tran).GetComponent<UISprite>();
		nullTxt1 = ObjectUtil.Find<UILabel>("nullTxt1", tran).GetComponent<UILabel>();

		heroImg = ObjectUtil.Find<UISprite>("Sprite/heroImg", tran).GetComponent<UISprite>();
		killSpt = ObjectUtil.Find<Transform>("killSpt", tran).GetComponent<Transform>();
		classImg = ObjectUtil.Find<UISprite>("killSpt/Sprite/classImg", tran).GetComponent<UISprite>();
		unionIcon = ObjectUtil.Find<UITexture>("killSpt/Sprite/unionIcon", tran).GetComponent<UITexture>();
		timeTxt = ObjectUtil.Find<UILabel>("killSpt/timeTxt", tran).GetComponent<UILabel>();
		nameTxt = ObjectUtil.Find<UILabel>("killSpt/nameTxt", tran).GetComponent<UILabel>();
		costTxt = ObjectUtil.Find<UILabel>("killSpt/costTxt", tran).GetComponent<UILabel>();
		idTxt = ObjectUtil.Find<UILabel>("killSpt/idTxt", tran).GetComponent<UILabel>();
		stateTxt = ObjectUtil.Find<UILabel>("stateTxt", tran).GetComponent<UILabel>();
		nullTxt2 = ObjectUtil.Find<UILabel>("nullTxt2", tran).GetComponent<UILabel>();
    }
	
	protected override void OnDataChange(object pro) {
		base.OnDataChange(data);
		if(data == null){
			return;
		}
		ChallengeInfoData info = data as ChallengeInfoData;
		// Only the first NPC of the challenge supplies the portrait.
		ChallengeNpcInfoData challengeNPC = info.GetChallengeNPCs()[0];
		heroImg.spriteName = challengeNPC.icon;
		UnionBossRecordData recordData = Profile.Instance.userUnion.getUnionWarById(info.id);
		if(recordData != null) {
			killSpt.gameObject.SetActive(true);
			stateTxt.text = Localization.Get("unionkillstate1");
			timeTxt.text = string.Format(Localization.Get("unionkilltime"),TimeUtil.IntToDataTime(recordData.createTime).ToString("yyyy-MM-dd"));
			// The time taken is the gap deathTime minus createTime, formatted by
			// TimeUtil.FormatTime in mode 1.
			costTxt.text = string.Format(Localization.Get("unionkillcost"),TimeUtil.FormatTime(recordData.deathTime - recordData.createTime,1));
			// The chained assignment sets both placeholder labels to the same text.
			string txt = nullTxt1.text = string.Empty;
			nullTxt2.text = txt;
			nameTxt.text = recordData.unionName;
			idTxt.text = string.Format(Localization.Get("unionkillidtxt"),recordData.unionId);
			// The frame sprite name is "fangpinzhi" followed by the value UnionData.getUnionBox
			// returns for the union's level.
			classImg.spriteName = "fangpinzhi"+UnionData.getUnionBox(recordData.unionLevel);
			unionIcon.mainTexture = Util.GetIconTexture(recordData.unionIcon);
		} else {
			killSpt.gameObject.SetActive(false);
			stateTxt.text = Localization.Get("unionkillstate2");
			string txt = nullTxt1.text = Localization.Get("nulltxt");
			nullTxt2.text = txt;
		}
		
		bgFlag = !bgFlag;
		autobg.gameObject.SetActive(bgFlag);
	}
	
}
