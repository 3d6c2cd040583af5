/*
 * Shows one token entry. Only an IPackageData fills the icon and a label such as "Goldx5"; any
 * other object changes nothing.
 */
using UnityEngine;
/// <summary>
/// 代币显示的Item
/// </summary>
public class UICoinItem : MonoBehaviour {

    [SerializeField]
    private UIItemIcon icon = null;
    [SerializeField]
    private UILabel numberTxt=null;

    public void SetData(object obj)
    {
        var item = obj as IPackageData;
        if (item != null)
        {
            icon.SetIcon(item);
            numberTxt.text = item.GetName()+"x" + item.GetNumber();
        }
    }

}
