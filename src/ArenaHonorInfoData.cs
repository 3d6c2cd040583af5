/*
 * Arena honor record that adds nothing to its protobuf base.
 */
using ProtoBuf;

public class ArenaHonorInfoData : ArenaHonorInfoDataBase
{
	public ArenaHonorInfoData()
	{
	}
}
