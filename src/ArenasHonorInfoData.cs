/*
 * Arenas honor record that adds nothing to its protobuf base.
 */
using ProtoBuf;

public class ArenasHonorInfoData : ArenasHonorInfoDataBase
{
	public ArenasHonorInfoData()
	{
	}
}
