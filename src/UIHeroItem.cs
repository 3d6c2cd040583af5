/*
 * A UITemplate cell that shows a hero icon, a level label, a name label and a star row, each found
 * by child name in Initialite. OnDataChange accepts only UserHeroData and hides the cell for
 * anything else. SetData accepts RanksData or UserHeroData and never changes the cell's active
 * state.
 */
using UnityEngine;
//卡牌的带人物的容器
public class UIHeroItem : UITemplate
{
  public UIHeroIcon heroIcon;
  public UILabel level;
  public UILabel namet;
  public UIHeroStar heroStar;

  public UserHeroData uhd;
  //用来记录当前数据的
  public RanksDataBase rdb = new RanksDataBase ();
	public string itemType = string.Empty;
  protected override void Initialite ()
  {
    base.Initialite ();
	Transform ctran = base.transform;
    heroIcon = ObjectUtil.Find<UIHeroIcon> ("HeroIcon",ctran).GetComponent<UIHeroIcon> ();
    level = ObjectUtil.Find<UILabel> ("Level",ctran).GetComponent<UILabel> ();
	namet = ObjectUtil.Find<UILabel> ("HeroName",ctran).GetComponent<UILabel> ();
	heroStar = ObjectUtil.Find<UIHeroStar> ("herostar",ctran).GetComponent<UIHeroStar>();
  }

  public void setIconData (object data)
  {
    heroIcon.setData (data);
  }
  /// <summary>
  /// Keeps x and z and moves the level label to y 190, or to y 110 when isHigh is false, then
  /// writes the level number.
  /// </summary>
  public void levelSetHight(int lv,bool isHigh=true){
		Vector3 pos =level.transform.localPosition;
		if(isHigh){
   			level.transform.localPosition =new Vector3 (pos.x, 190, pos.z);
		}
		else{
   			level.transform.localPosition =new Vector3 (pos.x, 110, pos.z);
		}
    level.text = "" + lv;
  }
  public void setName(bool isShow=true)
  {
	if(isShow)
	{
		namet.gameObject.SetActive(true);
      // The name comes from rdb, which only SetData with RanksData replaces; before that, the
      // initial RanksDataBase's name is shown.
      namet.text = rdb.name;
	}
	else
		namet.gameObject.SetActive(false);
  }

  public void setStar (int star)
  {
	// Passes the same count as both arguments.
	heroStar.Set(star, star);
  }

  protected override void OnDataChange (object pro)
  {
    UserHeroData dm = pro as UserHeroData;
    // Any data other than UserHeroData, including null, hides the whole cell.
    this.gameObject.SetActive (dm != null);
    if (dm != null)
    {
      heroIcon.setData (dm);
      levelSetHight (dm.level);
      setStar (dm.star);
	}
  }
  //设置英雄通用数据
  public void SetData(object obj){
	RanksData dmR=obj as RanksData;//竞技场的数据
	UserHeroData dm=obj as UserHeroData;//英雄数据

    if (dmR != null)
    {
		if(itemType == "self"){
			levelSetHight(dmR.level);
			}
		else{
			levelSetHight(dmR.level);
			}
		// Stores the record so that setName can read its name on the next line.
		this.rdb = dmR;
      heroIcon.setData (dmR);

	  setName(true);
    }

    if (dm != null)
    {
      heroIcon.setData (dm);
      levelSetHight (dm.level);
      setStar(dm.star);
    }
  }
}
