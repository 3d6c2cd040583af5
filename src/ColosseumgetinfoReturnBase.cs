/*
 * Protobuf-net reply holding the status fields, one nested UserColosseumDataBase, and two repeated
 * fields, vsList and log.
 */
using System.Collections.Generic;
using ProtoBuf;


//ColosseumgetinfoReturnBase
[ProtoContract]
public class ColosseumgetinfoReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   /// <summary>
   /// Unlike the lists below, userColosseum has no initializer and stays null when tag 4 is
   /// missing.
   /// </summary>
   [ProtoMember(4)]
   public UserColosseumDataBase userColosseum;
   [ProtoMember(5)]
   public List<ColosseumListDataBase> vsList = new List<ColosseumListDataBase>();
   [ProtoMember(6)]
   public List<UserColosseumLogDataBase> log = new List<UserColosseumLogDataBase>();
}
