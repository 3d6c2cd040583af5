/*
 * Shows a modal history of union reward grants. Initialite starts Begin, which requests the
 * records from the server, turns them into UnionEquipGetData entries for the list, and sets the
 * empty-list label from the count.
 */
using System.Collections;

/// <summary>
/// Function    : 北军团战记录。
/// </summary>
using UnityEngine;

public class UnionWarAwardRecortPopup : BaseUnionWarAwardRecortPopup,IModal
{
    protected override void Initialite()
    {
        base.Initialite();

        titleTxt.text = Localization.Get("unionawardRecortTitle");

        itemList.CellRenderName = "UnionWarAwardRecortRender";
        StartCoroutine(Begin());
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == closeBN.gameObject)
        {
            UIManager.Close(this);
        }
    }

    public IEnumerator Begin()
    {
        RpcUnionequipget rpc = new RpcUnionequipget();
        yield return StartCoroutine(rpc.execute());
        // The list is built only after the request coroutine has finished, from its getInfoData.
        System.Collections.Generic.List<UnionEquipGetData> datalist = Data.CreateList<UnionEquipGetData>(rpc.getInfoData.unionEquipGet);
        itemList.setData(datalist);

        // The empty label gets text only when there are no records and is cleared otherwise.
        if (datalist.Count <= 0)
        {          
            nullTxt.text = Localization.Get("unionnulltxt");
        }
        else
            nullTxt.text = string.Empty;

    }

    protected override void Terminate()
    {
        base.Terminate();
    }
}
