/*
 * Protobuf-net record of per-tollgate user values, each public int written under its own fixed
 * ProtoMember tag from 1 to 9.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserTollgateDataBase : Data
{
	public static readonly string PRIMARY_KEY = "id";	
	/// <summary>
	/// Tags, not field names, identify values on the wire, so renumbering breaks reading earlier
	/// data.
	/// </summary>
	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int chapterId;
	[ProtoMember(3)]
	public int last;
	[ProtoMember(4)]
	public int fcount;
	[ProtoMember(5)]
	public int score;
	[ProtoMember(6)]
	public int award;
	[ProtoMember(7)]
	public int fightTime;
	[ProtoMember(8)]
	public int dailyRst;
	[ProtoMember(9)]
	public int totalfight;
	
}
