/*
 * Adds only an empty constructor; all fields come from UserRecordDataBase.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class UserRecordData : UserRecordDataBase
{
    public UserRecordData()
	{

    }
}
