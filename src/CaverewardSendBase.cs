/*
 * Protobuf-net contract whose tags 1 to 8 repeat the header layout shared by the other Send types
 * here, followed by two ints, id and win, at tags 9 and 10.
 */
using ProtoBuf;


//CaverewardSendBase
[ProtoContract]
public class CaverewardSendBase : Data
{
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
   /// Zero is the int default, and protobuf-net omits it when encoding, so a receiver reads 0
   /// whether id was set to 0 or never set.
   /// </summary>
   [ProtoMember(9)]
   public int id;
   [ProtoMember(10)]
   public int win;
}
