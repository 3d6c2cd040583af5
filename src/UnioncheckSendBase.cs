using ProtoBuf;


//UnioncheckSendBase
[ProtoContract]
public class UnioncheckSendBase : Data
{
   /// <summary>
   /// Tags 1 to 8: the common request header.
   /// </summary>
   [ProtoMember(1)]
   public string version;
   [ProtoMember(2)]
   public string single;
   [ProtoMember(3)]
   public int reconnect;
   [ProtoMember(4)]
   public string deviceId;
   [ProtoMember(5)]
   public string opc;
   [ProtoMember(6)]
   public string package;
   [ProtoMember(7)]
   public string device_id;
   [ProtoMember(8)]
   public int newHandStep;
   /// <summary>
   /// Tags 9 and up: the fields in the order RpcUnioncheckBase assigns them.
   /// </summary>
   [ProtoMember(9)]
   public int uId;
   [ProtoMember(10)]
   public int stats;
}
