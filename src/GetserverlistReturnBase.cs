/*
 * Protobuf-net reply with two lists, serverList and userServer, both starting empty and lacking
 * the status fields.
 */
using System.Collections.Generic;
using ProtoBuf;


//GetserverlistReturnBase
[ProtoContract]
public class GetserverlistReturnBase : Data
{
   [ProtoMember(1)]
   public List<ServerListDataBase> serverList = new List<ServerListDataBase>();
   [ProtoMember(2)]
   public List<IdsDataBase> userServer = new List<IdsDataBase>();
}
