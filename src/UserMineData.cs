/*
 * Adds only an empty constructor; all fields come from UserMineDataBase.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class UserMineData : UserMineDataBase
{
    public UserMineData()
	{
	}
}
