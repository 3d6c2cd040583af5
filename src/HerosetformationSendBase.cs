/*
 * Protobuf-net contract with the header at tags 1 to 8, then type, a heroStr string and
 * talentPageId at tags 9 to 11.
 */
using ProtoBuf;


//HerosetformationSendBase
[ProtoContract]
public class HerosetformationSendBase : Data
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
   [ProtoMember(9)]
   public int type;
   /// <summary>
   /// heroStr is a single string rather than a list, so any structure inside it is up to the code
   /// that builds and reads it.
   /// </summary>
   [ProtoMember(10)]
   public string heroStr;
   [ProtoMember(11)]
   public int talentPageId;
}
