/*
 * Protobuf-net contract with the shared header at tags 1 to 8, then the type and toId ints and the
 * msg text at tags 9 to 11.
 */
using ProtoBuf;


//ChatsendSendBase
[ProtoContract]
public class ChatsendSendBase : Data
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
   /// The header fields stop at tag 8, and the type field starts the message-specific tags.
   /// </summary>
   [ProtoMember(9)]
   public int type;
   [ProtoMember(10)]
   public int toId;
   [ProtoMember(11)]
   public string msg;
}
