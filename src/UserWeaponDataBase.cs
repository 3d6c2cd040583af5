/*
 * Protobuf-net record linking a weaponId to a level and a heroId.
 */
using ProtoBuf;

[ProtoContract]
public class UserWeaponDataBase : Data
{
	public static readonly string PRIMARY_KEY = "weaponId";
	
	[ProtoMember(1)]
	public int weaponId;
	[ProtoMember(2)]
	public int level;
	[ProtoMember(3)]
	public int heroId;
	
}
