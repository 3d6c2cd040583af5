/*
 * Static helpers that attach game-logic components to objects the current KaelSceneUI already
 * holds. LoadKaelUnit places a unit prefab under the map and adds a Kael component.
 * InitMapBuilding tags two crystals, six towers and six spawn points with a type and a side flag.
 * KaelSceneUI.Instance must already be set before either method is called, and its map must be
 * assigned before LoadKaelUnit is called.
 */
using UnityEngine;

public class KaelPrefabInitializtion
{
    /// <summary>
    /// Only the component is returned; the caller must still initialise it, as CreateOldKael does
    /// with Init and SetOut.
    /// </summary>
    public static Kael LoadKaelUnit()
    {
        GameObject res = Assets.Load("UI/Kael") as GameObject;

        GameObject p = NGUITools.AddChild(KaelSceneUI.Instance.map.gameObject, res);
        Kael unit = p.AddComponent<Kael>();
        return unit;
    }

    public static void InitMapBuilding()
    {

        KaelCrystal crystal;
        // Both crystals share type 0, so only isUser tells them apart.
        crystal = KaelSceneUI.Instance.kaelCrystal1.gameObject.AddComponent<KaelCrystal>();
        crystal.type = 0;
        crystal.isUser = true;

        crystal = KaelSceneUI.Instance.kaelCrystal2.gameObject.AddComponent<KaelCrystal>();
        crystal.type = 0;
        crystal.isUser = false;

        KaelTower tower;
        // Towers 1 to 3 belong to the player and towers 4 to 6 to the opponent, with the upper,
        // middle and lower lane in that order. Each tower is activated once its type and side are
        // set.
        tower = KaelSceneUI.Instance.tower1.gameObject.AddComponent<KaelTower>();
        tower.type = KaelBase.TYPE.KEAL_TOWER_UPPER;
        tower.isUser = true;
        KaelSceneUI.Instance.tower1.gameObject.SetActive(true);

        tower = KaelSceneUI.Instance.tower2.gameObject.AddComponent<KaelTower>();
        tower.type = KaelBase.TYPE.KEAL_TOWER_MIDDLE;
        tower.isUser = true;
        KaelSceneUI.Instance.tower2.gameObject.SetActive(true);

        tower = KaelSceneUI.Instance.tower3.gameObject.AddComponent<KaelTower>();
        tower.type = KaelBase.TYPE.KEAL_TOWER_BUTTON;
        tower.isUser = true;
        KaelSceneUI.Instance.tower3.gameObject.SetActive(true);

        tower = KaelSceneUI.Instance.tower4.gameObject.AddComponent<KaelTower>();
        tower.type = KaelBase.TYPE.KEAL_TOWER_UPPER;
        tower.isUser = false;
        KaelSceneUI.Instance.tower4.gameObject.SetActive(true);

        tower = KaelSceneUI.Instance.tower5.gameObject.AddComponent<KaelTower>();
        tower.type = KaelBase.TYPE.KEAL_TOWER_MIDDLE;
        tower.isUser = false;
        KaelSceneUI.Instance.tower5.gameObject.SetActive(true);

        tower = KaelSceneUI.Instance.tower6.gameObject.AddComponent<KaelTower>();
        tower.type = KaelBase.TYPE.KEAL_TOWER_BUTTON;
        tower.isUser = false;
        KaelSceneUI.Instance.tower6.gameObject.SetActive(true);

        KaelMineBorn born;
        // Player spawn points are the _1 objects. InitTracksPos later finds these components and
        // keys them by type, so each type may appear only once per side.
        born = KaelSceneUI.Instance.d_1.gameObject.AddComponent<KaelMineBorn>();
        born.type = KaelBase.TYPE.KEAL_BORN_MINE_BUTTON;
        born.isUser = true;

        born = KaelSceneUI.Instance.m_1.gameObject.AddComponent<KaelMineBorn>();
        born.type = KaelBase.TYPE.KEAL_BORN_MINE_MIDDLE;
        born.isUser = true;

        born = KaelSceneUI.Instance.u_1.gameObject.AddComponent<KaelMineBorn>();
        born.type = KaelBase.TYPE.KEAL_BORN_MINE_UPPER;
        born.isUser = true;

        // 对面
        KaelEnemyBorn born2;
        // The opponent's spawn points are the _9 objects and use KaelEnemyBorn instead.
        born2 = KaelSceneUI.Instance.d_9.gameObject.AddComponent<KaelEnemyBorn>();
        born2.type = KaelBase.TYPE.KEAL_BORN_MINE_BUTTON;
        born2.isUser = false;

        born2 = KaelSceneUI.Instance.m_9.gameObject.AddComponent<KaelEnemyBorn>();
        born2.type = KaelBase.TYPE.KEAL_BORN_MINE_MIDDLE;
        born2.isUser = false;

        born2 = KaelSceneUI.Instance.u_9.gameObject.AddComponent<KaelEnemyBorn>();
        born2.type = KaelBase.TYPE.KEAL_BORN_MINE_UPPER;
        born2.isUser = false;
    }

}
