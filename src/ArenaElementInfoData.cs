/*
 * Arena element record that adds nothing to its protobuf base.
 */
using ProtoBuf;

public class ArenaElementInfoData : ArenaElementInfoDataBase
{
	public ArenaElementInfoData()
	{
	}
}
