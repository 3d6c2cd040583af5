/*
 * Protobuf-net contract with the shared eight-field header at tags 1 to 8 and one string, cdKey,
 * at tag 9.
 */
using ProtoBuf;


//CdkeyexchangecdkeySendBase
[ProtoContract]
public class CdkeyexchangecdkeySendBase : Data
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
   /// A null cdKey is not written to the stream, and it decodes back as null.
   /// </summary>
   [ProtoMember(9)]
   public string cdKey;
}
