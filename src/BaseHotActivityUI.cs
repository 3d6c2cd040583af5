/*
 * Binds the controls of a hot-activity window to public fields. Initialite loads the prefab named
 * by assetId, or a default path when assetId is null. It then finds each transform, panel, grid,
 * label, icon, slider and button by its hierarchy path under this transform, and routes every
 * found button's clicks to the shared ButtonClickHandler. The base Initialite runs only after all
 * of that. The fields are grouped by prefab container: the header, boxTitle, and styleBox1 through
 * styleBox12. OnCellDestroyed sets the path-bound fields back to null and then runs the base
 * teardown.
 */
using System.Collections.Generic;
using UnityEngine;
//------------------------------------------------------------------------------
/// <summary>
/// BaseHotActivityUI
/// </summary>
public class BaseHotActivityUI : UIBase 
{
	
	#region Source Variables

	/// <summary>
	/// Root container, found by the bare name "content"; every other lookup path in Initialite
	/// starts with "content/", so renaming that node breaks all of them.
	/// </summary>
	public UnityEngine.Transform content;

	/// <summary>
	/// Found at content/Bg/titleTxt, inside the background node rather than directly under content.
	/// </summary>
	public UILabel titleTxt;

	/// <summary>
	/// Close button directly under content; its prefab node is named CloseBtn with a capital C,
	/// unlike the field.
	/// </summary>
	public UIZoomButton closeBtn;

	/// <summary>
	/// Listener on closeBtn's GameObject; it stays null when closeBtn is not found, because the
	/// wiring block is skipped.
	/// </summary>
	public UIEventListener closeBtnListener;

	/// <summary>
	/// UIPanel at content/List; grid below is its child node content/List/grid.
	/// </summary>
	public UIPanel list;

	public UIGrid grid;

	/// <summary>
	/// boxTitle header: title1 and activityName sit directly in boxTitle, while activityTime and
	/// activityDesc sit one level deeper under txtBox.
	/// </summary>
	public UILabel title1;

	public UILabel activityName;

	public UILabel activityTime;

	public UILabel activityDesc;

	/// <summary>
	/// From title4 through beginGameListener, the fields belong to styleBox1; here the award1 to
	/// award5 field names match their node names exactly.
	/// </summary>
	public UILabel title4;

	public UIItemIcon award1;

	public UIItemIcon award2;

	public UIItemIcon award3;

	public UIItemIcon award4;

	public UIItemIcon award5;

	public UIZoomButton beginGame;

	public UIEventListener beginGameListener;

	/// <summary>
	/// styleBox2 fields. From here on, many field names add digits that the node names lack:
	/// award11 is node styleBox2/award1 and title41 is node styleBox2/title4. Search by path, not
	/// by field name, when renaming nodes.
	/// </summary>
	public UILabel title5;

	public UIItemIcon award11;

	public UIItemIcon award21;

	public UIItemIcon award31;

	/// <summary>
	/// Claim button of styleBox2; it shares ButtonClickHandler with the other buttons.
	/// </summary>
	public UIZoomButton receiveBN;

	public UIEventListener receiveBNListener;

	public UILabel title41;

	/// <summary>
	/// percent, rechargeBN and warning all live directly in styleBox2.
	/// </summary>
	public UILabel percent;

	public UIZoomButton rechargeBN;

	public UIEventListener rechargeBNListener;

	public UILabel warning;

	/// <summary>
	/// Declared next to the styleBox2 fields, but this is the rechargeBN node of
	/// styleBox3/scrollPanel; the trailing 1 only keeps it apart from the styleBox2 rechargeBN
	/// field.
	/// </summary>
	public UIZoomButton rechargeBN1;

	public UIEventListener rechargeBN1Listener;

	/// <summary>
	/// Slider at styleBox3/scrollPanel/progress; title6, activityDesc1 and activityTime1 come from
	/// the same scrollPanel.
	/// </summary>
	public UISlider progress;

	public UILabel title6;

	public UILabel activityDesc1;

	public UILabel activityTime1;

	/// <summary>
	/// Fifteen styleBox3 icons, three per awardBox1 to awardBox5. The field suffix is the box
	/// number plus one: award12, award22 and award32 are award1 to award3 of awardBox1, and
	/// award16, award26 and award36 are those of awardBox5.
	/// </summary>
	public UIItemIcon award12;

	public UIItemIcon award22;

	public UIItemIcon award32;

	public UIItemIcon award13;

	public UIItemIcon award23;

	public UIItemIcon award33;

	public UIItemIcon award14;

	public UIItemIcon award24;

	public UIItemIcon award34;

	public UIItemIcon award15;

	public UIItemIcon award25;

	public UIItemIcon award35;

	public UIItemIcon award16;

	public UIItemIcon award26;

	public UIItemIcon award36;

	/// <summary>
	/// Node styleBox6/title4; the 2 separates it from title4 (styleBox1) and title41 (styleBox2),
	/// which point at same-named nodes in other boxes.
	/// </summary>
	public UILabel title42;

	public UIZoomButton gotoMail;

	public UIEventListener gotoMailListener;

	public UIItemIcon itemIcon;

	/// <summary>
	/// styleBox7 controls: the getCDKeyBN and exchangeBN buttons, inputTxt under InputItem, and
	/// cDKTitle from the node CDKTitle.
	/// </summary>
	public UIZoomButton getCDKeyBN;

	public UIEventListener getCDKeyBNListener;

	public UIZoomButton exchangeBN;

	public UIEventListener exchangeBNListener;

	/// <summary>
	/// Looked up as a UILabel under InputItem, so it binds a text label rather than an input
	/// component.
	/// </summary>
	public UILabel inputTxt;

	public UILabel cDKTitle;

	/// <summary>
	/// styleBox8 controls: title7, the buttons goodsBuyBn and goodsBuyBn2, the diamond label, five
	/// icons under awardBox, and itemIcon1.
	/// </summary>
	public UILabel title7;

	public UIZoomButton goodsBuyBn;

	public UIEventListener goodsBuyBnListener;

	public UILabel diamond;

	public UIZoomButton goodsBuyBn2;

	public UIEventListener goodsBuyBn2Listener;

	public UIItemIcon award17;

	public UIItemIcon award27;

	public UIItemIcon award37;

	/// <summary>
	/// award41 and award51 are award4 and award5 of styleBox8/awardBox, completing the run that
	/// starts with award17, award27 and award37. The 4 and 5 here are icon positions, unrelated to
	/// title41.
	/// </summary>
	public UIItemIcon award41;

	public UIItemIcon award51;

	/// <summary>
	/// Node styleBox8/ItemIcon; the 1 separates it from the styleBox6 itemIcon.
	/// </summary>
	public UIItemIcon itemIcon1;

	/// <summary>
	/// styleBox10: activityDesc2, activityTime2, starTotal and title8 in its scrollPanel, then
	/// eight awardBoxes that each hold three icons, a starNum label and a title9 label.
	/// </summary>
	public UILabel activityDesc2;

	public UILabel activityTime2;

	public UILabel starTotal;

	public UILabel title8;

	/// <summary>
	/// Icon suffixes for styleBox10 are the box number plus seven. award18, award28 and award38 are
	/// awardBox1; award110 is award1 of awardBox3; award315 is award3 of awardBox8.
	/// </summary>
	public UIItemIcon award18;

	public UIItemIcon award28;

	public UIItemIcon award38;

	/// <summary>
	/// Label suffixes are the box number minus one, with none for box 1: starNum and title9 are
	/// awardBox1, starNum1 and title91 are awardBox2, up to starNum7 and title97 for awardBox8.
	/// </summary>
	public UILabel starNum;

	public UILabel title9;

	public UIItemIcon award19;

	public UIItemIcon award29;

	public UIItemIcon award39;

	public UILabel starNum1;

	public UILabel title91;

	public UIItemIcon award110;

	public UIItemIcon award210;

	public UIItemIcon award310;

	public UILabel starNum2;

	public UILabel title92;

	public UIItemIcon award111;

	public UIItemIcon award211;

	public UIItemIcon award311;

	public UILabel starNum3;

	public UILabel title93;

	public UIItemIcon award112;

	public UIItemIcon award212;

	public UIItemIcon award312;

	public UILabel starNum4;

	public UILabel title94;

	public UIItemIcon award113;

	public UIItemIcon award213;

	public UIItemIcon award313;

	public UILabel starNum5;

	public UILabel title95;

	public UIItemIcon award114;

	public UIItemIcon award214;

	public UIItemIcon award314;

	public UILabel starNum6;

	public UILabel title96;

	public UIItemIcon award115;

	public UIItemIcon award215;

	public UIItemIcon award315;

	public UILabel starNum7;

	public UILabel title97;

	/// <summary>
	/// styleBox11: activityDesc3 and activityTime3, then eight awardBoxes that each hold three
	/// icons and a rewardTip label.
	/// </summary>
	public UILabel activityDesc3;

	public UILabel activityTime3;

	/// <summary>
	/// Icon suffixes for styleBox11 are the box number plus fifteen. award116 is award1 of
	/// awardBox1, and award323 is award3 of awardBox8. rewardTip is box 1, and rewardTip1 to
	/// rewardTip7 are boxes 2 to 8.
	/// </summary>
	public UIItemIcon award116;

	public UIItemIcon award216;

	public UIItemIcon award316;

	public UILabel rewardTip;

	public UIItemIcon award117;

	public UIItemIcon award217;

	public UIItemIcon award317;

	public UILabel rewardTip1;

	public UIItemIcon award118;

	public UIItemIcon award218;

	public UIItemIcon award318;

	public UILabel rewardTip2;

	public UIItemIcon award119;

	public UIItemIcon award219;

	public UIItemIcon award319;

	public UILabel rewardTip3;

	public UIItemIcon award120;

	public UIItemIcon award220;

	public UIItemIcon award320;

	public UILabel rewardTip4;

	public UIItemIcon award121;

	public UIItemIcon award221;

	public UIItemIcon award321;

	public UILabel rewardTip5;

	public UIItemIcon award122;

	public UIItemIcon award222;

	public UIItemIcon award322;

	public UILabel rewardTip6;

	public UIItemIcon award123;

	public UIItemIcon award223;

	public UIItemIcon award323;

	public UILabel rewardTip7;

	/// <summary>
	/// Node styleBox12/gotoMail; the 1 separates it from the styleBox6 gotoMail button.
	/// </summary>
	public UIZoomButton gotoMail1;

	public UIEventListener gotoMail1Listener;

	#endregion
	
	/// <summary>
	/// Resolves the prefab, binds every field by path, wires each found button, and only then
	/// passes buttonType and tips unchanged to the base Initialite.
	/// </summary>
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)             
    {
    	
    	#region Source Statement

    	// Read once and reused as the root for the prefab load and for each lookup below.
    	UnityEngine.Transform cacheTransform = this.transform;

    	// Load prefab from assetId

    	LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/HotActivityUI", cacheTransform, true);



    	// The lookups come after the prefab load so they can reach the loaded hierarchy. A
    	// non-null assetId replaces the default UI/UIPrefabs/HotActivityUI path.
    	content = ObjectUtil.Find<UnityEngine.Transform>("content", cacheTransform);

    	titleTxt = ObjectUtil.Find<UILabel>("content/Bg/titleTxt", cacheTransform);

    	closeBtn = ObjectUtil.Find<UIZoomButton>("content/CloseBtn", cacheTransform);
    	// Guarded wiring: if the lookup yields null, no listener is fetched and the listener field
    	// keeps its old value, which is null on a fresh instance. The same pattern repeats for
    	// every button below.
    	if(closeBtn != null)
    	{
    		// UIEventListener.Get returns the listener on the button's GameObject, adding one if
    		// none is there.
    		closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
			// Plain assignment replaces any onClick delegate already on that listener. All buttons
			// share ButtonClickHandler, which receives the clicked GameObject and can tell the
			// buttons apart by it.
			closeBtnListener.onClick = ButtonClickHandler;
    	}

    	list = ObjectUtil.Find<UIPanel>("content/List", cacheTransform);

    	grid = ObjectUtil.Find<UIGrid>("content/List/grid", cacheTransform);

    	// boxTitle header labels; activityTime and activityDesc are one level deeper, under
    	// txtBox.
    	title1 = ObjectUtil.Find<UILabel>("content/boxTitle/title1", cacheTransform);

    	activityName = ObjectUtil.Find<UILabel>("content/boxTitle/activityName", cacheTransform);

    	activityTime = ObjectUtil.Find<UILabel>("content/boxTitle/txtBox/activityTime", cacheTransform);

    	activityDesc = ObjectUtil.Find<UILabel>("content/boxTitle/txtBox/activityDesc", cacheTransform);

    	title4 = ObjectUtil.Find<UILabel>("content/styleBox1/title4", cacheTransform);

    	// styleBox1 icons; field and node names match here, award1 to award5.
    	award1 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award1", cacheTransform);

    	award2 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award2", cacheTransform);

    	award3 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award3", cacheTransform);

    	award4 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award4", cacheTransform);

    	award5 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award5", cacheTransform);

    	beginGame = ObjectUtil.Find<UIZoomButton>("content/styleBox1/beginGame", cacheTransform);
    	if(beginGame != null)
    	{
    		beginGameListener = UIEventListener.Get(beginGame.gameObject);
			beginGameListener.onClick = ButtonClickHandler;
    	}

    	title5 = ObjectUtil.Find<UILabel>("content/styleBox2/title5", cacheTransform);

    	// Suffix 1 keeps these apart from the styleBox1 fields; the node path still ends in
    	// award1, award2, award3.
    	award11 = ObjectUtil.Find<UIItemIcon>("content/styleBox2/award1", cacheTransform);

    	award21 = ObjectUtil.Find<UIItemIcon>("content/styleBox2/award2", cacheTransform);

    	award31 = ObjectUtil.Find<UIItemIcon>("content/styleBox2/award3", cacheTransform);

    	receiveBN = ObjectUtil.Find<UIZoomButton>("content/styleBox2/receiveBN", cacheTransform);
    	if(receiveBN != null)
    	{
    		receiveBNListener = UIEventListener.Get(receiveBN.gameObject);
			receiveBNListener.onClick = ButtonClickHandler;
    	}

    	// title41 binds node styleBox2/title4, not a node named title41.
    	title41 = ObjectUtil.Find<UILabel>("content/styleBox2/title4", cacheTransform);

    	percent = ObjectUtil.Find<UILabel>("content/styleBox2/percent", cacheTransform);

    	rechargeBN = ObjectUtil.Find<UIZoomButton>("content/styleBox2/rechargeBN", cacheTransform);
    	if(rechargeBN != null)
    	{
    		rechargeBNListener = UIEventListener.Get(rechargeBN.gameObject);
			rechargeBNListener.onClick = ButtonClickHandler;
    	}

    	warning = ObjectUtil.Find<UILabel>("content/styleBox2/warning", cacheTransform);

    	// Path inside styleBox3/scrollPanel, although the node name rechargeBN matches the
    	// styleBox2 button looked up above.
    	rechargeBN1 = ObjectUtil.Find<UIZoomButton>("content/styleBox3/scrollPanel/rechargeBN", cacheTransform);
    	if(rechargeBN1 != null)
    	{
    		rechargeBN1Listener = UIEventListener.Get(rechargeBN1.gameObject);
			rechargeBN1Listener.onClick = ButtonClickHandler;
    	}

    	progress = ObjectUtil.Find<UISlider>("content/styleBox3/scrollPanel/progress", cacheTransform);

    	title6 = ObjectUtil.Find<UILabel>("content/styleBox3/scrollPanel/title6", cacheTransform);

    	activityDesc1 = ObjectUtil.Find<UILabel>("content/styleBox3/scrollPanel/activityDesc", cacheTransform);

    	activityTime1 = ObjectUtil.Find<UILabel>("content/styleBox3/scrollPanel/activityTime", cacheTransform);

    	// Example trace: award13 resolves to styleBox3/scrollPanel/awardBox2/award1, because its
    	// suffix 3 is box 2 plus one.
    	award12 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox1/award1", cacheTransform);

    	award22 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox1/award2", cacheTransform);

    	award32 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox1/award3", cacheTransform);

    	award13 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox2/award1", cacheTransform);

    	award23 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox2/award2", cacheTransform);

    	award33 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox2/award3", cacheTransform);

    	award14 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox3/award1", cacheTransform);

    	award24 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox3/award2", cacheTransform);

    	award34 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox3/award3", cacheTransform);

    	award15 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox4/award1", cacheTransform);

    	award25 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox4/award2", cacheTransform);

    	award35 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox4/award3", cacheTransform);

    	award16 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox5/award1", cacheTransform);

    	award26 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox5/award2", cacheTransform);

    	award36 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox5/award3", cacheTransform);

    	// styleBox6 section; title42 reads node title4 of this box.
    	title42 = ObjectUtil.Find<UILabel>("content/styleBox6/title4", cacheTransform);

    	gotoMail = ObjectUtil.Find<UIZoomButton>("content/styleBox6/gotoMail", cacheTransform);
    	if(gotoMail != null)
    	{
    		gotoMailListener = UIEventListener.Get(gotoMail.gameObject);
			gotoMailListener.onClick = ButtonClickHandler;
    	}

    	itemIcon = ObjectUtil.Find<UIItemIcon>("content/styleBox6/ItemIcon", cacheTransform);

    	getCDKeyBN = ObjectUtil.Find<UIZoomButton>("content/styleBox7/getCDKeyBN", cacheTransform);
    	if(getCDKeyBN != null)
    	{
    		getCDKeyBNListener = UIEventListener.Get(getCDKeyBN.gameObject);
			getCDKeyBNListener.onClick = ButtonClickHandler;
    	}

    	exchangeBN = ObjectUtil.Find<UIZoomButton>("content/styleBox7/exchangeBN", cacheTransform);
    	if(exchangeBN != null)
    	{
    		exchangeBNListener = UIEventListener.Get(exchangeBN.gameObject);
			exchangeBNListener.onClick = ButtonClickHandler;
    	}

    	// inputTxt is a label inside the InputItem node; cDKTitle reads node CDKTitle.
    	inputTxt = ObjectUtil.Find<UILabel>("content/styleBox7/InputItem/inputTxt", cacheTransform);

    	cDKTitle = ObjectUtil.Find<UILabel>("content/styleBox7/CDKTitle", cacheTransform);

    	title7 = ObjectUtil.Find<UILabel>("content/styleBox8/title7", cacheTransform);

    	goodsBuyBn = ObjectUtil.Find<UIZoomButton>("content/styleBox8/goodsBuyBn", cacheTransform);
    	if(goodsBuyBn != null)
    	{
    		goodsBuyBnListener = UIEventListener.Get(goodsBuyBn.gameObject);
			goodsBuyBnListener.onClick = ButtonClickHandler;
    	}

    	diamond = ObjectUtil.Find<UILabel>("content/styleBox8/diamond", cacheTransform);

    	goodsBuyBn2 = ObjectUtil.Find<UIZoomButton>("content/styleBox8/goodsBuyBn2", cacheTransform);
    	if(goodsBuyBn2 != null)
    	{
    		goodsBuyBn2Listener = UIEventListener.Get(goodsBuyBn2.gameObject);
			goodsBuyBn2Listener.onClick = ButtonClickHandler;
    	}

    	// styleBox8 icons use a single awardBox with positions award1 to award5.
    	award17 = ObjectUtil.Find<UIItemIcon>("content/styleBox8/awardBox/award1", cacheTransform);

    	award27 = ObjectUtil.Find<UIItemIcon>("content/styleBox8/awardBox/award2", cacheTransform);

    	award37 = ObjectUtil.Find<UIItemIcon>("content/styleBox8/awardBox/award3", cacheTransform);

    	award41 = ObjectUtil.Find<UIItemIcon>("content/styleBox8/awardBox/award4", cacheTransform);

    	award51 = ObjectUtil.Find<UIItemIcon>("content/styleBox8/awardBox/award5", cacheTransform);

    	itemIcon1 = ObjectUtil.Find<UIItemIcon>("content/styleBox8/ItemIcon", cacheTransform);

    	activityDesc2 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/activityDesc", cacheTransform);

    	activityTime2 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/activityTime", cacheTransform);

    	starTotal = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/starTotal", cacheTransform);

    	title8 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/title8", cacheTransform);

    	// Example trace: award29 resolves to styleBox10/scrollPanel/awardBox2/award2, because its
    	// suffix 9 is box 2 plus seven.
    	award18 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox1/award1", cacheTransform);

    	award28 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox1/award2", cacheTransform);

    	award38 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox1/award3", cacheTransform);

    	// Each styleBox10 awardBox has its own starNum and title9 node; the field suffixes
    	// distinguish only which box they came from.
    	starNum = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox1/starNum", cacheTransform);

    	title9 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox1/title9", cacheTransform);

    	award19 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox2/award1", cacheTransform);

    	award29 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox2/award2", cacheTransform);

    	award39 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox2/award3", cacheTransform);

    	starNum1 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox2/starNum", cacheTransform);

    	title91 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox2/title9", cacheTransform);

    	award110 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox3/award1", cacheTransform);

    	award210 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox3/award2", cacheTransform);

    	award310 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox3/award3", cacheTransform);

    	starNum2 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox3/starNum", cacheTransform);

    	title92 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox3/title9", cacheTransform);

    	award111 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox4/award1", cacheTransform);

    	award211 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox4/award2", cacheTransform);

    	award311 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox4/award3", cacheTransform);

    	starNum3 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox4/starNum", cacheTransform);

    	title93 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox4/title9", cacheTransform);

    	award112 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox5/award1", cacheTransform);

    	award212 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox5/award2", cacheTransform);

    	award312 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox5/award3", cacheTransform);

    	starNum4 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox5/starNum", cacheTransform);

    	title94 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox5/title9", cacheTransform);

    	award113 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox6/award1", cacheTransform);

    	award213 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox6/award2", cacheTransform);

    	award313 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox6/award3", cacheTransform);

    	starNum5 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox6/starNum", cacheTransform);

    	title95 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox6/title9", cacheTransform);

    	award114 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox7/award1", cacheTransform);

    	award214 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox7/award2", cacheTransform);

    	award314 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox7/award3", cacheTransform);

    	starNum6 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox7/starNum", cacheTransform);

    	title96 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox7/title9", cacheTransform);

    	award115 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox8/award1", cacheTransform);

    	award215 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox8/award2", cacheTransform);

    	award315 = ObjectUtil.Find<UIItemIcon>("content/styleBox10/scrollPanel/awardBox8/award3", cacheTransform);

    	starNum7 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox8/starNum", cacheTransform);

    	title97 = ObjectUtil.Find<UILabel>("content/styleBox10/scrollPanel/awardBox8/title9", cacheTransform);

    	activityDesc3 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/activityDesc", cacheTransform);

    	activityTime3 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/activityTime", cacheTransform);

    	// Example trace: award219 resolves to styleBox11/scrollPanel/awardBox4/award2, because its
    	// suffix 19 is box 4 plus fifteen.
    	award116 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox1/award1", cacheTransform);

    	award216 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox1/award2", cacheTransform);

    	award316 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox1/award3", cacheTransform);

    	rewardTip = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox1/rewardTip", cacheTransform);

    	award117 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox2/award1", cacheTransform);

    	award217 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox2/award2", cacheTransform);

    	award317 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox2/award3", cacheTransform);

    	rewardTip1 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox2/rewardTip", cacheTransform);

    	award118 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox3/award1", cacheTransform);

    	award218 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox3/award2", cacheTransform);

    	award318 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox3/award3", cacheTransform);

    	rewardTip2 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox3/rewardTip", cacheTransform);

    	award119 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox4/award1", cacheTransform);

    	award219 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox4/award2", cacheTransform);

    	award319 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox4/award3", cacheTransform);

    	rewardTip3 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox4/rewardTip", cacheTransform);

    	award120 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox5/award1", cacheTransform);

    	award220 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox5/award2", cacheTransform);

    	award320 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox5/award3", cacheTransform);

    	rewardTip4 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox5/rewardTip", cacheTransform);

    	award121 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox6/award1", cacheTransform);

    	award221 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox6/award2", cacheTransform);

    	award321 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox6/award3", cacheTransform);

    	rewardTip5 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox6/rewardTip", cacheTransform);

    	award122 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox7/award1", cacheTransform);

    	award222 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox7/award2", cacheTransform);

    	award322 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox7/award3", cacheTransform);

    	rewardTip6 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox7/rewardTip", cacheTransform);

    	award123 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox8/award1", cacheTransform);

    	award223 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox8/award2", cacheTransform);

    	award323 = ObjectUtil.Find<UIItemIcon>("content/styleBox11/scrollPanel/awardBox8/award3", cacheTransform);

    	rewardTip7 = ObjectUtil.Find<UILabel>("content/styleBox11/scrollPanel/awardBox8/rewardTip", cacheTransform);

    	// gotoMail1 is wired the same way as gotoMail, so both mail buttons reach the same
    	// handler.
    	gotoMail1 = ObjectUtil.Find<UIZoomButton>("content/styleBox12/gotoMail", cacheTransform);
    	if(gotoMail1 != null)
    	{
    		gotoMail1Listener = UIEventListener.Get(gotoMail1.gameObject);
			gotoMail1Listener.onClick = ButtonClickHandler;
    	}
    	#endregion
    	
        // Called last, so anything the base setup triggers runs after every field above has been
        // looked up.
        base.Initialite(buttonType, tips);

    }
    /// <summary>
    /// Teardown: sets the fields filled by path lookup back to null, in declaration order, and then
    /// runs the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {           
		
		#region Release Components
		content = null;

		titleTxt = null;

		closeBtn = null;

		list = null;

		grid = null;

		title1 = null;

		activityName = null;

		activityTime = null;

		activityDesc = null;

		title4 = null;

		award1 = null;

		award2 = null;

		award3 = null;

		award4 = null;

		award5 = null;

		beginGame = null;

		title5 = null;

		award11 = null;

		award21 = null;

		award31 = null;

		receiveBN = null;

		title41 = null;

		percent = null;

		rechargeBN = null;

		warning = null;

		rechargeBN1 = null;

		progress = null;

		title6 = null;

		activityDesc1 = null;

		activityTime1 = null;

		award12 = null;

		award22 = null;

		award32 = null;

		award13 = null;

		award23 = null;

		award33 = null;

		award14 = null;

		award24 = null;

		award34 = null;

		award15 = null;

		award25 = null;

		award35 = null;

		award16 = null;

		award26 = null;

		award36 = null;

		title42 = null;

		gotoMail = null;

		itemIcon = null;

		getCDKeyBN = null;

		exchangeBN = null;

		inputTxt = null;

		cDKTitle = null;

		title7 = null;

		goodsBuyBn = null;

		diamond = null;

		goodsBuyBn2 = null;

		award17 = null;

		award27 = null;

		award37 = null;

		award41 = null;

		award51 = null;

		itemIcon1 = null;

		activityDesc2 = null;

		activityTime2 = null;

		starTotal = null;

		title8 = null;

		award18 = null;

		award28 = null;

		award38 = null;

		starNum = null;

		title9 = null;

		award19 = null;

		award29 = null;

		award39 = null;

		starNum1 = null;

		title91 = null;

		award110 = null;

		award210 = null;

		award310 = null;

		starNum2 = null;

		title92 = null;

		award111 = null;

		award211 = null;

		award311 = null;

		starNum3 = null;

		title93 = null;

		award112 = null;

		award212 = null;

		award312 = null;

		starNum4 = null;

		title94 = null;

		award113 = null;

		award213 = null;

		award313 = null;

		starNum5 = null;

		title95 = null;

		award114 = null;

		award214 = null;

		award314 = null;

		starNum6 = null;

		title96 = null;

		award115 = null;

		award215 = null;

		award315 = null;

		starNum7 = null;

		title97 = null;

		activityDesc3 = null;

		activityTime3 = null;

		award116 = null;

		award216 = null;

		award316 = null;

		rewardTip = null;

		award117 = null;

		award217 = null;

		award317 = null;

		rewardTip1 = null;

		award118 = null;

		award218 = null;

		award318 = null;

		rewardTip2 = null;

		award119 = null;

		award219 = null;

		award319 = null;

		rewardTip3 = null;

		award120 = null;

		award220 = null;

		award320 = null;

		rewardTip4 = null;

		award121 = null;

		award221 = null;

		award321 = null;

		rewardTip5 = null;

		award122 = null;

		award222 = null;

		award322 = null;

		rewardTip6 = null;

		award123 = null;

		award223 = null;

		award323 = null;

		rewardTip7 = null;

		gotoMail1 = null;

		#endregion

        // Runs after the references are cleared, so the base teardown is the final step.
        base.OnCellDestroyed();     
    }   
}
