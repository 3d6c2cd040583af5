using UnityEngine;
/// <summary>
/// Shared marker for lane units, towers and crystals: the side and a type. Towers and spawn
/// points take their lane from TYPE (1 upper, 2 middle, 3 bottom), the key UserSummonerRiftData
/// stores tower HP under; crystals use 0.
/// </summary>
public class KaelBase : UITemplate
{
    public static class TYPE
    {
        public const int KEAL_TOWER_UPPER = 1, KEAL_TOWER_MIDDLE = 2, KEAL_TOWER_BUTTON = 3;
        public const int KEAL_BORN_MINE_UPPER = 1, KEAL_BORN_MINE_MIDDLE = 2, KEAL_BORN_MINE_BUTTON = 3;
    }
    public bool isUser;
    public int type;
}
