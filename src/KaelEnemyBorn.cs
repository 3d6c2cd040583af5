/*
 * Enemy spawn point. AddEnemy loads a unit, takes the next group number from the static
 * KaelMineBorn.group and this spawn's type and side, then sends it out. Start publishes the static
 * Instance, and Terminate clears it.
 */
using SimpleJSON;
using UnityEngine;

public class KaelEnemyBorn : KaelBase
{
    public static KaelEnemyBorn Instance;

    void Start()
    {
        Instance = this;
    }
    
    public void AddEnemy()
    {
        Kael kael = KaelPrefabInitializtion.LoadKaelUnit();
        kael.Init(KaelMineBorn.group++, type, isUser);
        kael.SetOut();
    }

    protected override void Terminate()
    {
        base.Terminate();
        Instance = null;
    }
}
