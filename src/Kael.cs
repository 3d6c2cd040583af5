/*
 * A lane unit drawn as a hero or NPC icon on top of KaelMove's track movement. SetData finds the
 * child widgets and picks the icon and one of two ring and mask sprite names by side.
 * OnTriggerEnter hands each collision to KaelSceneUI.Instance.HitProccess. SetOut refills life if
 * needed and starts moving.
 */
using UnityEngine;

public class Kael : KaelMove
{
    private UISprite image;
    private UISprite ring;
    private UISprite mask;
    private UIHeroStar num;
    public UILabel time;


    public int Group
    {
        get
        {
            return kData.group;
        }
    }

    public KaelBase Enemy
    {
        get
        {
            return enemy;
        }
    }

    /// <summary>
    /// The unit's hit value is its current life, reported as 0 when life is negative.
    /// </summary>
    public float Damage
    {
        get
        {
            return kData.Life;
        }
    }

    public override void SetData()
    {
        base.SetData();
        image = ObjectUtil.Find<UISprite>("image", transform);
        ring = ObjectUtil.Find<UISprite>("ring", transform);
        mask = ObjectUtil.Find<UISprite>("mask", transform);
        num = ObjectUtil.Find<UIHeroStar>("num", transform);
        time = ObjectUtil.Find<UILabel>("time", transform);
        if (!isUser)
        {
            // NPC icons come from the NPC's own atlas; user heroes keep the prefab's atlas.
            image.atlas = kData.NpcData.getIconAtlas();
        }
        image.spriteName = kData.Icon;
        ring.spriteName = isUser ? "lianshadilv2" : "lianshadihong2";
        mask.spriteName = isUser ? "lianshadizhezhaolv" : "lianshadizhezhaohong";
        num.gameObject.SetActive(false);
    }

    private KaelBase enemy;
    public void OnTriggerEnter(Collider other)
    {
        // enemy is only set during HitProccess, so a trigger that fires during that call is
        // ignored. It is cleared afterwards so later contacts are processed.
        if (enemy != null)
        {
            return;
        }
        enemy = other.gameObject.GetComponent<KaelBase>();
        KaelSceneUI.Instance.HitProccess(this, enemy);
        enemy = null;
    }

    public void SetOut()
    {
        // InitLife only refills when life is at or below 0, so a unit restored with HP keeps that
        // HP.
        kData.InitLife();
        Move();
    }

    protected override void Terminate()
    {
        base.Terminate();
    }

}
