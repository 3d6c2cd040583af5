/*
 * Arenas queue record that adds nothing to its base.
 */
using ProtoBuf;

public class ArenasQueueInfoData : ArenasQueueInfoDataBase
{
	public ArenasQueueInfoData()
	{
	}
}
