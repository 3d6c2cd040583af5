/*
 * Panel that loads its prefab under its own transform, preferring assetId over the passed path,
 * and closes through UIManager.
 */
using SLua;
using UnityEngine;


public class LuaUI : UIBase, IModal
{
    /// <summary>
    /// Refers to this object itself between Initialite and Terminate, and is null before and after.
    /// </summary>
    public LuaUI Instance;

    protected override void Initialite() {
        base.Initialite();
        Instance = this;
    }

    public void LoadPrefab(string perfabPath)
    {
        Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : perfabPath, transform, true);
    }

    public void Close() {
        UIManager.Close(this);
    }

    protected override void Terminate()
    {
        Instance = null;
        base.Terminate();
    }
}


public class SLuaExtend
{
    public SLuaExtend()
    {

    }
} 
