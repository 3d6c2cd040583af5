/*
 * Draws a row, column, slanted cluster or arc of star sprites under a child object named "stars"
 * and greys out those past the current count. Awake finds or creates that child and collects the
 * sprites already under it. Set, or either property, clamps the counts and then calls
 * UpdateStarLevel, which adds sprites until there are maxStar of them and lays them out through
 * resetPosition. resetPosition can then shift the whole child so its bounds line up with this
 * object's origin.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UIHeroStar : UIComponent
{

    [SerializeField]
    private Arrangement _arrangement = Arrangement.Horizontal;

    [SerializeField]
    private Align _align = Align.None;

    [SerializeField]
    private int _maxStar = 0;

    [SerializeField]
    private int _currentStar = 0;

    public enum Arrangement
    {
        Horizontal,
        Vertical,
        Italic,
        CurveHorizontal,
        CurveVertical,
    }

    private enum Align
    {
        None,
        TopLeft,
        Center,
        BottomRight,
    }

    [SerializeField]
    private int setsize = 32;

    [SerializeField]
    private float Asinnum = 1.0f;

    [SerializeField]
    private float spacing = 2.0f;

    [SerializeField]
    private string starspritename = "xingxing";

    [SerializeField]
    private bool isGenerate = false;

    private GameObject go;//根节点

    private List<UISprite> stars = new List<UISprite>();
    //星的个数
    public int maxStar
    {
        get
        {
            return _maxStar;
        }
        set
        {
            // Passing the unchanged current count means a new maximum still runs Set's clamping
            // and redraw.
            Set(value, _currentStar);
        }
    }

    //当前是几星
    public int currentStar
    {
        get
        {
            return _currentStar;
        }
        set
        {
            Set(_maxStar, value);
        }
    }

    public override UIAtlas atlas
    {
        get
        {
            // The atlas is fetched through Assets.Load on every read, including once for each star
            // that UpdateStarLevel creates.
            return Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;
        }
    }



    void StarShow(bool show)
    {
        foreach (UISprite star in stars)
        {
            star.gameObject.SetActive(show);
        }
    }




    /// <summary>
    /// Only gathers existing sprites; nothing is laid out until a Set call changes a value.
    /// </summary>
    void Awake()
    {
        initStar();
    }

    //初始化
    void initStar()
    {
        // Reusing a "stars" child that already exists keeps stars saved with the object, so none
        // are duplicated.
        if (this.go == null)
        {
            this.go = ObjectUtil.Find("stars", this.gameObject);
            if (this.go == null)
            {
                this.go = NGUITools.AddChild(this.gameObject);
                this.go.name = "stars";
            }
        }
        // The list is rebuilt from the children, so its order follows the hierarchy.
        stars.Clear();
        UISprite[] Sprites = go.GetComponentsInChildren<UISprite>();
        foreach (var obj in Sprites)
        {
            stars.Add(obj);
        }
    }

    //设置当前是几星
    public void Set(int maxStar, int currentStar)
    {
        if (maxStar < 0)
        {
            maxStar = 0;
        }
        if (currentStar < 0)
        {
            currentStar = 0;
        }

        //数值没变
        if (maxStar == _maxStar && currentStar == _currentStar)
        {
            return;
        }

        _maxStar = maxStar;

        _currentStar = currentStar;

        UpdateStarLevel();
    }


    /// <summary>
    /// Reaches every UISprite below this transform, so hidden spare stars get the depth too.
    /// </summary>
    protected override void OnDepthChanged()
    {
        foreach (var sprite in this.transform.GetComponentsInChildren<UISprite>())
        {
            sprite.depth = mDepth;
        }
    }

    //重新刷新这个控件
    void UpdateStarLevel()
    {
        int count = stars.Count;

        //超出的星星个数大于已有的星星个数的时候，开始创建新的星星

        for (int i = count; i < maxStar; i++)
        {
            UISprite star = NGUITools.AddSprite(go, atlas, this.starspritename);
            stars.Add(star);

        }

        resetPosition();
    }

    //星星的显示
    public void resetPosition()
    {
        // Hiding every star first leaves only the first max stars visible.
        StarShow(false);

        int current = currentStar;

        int max = _maxStar;

        Vector3 pos = Vector3.zero;

        int[] index4 = new int[] { 0, 1, 0, -1, 1 };
        int[] index5 = new int[] { 0, 1, 1, 0, 2 };



        for (int i = 0; i < max; i++)
        {
            UISprite star = stars[i];

            star.gameObject.SetActive(true);

            star.depth = mDepth;

            star.name = i.ToString();

            star.MakePixelPerfect();

            star.width = star.height = this.setsize;

            // The counter is checked before it drops, so with current 3 and max 5 stars 0 to 2
            // keep colour and 3 and 4 turn grey.
            if (current-- <= 0)
            {
                Function.SetGray(star.gameObject, true);
            }
            else
            {
                Function.SetGray(star.gameObject, false);
            }

            if (_arrangement == Arrangement.Horizontal)
            {
                // The step is added before the star is placed, so with size 32 and spacing 2 the
                // first star sits at x 34, not 0.
                pos.x += (star.width + this.spacing);
            }
            else if (_arrangement == Arrangement.Vertical)
            {
                pos.y += (star.height + this.spacing);
            }
            else if (_arrangement == Arrangement.Italic)
            {
                // Positions come from five-entry tables indexed by star, so this layout and
                // CurveHorizontal cover at most five stars.
                pos.x = index4[i] * (star.width - 7);
                pos.y = index5[i] * (star.height - 7);
            }
            else if (_arrangement == Arrangement.CurveHorizontal)
            {
                float[] Asul = new float[]{ 2.0f, 1.0f, 3.0f, 0.0f, 4.0f};
                //x方向轴的顺序
                float[] lines = new float[] { 0.0f, -1.0f, 1.0f, -2.0f, 2.0f };
                // The middle star (Asul 2) lands at y = -Asinnum, its two neighbours at about
                // -0.71·Asinnum and the two outer stars at 0; lines spreads x outward from the
                // centre.
                pos.y = this.Asinnum * Mathf.Sin(-(float)Asul[i] / 4.0f * 3.1415926f);
                pos.x = (star.width + this.spacing) * lines[i];
            }
            else if (_arrangement == Arrangement.CurveVertical)
            {
                // x follows Asinnum·sin(i·π/4): 0 for star 0, Asinnum for star 2 and back to 0 for
                // star 4.
                pos.x = -this.Asinnum * Mathf.Sin(-(float)i / 4.0f * 3.1415926f);
                pos.y += (star.height + this.spacing);
            }

            star.transform.localPosition = pos;
        }

        if (_align != Align.None)
        {
            Vector3 starPosition = go.transform.localPosition;

            // The bounds are measured in the child's own space, so its current offset does not
            // feed into them and repeated calls give the same shift.
            Bounds starBounds = NGUIMath.CalculateRelativeWidgetBounds(go.transform);

            if (_arrangement == Arrangement.Horizontal || _arrangement == Arrangement.CurveHorizontal)
            {
                switch (_align)
                {
                    case Align.TopLeft:
                        // Moves the child so its left edge sits on this object's origin; Center
                        // puts the midpoint there instead.
                        starPosition.x = -starBounds.min.x;
                        break;

                    case Align.Center:
                        starPosition.x = -(starBounds.min.x + starBounds.max.x) / 2;
                        break;

                    case Align.BottomRight:
                        starPosition.x = -starBounds.max.x;
                        break;
                }
            }
            else if (_arrangement == Arrangement.Vertical)
            {
                switch (_align)
                {
                    case Align.TopLeft:
                        starPosition.y = -starBounds.min.y;
                        break;

                    case Align.Center:
                        starPosition.y = -(starBounds.min.y + starBounds.max.y) / 2;
                        break;

                    case Align.BottomRight:
                        starPosition.y = -starBounds.max.y;
                        break;
                }
            }
            // Italic and CurveVertical match neither branch, so for them the old position is
            // written back unchanged.
            go.transform.localPosition = starPosition;
        }

    }
}
