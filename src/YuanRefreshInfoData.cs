/*
 * Subclass of YuanRefreshInfoDataBase that adds no members of its own.
 */
using UnityEngine;

public class YuanRefreshInfoData : YuanRefreshInfoDataBase
{

}
