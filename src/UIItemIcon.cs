/*
 * Renders a generic item slot: an icon sprite or texture, a quality frame, a count label and small
 * corner badges for fragments and books. SetIcon clears the previous content and captures a base
 * depth. It then switches on item type, and for type 1 on subtype, to choose the icon atlas, scale
 * and frame. setClassImg picks the frame by quality and draws it three steps above the icon.
 * Badges are created lazily by showSmallIcon, reused on later calls and drawn one step above the
 * frame. OnDestroy removes the badge sprites it created.
 */
using UnityEngine;
/// <summary>
/// 通用道具物品ICON
/// </summary>
[ExecuteInEditMode]
public class UIItemIcon : MonoBehaviour
{
    [SerializeField]
    public UISprite iconSprite = null;
    [SerializeField]
    private UISprite qulityImg = null;
    [SerializeField]
    private UILabel numberTxt = null;
    [SerializeField]
    public UITexture TexImg = null;
    //碎片图标
    UISprite soulIcon = null;
    //书页图标
    UISprite bookIcon = null;

    /// <summary>
    /// Overwritten on each IPackageData call; it holds null unless the item is an ItemData.
    /// </summary>
    private ItemData itemData;

    /// <summary>
    /// Base depth read from iconSprite while this field is still 0. setAtlasIcon places the icon at
    /// this value or one above it, so repeated calls don't drift.
    /// </summary>
    private int preDepth = 0;
    void Awake()
    {
        
    }

    /// <summary>
    /// Blanks the sprite names, texture and count. It leaves the frame and badge objects in place,
    /// and the next setClassImg sets or hides the frame.
    /// </summary>
    private void clearShow()
    {
        if (iconSprite)
            iconSprite.spriteName = null;
        if (TexImg)
            TexImg.mainTexture = null;
        if (numberTxt)
            numberTxt.text = string.Empty;
        if (soulIcon)
        {
            soulIcon.spriteName = null;
        }
        if (bookIcon)
        {
            bookIcon.spriteName = null;
        }
    }

    public ItemData GetItemdata()
    {
        return itemData;
    }
    void setAtlasIcon(string icon, string atlas="", bool smallIcon = false)
    {
        if (!iconSprite)
            return;
        iconSprite.atlas = Assets.Load("atlas/" + atlas, typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas; ;
        iconSprite.spriteName = icon;
        // Book pages and experience books pass smallIcon: the icon shrinks to 0.85 and shifts by
        // (5, -5).
        iconSprite.transform.localScale = smallIcon ? Vector3.one * 0.85f : Vector3.one;
        if (smallIcon)
        {
            iconSprite.transform.localPosition = new Vector3(5, -5, 0);
        }
        else
        {
            iconSprite.transform.localPosition = Vector3.zero;
        }
        // Icons from IconAtlas sit at the base depth; icons from any other atlas sit one above it.
        if (atlas != "IconAtlas")
        {
            iconSprite.depth = preDepth + 1;
        }
        else
        {
            iconSprite.depth = preDepth;
        }
    }

    public bool UseBigCostIcon
    {
        get { return _useBigCostIcon; }
        set { _useBigCostIcon = value; }
    }
    UISprite showSmallIcon(UISprite target, string str,float scale,Vector2 position)
    {
        // The badge is created from commonAtlas on the first call only; later calls change just
        // its sprite, size and placement.
        if (target == null)
        {
            target = NGUITools.AddSprite(this.gameObject, Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas, str);
        }
        // Draws the badge one step above the quality frame, so the frame depth must already be
        // set.
        target.depth = qulityImg.depth + 1;
        target.spriteName = str;
        target.MakePixelPerfect();//必须调用这个才能重置图片尺寸正确
        target.transform.localScale = Vector3.one * scale;
        // With a TopLeft pivot, the given position is the badge's top-left corner.
        target.pivot = UIWidget.Pivot.TopLeft;
        target.transform.localPosition = new Vector3(position.x, position.y, 0);
        return target;
    }

    void showSoulIcon(string str,float scale,Vector2 position)
    {
        soulIcon =  showSmallIcon(soulIcon, str, scale,position);
    }
    string bookpre = "juanzhou";
    bool _useBigCostIcon = false;
    void setClassImg(IPackageData item, string classimgname, Vector2 chipposition, string chipname = "")
    {
        if (qulityImg)
        {

            if (qulityImg != null && iconSprite != null)
            {
                // Puts the frame three steps above the icon so it overlays it.
                qulityImg.depth = iconSprite.depth + 3;
            }
            if (item.GetQuality() > 0)
            {
                qulityImg.transform.localScale = Vector3.one;
                qulityImg.gameObject.SetActive(true);
                qulityImg.alpha = 1;
                qulityImg.atlas = Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;

                // Clamps quality to the table length. With 5 entries, quality 7 uses index 4 and
                // quality 2 uses index 1; the check above keeps the index non-negative.
                var quality = item.GetQuality() <= Global.ITEM_QUALITY.Length ? item.GetQuality() : Global.ITEM_QUALITY.Length;


                // A non-empty name passed in, such as bookpre, overrides the quality table.
                classimgname = classimgname != string.Empty ? classimgname : Global.ITEM_QUALITY[quality - 1];
                qulityImg.spriteName = classimgname;


                // For book frames, the frame is squashed to 90% height and a book badge is added;
                // quality 3 gives the sprite "juanzhou_lv3" at (-41, 20).
                if (classimgname == bookpre)
                {
                    qulityImg.transform.localScale = new Vector3(1f,0.9f,1f);
                    bookIcon = showSmallIcon(bookIcon,"juanzhou_lv" + item.GetQuality(),1 ,new Vector2(-41, 20));
                    
                }
                // The fragment badge name is chipname plus quality, placed at chipposition.
                if (chipname != string.Empty)
                {
                    showSoulIcon(chipname + item.GetQuality(), 1, chipposition);

                }
            }
            else
            {
                // Quality 0 or below hides the frame and adds no badges.
                qulityImg.gameObject.SetActive(false);
            }
        }
    }

    public void SetIcon(object data)
    {
        clearShow();
        if (data is IPackageData)
        {
            var item = data as IPackageData;
            itemData = item as ItemData;


            // The base depth is captured once, before any call changes the icon depth.
            if (iconSprite && preDepth == 0)
                preDepth = iconSprite.depth;
            // Only type 1 is split further by subtype; every other type just chooses an atlas and
            // the default frame.
            switch (item.GetItemType())
            {
                case 1://道具
                    {
                        var subType = item.GetSubType();
                        if (subType == 3)
                        {
                            //碎片
                            setAtlasIcon(item.GetIcon(), "heroAtlas");
                            setClassImg(item, string.Empty, Vector2.one);//hero_HeroChip_lv
                            // Called after setClassImg, so the 40%-scale soul badge layers above
                            // the frame just set.
                            showSoulIcon("soulicon",0.4f,new Vector2(5,30));
                        }
                        else if (subType == 5)
                        {
                            //符文
                            setAtlasIcon(item.GetIcon(), "runeAtlas");
                            setClassImg(item, string.Empty, Vector2.one);//rune_lv
                        }
                        else if (subType == 7)
                        {
                            //书页
                            setAtlasIcon(item.GetIcon(),"IconAtlas",true);
                            // Passing bookpre yields the book frame and book badge, plus a
                            // page-fragment badge at (14, 34).
                            setClassImg(item,bookpre,new Vector2(14,34), "juanzhousuipian_lv");
                        }
                        else if (subType == 6 || subType == 10)
                        {
                            //装备重铸碎片
                            setAtlasIcon(item.GetIcon(), "IconAtlas");
                            setClassImg(item, string.Empty, new Vector2(5, 39), "zhuangbeisuipian_lv");
                        
                        }
                        else if (subType == 2)
                        {
                            //经验书
                            setAtlasIcon(item.GetIcon(),"IconAtlas",true);
                            // Uses the same book frame and badge as book pages, without a fragment
                            // badge.
                            setClassImg(item,bookpre,Vector2.one);
                        }
                        else
                        {
                            //道具
                            setAtlasIcon(item.GetIcon(), "IconAtlas");
                            setClassImg(item,string.Empty,Vector2.one);//hero_EquipFragment_lv
                        }
                    }
                    break;
                case 5:
                    {
                        setAtlasIcon(item.GetIcon(),"runeAtlas");
                        setClassImg(item, string.Empty, Vector2.one);//hero_EquipFragment_lv
                    }
                    break;
                case 2:
                    {
                        setAtlasIcon(item.GetIcon(), "heroAtlas");
                        setClassImg(item, string.Empty, Vector2.one);//hero_HeroChip_lv
                    }
                    break;
                case 10001:

                    // Loads a texture instead of a sprite; iconSprite keeps the empty name set by
                    // clearShow.
                    TexImg.mainTexture = Util.GetIconTexture(item.GetIcon(), false);
                    setClassImg(item, string.Empty, Vector2.one);//hero_EquipFragment_lv
                    break;
				case 101:
                    {
                        // With UseBigCostIcon set, "_big" is appended, so icon "x" becomes
                        // "x_big".
                        var icon = UseBigCostIcon ? item.GetIcon() + "_big" : item.GetIcon();
                        setAtlasIcon(icon, "commonAtlas");
                        setClassImg(item, string.Empty, Vector2.one);//hero_EquipFragment_lv
                    }
                    break;
                case 102:
                    {
                        var icon = UseBigCostIcon ? item.GetIcon() + "_big" : item.GetIcon();
                        setAtlasIcon(icon, "commonAtlas");
                        setClassImg(item, string.Empty, Vector2.one);//hero_EquipFragment_lv
                    }
                    break;
                case 200:
                    {
						// Type 200 uses commonAtlas only for ID 1 and IconAtlas for every other
						// ID.
						setAtlasIcon(item.GetIcon(),item.GetID()!=1?"IconAtlas":"commonAtlas");
                        setClassImg(item, string.Empty, Vector2.one);//hero_EquipFragment_lv
                    }
                    break;
                case 201:
                    {
                        setAtlasIcon(item.GetIcon(), "IconAtlas");
                        setClassImg(item, string.Empty, Vector2.one);//hero_EquipFragment_lv
                    }
                    break;
                default:
                    {
                        setAtlasIcon(item.GetIcon(), "commonAtlas");
                        setClassImg(item, string.Empty, Vector2.one);
                    }
                    break;
            }
            // Shows the raw count for every IPackageData, zero included.
            if (numberTxt)
                numberTxt.text = string.Empty + item.GetNumber();
        }
    }
    /// <summary>
    /// Destroys the lazily created badge sprite components and clears the fields so they are not
    /// reused.
    /// </summary>
    void OnDestroy()
    {
        if (soulIcon != null)
        {
            GameObject.Destroy(soulIcon);
            soulIcon = null;
        }
        if (bookIcon != null)
        {
            GameObject.Destroy(bookIcon);
            bookIcon = null;
        }
        
    }
}
