/*
 * Shows a skill's name above a player for a short, frame-counted burst. It handles only skills
 * whose position is 1, and it reuses one instance per player stored in pro.powerFont. Create sets
 * the height from the BoxCollider plus 1.5, then init finds the label and background and calls
 * refresh. refresh activates the object, places it once, sets the text and zeroes the background
 * width. Update then widens the background and label by 20 each frame for 30 frames before
 * deactivating the object.
 */
using UnityEngine;

public class UIPowerFont : MonoBehaviour 
{
	#region Public Const
	public const string ASSET_ID = "UI/PowerFont";
	#endregion
	
	#region Public Method
	public static void Create(player pro, skillsData skill) 
	{
		if(skill == null || skill.skillInfo == null || skill.skillInfo.position != 1) return;

		BoxCollider c = pro.transform.GetComponent<BoxCollider>();
		if(!c) return;
		
		// A single instance is kept per player, so a new skill name replaces the old one.
		if(pro.powerFont == null)
		pro.powerFont = Util.CreateInstance<UIPowerFont>(ASSET_ID);
		pro.powerFont.height = c.size.y + 1.5f;
		pro.powerFont.tran = pro.transform;
		pro.powerFont.init(skill.skillInfo);
		
	}
	#endregion
	
	#region Private 
	private UILabel nameTxt;
	private UISprite backbg;
	private Vector3 pos;
	private float height;
	private Vector3 mEndPos;
	private Transform tran;
	private bool showFlag;
	private float mHudTime;
	private Transform mTransfrom;

	public void init(SkillInfoData skill)
	{
		mTransfrom = gameObject.transform;
		nameTxt = mTransfrom.Find ("nameTxt").gameObject.GetComponent<UILabel>();
		backbg = mTransfrom.Find ("bg").gameObject.GetComponent<UISprite>();
		refresh(skill);
	}
	
	void Update()
	{
		if(showFlag)
		{
			// The count is in frames, not seconds, so the display lasts 30 frames whatever the
			// frame rate. The background ends 600 units wider than where it started.
			mHudTime ++;
			backbg.width += 20;
			nameTxt.width += 20;
			if(mHudTime >= 30)
			{
				mHudTime = 0;
				showFlag = false;
				base.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// The position is set only here, so the label stays where the player was when refresh ran.
	/// </summary>
	protected void InitPosition() 
	{
		pos = tran.position;
		mTransfrom.parent = fightUI.instance.transform;
		mTransfrom.localRotation = Quaternion.identity;
		mTransfrom.localScale = Vector3.one;
		pos.y += height;
		mEndPos = BattleMain.GetUIPosition (pos);
		mEndPos.z = 0;
		mTransfrom.position = mEndPos;

	}
	
	public void refresh(SkillInfoData skill)
	{
		base.gameObject.SetActive(true);
		InitPosition();
		nameTxt.text = skill.name;
		backbg.width = 0;
		showFlag = true;
	}
	#endregion
	#region 销毁
	public void Destory()
	{
		Util.DestroyInstance(this);
		backbg = null;
		nameTxt = null;
	}
	#endregion
}
