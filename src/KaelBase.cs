using UnityEngine;
/// <summary>
/// Shared marker for lane units, towers and crystals: the side and a type from KaelConstant.
/// </summary>
public class KaelBase : UITemplate
{
    public bool isUser;
    public int type;
}
