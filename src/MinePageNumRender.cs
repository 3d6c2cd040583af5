/*
 * Draws one page-number cell of the mine map's pager: the cell's data is shown as text, and the
 * normal sprite is hidden while the cell is selected.
 */
using UnityEngine;

public class MinePageNumRender : UITemplate
{
    private UISprite normalIcon;

    private UILabel num;
    protected override void Initialite()
    {
        base.Initialite();
        var trans = base.transform;
        this.normalIcon = ObjectUtil.Find<UISprite>("normal", trans).GetComponent<UISprite>();
        this.num = ObjectUtil.Find<UILabel>("num", trans).GetComponent<UILabel>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        num.text = data.ToString();
    }

    protected override void OnSelectChange(bool selected)
    {
        base.OnSelectChange(selected);
        // The normal sprite shows only on cells that are not selected; MinePanel changes the
        // selection through list.setSelected.
        normalIcon.gameObject.SetActive(!selected);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
    }
}
