/*
 * Protobuf-net contract carrying only a version string at tag 1.
 */
using ProtoBuf;


//GetconstinfoSendBase
[ProtoContract]
public class GetconstinfoSendBase : Data
{
   [ProtoMember(1)]
   public string version;
   
   
}
