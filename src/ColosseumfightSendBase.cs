/*
 * Protobuf-net contract with the header at tags 1 to 8, then vsId, a report string and an isWin
 * int at tags 9 to 11.
 */
using ProtoBuf;


//ColosseumfightSendBase
[ProtoContract]
public class ColosseumfightSendBase : Data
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
   public int vsId;
   [ProtoMember(10)]
   public string report;
   /// <summary>
   /// isWin is an int, not a bool, so any integer can be carried in it, and a value of 0 is omitted
   /// when encoded.
   /// </summary>
   [ProtoMember(11)]
   public int isWin;
}
