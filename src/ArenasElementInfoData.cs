/*
 * Arenas element record that adds nothing to its protobuf base.
 */
using ProtoBuf;

public class ArenasElementInfoData : ArenasElementInfoDataBase
{
	public ArenasElementInfoData()
	{
	}
}
