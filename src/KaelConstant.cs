/// <summary>
/// Numbers for the lane battle: type codes passed to GetChallengeNPCWave, the 1136×640 reference
/// size, and a static, changeable movement speed.
/// </summary>
public class KaelConstant
{
    public const int START_CD = 3;
    public const int KAEL_NPC = 1;
    public const int KAEL_NPC_BOSS = 2;
    public const int KAEL_TOWER = 3;
    public const int KAEL_CRYSTAL = 4;

    public const int KAEL_ENEMY_TOWER = 7;
    public const int KAEL_ENEMY_CRYSTAL = 8;
    public const float INIT_WIDTH = 1136;
    public const float INIT_HEIGHT = 640;

    public static float speed = 1.25f;
}
