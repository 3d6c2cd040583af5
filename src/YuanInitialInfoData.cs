/*
 * Subclass of YuanInitialInfoDataBase that adds no members of its own.
 */
using UnityEngine;

public class YuanInitialInfoData : YuanInitialInfoDataBase
{

}
