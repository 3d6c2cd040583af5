/*
 * Plain record of one hero's saved map state; group and posIndex default to -1.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;

public class SavedKealHeroData
{
    public int heroId;
    public int heroHP;
    public int deadCDTime;

    public int type;
    public int group = -1;
    public int posIndex = -1;
    public Vector3  heroPos = Vector3.zero;
}
