/*
 * Declares two request and response message pairs as protobuf-net contracts. Each request class
 * carries the same eight leading fields at tags 1 to 8, and AchievementreadSendBase adds an int id
 * at tag 9. Each response class carries serverTime, ret and retmsg at tags 1 to 3. Fields are
 * matched on the wire by tag number, not by name, so renaming a field keeps compatibility while
 * renumbering or reusing a tag does not.
 */
using ProtoBuf;

    [ProtoContract]
    public class AchievementgetrewardReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);
    }

    [ProtoContract]
    public class AchievementgetrewardSendBase : Data 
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

        /// <summary>
        /// device_id is a separate string field from deviceId at tag 4; each is written on its own,
        /// and setting one leaves the other untouched.
        /// </summary>
        [ProtoMember(7)]
	    public string device_id = default(string);

        [ProtoMember(8)]
	    public int newHandStep = default(int);

    }
	
    [ProtoContract]
    public class AchievementreadReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);
    }

    [ProtoContract]
    public class AchievementreadSendBase : Data 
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

        [ProtoMember(9)]
	    public int id = default(int);

    }
