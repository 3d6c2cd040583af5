/*
 * List cell for one rune level: it stores the level it is given and shows the localized level
 * name, wrapped in a colour tag chosen by that level. Level 8 uses a second format string instead.
 */
using UnityEngine;



public class RuneLevelListRender : UITemplate
{
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public RuneLevelListRender()
    {
    }

    /// <summary>
    /// The last int passed to OnDataChange, or 0 if none has been given.
    /// </summary>
    public int GetLevel
    {
        get
        {
            return this.level;
        }
    }

    private int level;
    private UILabel levelName;

    protected override void Initialite()
    {
        base.Initialite();
        UIEventListener.Get(this.gameObject).onClick = this.ButtonClickHandler;
        Transform current = this.transform;
        this.levelName = ObjectUtil.Find<UILabel>("levelName", current).GetComponent<UILabel>();
    }



    protected override void Terminate()
    {
        base.Terminate();
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
    }

    protected override void OnDataChange(object data)
    {
        // Data that isn't an int leaves the level and label unchanged, but is still passed to the
        // base class.
        if (data is int)
        {
            this.level = (int)data;
            string levelnnn = string.Empty;
            // Levels 1 to 8 each pick a colour tag; any other int gets an empty tag and only the
            // number in the format.
            switch (level)
            {
                case 1:
                    levelnnn = "[FFFFFF]";
                  break;
                case 2:
                    levelnnn = "[5FCA12]";
                  break;
                case 3:
                    levelnnn = "[32A7FB]";
                  break;
                case 4:
                    levelnnn = "[BB71FF]";
                  break;
                case 5:
                    levelnnn = "[FF7720]";
                  break;
                case 6:
                    levelnnn = "[A02230]";
                  break;
                case 7:
                    levelnnn = "[EA9200]";
                  break;
                case 8:
                  //合成宝石
                    levelnnn = "[5FCA12]";
                  break;
            }
            this.levelName.text = string.Format(Localization.Get("runeLevelName"),levelnnn,data);
            // Level 8 replaces the label just set with runeLevelName2, filled with the level and
            // four colour tags.
            if (this.level == 8)
            {
                this.levelName.text = string.Format(Localization.Get("runeLevelName2"), "[5FCA12]", this.level, "[32A7FB]", "[BB71FF]", "[FF7720]");
            }
        }
        base.OnDataChange(data);
    }
}
