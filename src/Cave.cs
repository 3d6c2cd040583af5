/*
 * Declares two cave request messages as protobuf-net contracts, each with the eight shared fields
 * at tags 1 to 8. CavefightSendBase adds type at tag 9 and id at tag 10, while CaveinfoSendBase
 * adds nothing.
 */
using ProtoBuf;
	
    [ProtoContract]
    public class CavefightSendBase : Data 
    {
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        [ProtoMember(4)]
	    public string deviceId = default(string);

        [ProtoMember(5)]
	    public string opc = default(string);

        [ProtoMember(6)]
	    public string package = default(string);

        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

        /// <summary>
        /// Here type precedes id, so type is tag 9 and id is tag 10. This is the reverse of the
        /// campaign requests, where id alone takes tag 9.
        /// </summary>
        [ProtoMember(9)]
	    public int type = default(int);

        [ProtoMember(10)]
	    public int id = default(int);

    }
	
    [ProtoContract]
    public class CaveinfoSendBase : Data 
    {
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        [ProtoMember(4)]
	    public string deviceId = default(string);

        [ProtoMember(5)]
	    public string opc = default(string);

        [ProtoMember(6)]
	    public string package = default(string);

        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

    }
