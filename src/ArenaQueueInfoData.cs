/*
 * Arena queue record that adds nothing to its protobuf base.
 */
using ProtoBuf;

public class ArenaQueueInfoData : ArenaQueueInfoDataBase
{
	public ArenaQueueInfoData()
	{
	}
}
