/*
 * Declares the request and response messages for activity calls as protobuf-net contracts. Every
 * request class repeats the same eight fields at tags 1 to 8 and puts its call-specific arguments
 * from tag 9 upward. Every response class starts with serverTime, ret and retmsg at tags 1 to 3
 * and puts its payload from tag 4. Both sides must agree on each tag number and wire type, so a
 * new field needs an unused tag and an existing tag must keep its type. List fields start empty
 * and nested object fields start null, which is what a reader sees when the sender omits them.
 */
using System.Collections.Generic;
using ProtoBuf;

    [ProtoContract]
    public class ActivitybuyhutpropReturnBase : Data 
    {
        /// <summary>
        /// serverTime, ret and retmsg take tags 1 to 3 in every response class in this file, so
        /// code that reads these three can treat each response shape alike at the wire level.
        /// </summary>
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);
    }

    [ProtoContract]
    public class ActivitybuyhutpropSendBase : Data 
    {
        /// <summary>
        /// The eight fields at tags 1 to 8 are declared anew in each request class, so a change to
        /// any of them has to be repeated in every request class to keep the shapes consistent.
        /// </summary>
        [ProtoMember(1)]
	    public string version = default(string);

        [ProtoMember(2)]
	    public string single = default(string);

        [ProtoMember(3)]
	    public int reconnect = default(int);

        /// <summary>
        /// deviceId at tag 4 and device_id at tag 7 are distinct string fields; filling one does
        /// not fill the other.
        /// </summary>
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
        /// type at tag 9 is the sole call-specific argument of this request.
        /// </summary>
        [ProtoMember(9)]
	    public int type = default(int);

    }
	
    [ProtoContract]
    public class ActivitydefeatdemonfightReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// protobuf-net adds decoded elements to the list instance that already exists, so the
        /// initializer gives an empty list rather than null when no items arrive; an empty list and
        /// an absent field look the same after decoding.
        /// </summary>
        [ProtoMember(4)]
	    public List<ItemDataBase> item = new List<ItemDataBase>();

        /// <summary>
        /// Tag 5 is decoded independently from tag 4; nothing in this class relates the two lists'
        /// contents or counts.
        /// </summary>
        [ProtoMember(5)]
	    public List<ItemDataBase> totalItem = new List<ItemDataBase>();
    }

    [ProtoContract]
    public class ActivitydefeatdemonfightSendBase : Data 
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
        /// aId and type at tags 9 and 10 are the call-specific arguments; an int left at zero is
        /// not written under protobuf-net's default zero-skipping, so the receiver reads zero
        /// either way.
        /// </summary>
        [ProtoMember(9)]
	    public int aId = default(int);

        [ProtoMember(10)]
	    public int type = default(int);

    }
	
    [ProtoContract]
    public class ActivitydrawcardReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// awardId is a string while totalItemNum is an int; a missing awardId decodes as null, not
        /// as an empty string.
        /// </summary>
        [ProtoMember(4)]
	    public string awardId = default(string);

        [ProtoMember(5)]
	    public int totalItemNum = default(int);

        /// <summary>
        /// The list keeps the order of elements on the wire, so index i here is the ith
        /// DrawActivityAwardDataBase the sender wrote.
        /// </summary>
        [ProtoMember(6)]
	    public List<DrawActivityAwardDataBase> drawActivityAward = new List<DrawActivityAwardDataBase>();
    }

    [ProtoContract]
    public class ActivitydrawcardSendBase : Data 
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
	    public int aId = default(int);

        [ProtoMember(10)]
	    public int type = default(int);

        /// <summary>
        /// position extends the drawcard request to tag 11, after aId at 9 and type at 10; the
        /// three ints are independent, and the class does no range checks on them.
        /// </summary>
        [ProtoMember(11)]
	    public int position = default(int);

    }
	
    /// <summary>
    /// Requests with no arguments beyond the shared eight, like this one, still send whichever of
    /// those fields hold non-default values.
    /// </summary>
    [ProtoContract]
    public class ActivitygetallReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// Holds each ActivityCfgDataBase the response carries, in wire order; the class itself
        /// neither filters nor deduplicates entries.
        /// </summary>
        [ProtoMember(4)]
	    public List<ActivityCfgDataBase> activity = new List<ActivityCfgDataBase>();
    }

    [ProtoContract]
    public class ActivitygetallSendBase : Data 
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
	
    [ProtoContract]
    public class ActivitygetdefeatdemoninfoReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// This is a single nested message, unlike the list fields elsewhere. It stays null when
        /// tag 4 is absent, so callers must check for null before reading its members.
        /// </summary>
        [ProtoMember(4)]
	    public DefeatDemonActivityDataBase defeatDemonActivity = default(DefeatDemonActivityDataBase);
    }

    [ProtoContract]
    public class ActivitygetdefeatdemoninfoSendBase : Data 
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
        /// The same int aId at tag 9 recurs in the getdefeatdemoninfo, getdrawinfo, gethutinfo,
        /// getshipinfo and paydrawawardrefresh requests, each time as the only argument beyond the
        /// shared eight.
        /// </summary>
        [ProtoMember(9)]
	    public int aId = default(int);

    }
	
    [ProtoContract]
    public class ActivitygetdrawinfoSendBase : Data 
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
	    public int aId = default(int);

    }
	
    [ProtoContract]
    public class ActivitygethutinfoReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// hutActivity is null when absent, while hutActivityRank at tag 5 starts as an empty list
        /// because of its initializer; the two are decoded independently.
        /// </summary>
        [ProtoMember(4)]
	    public HutActivityDataBase hutActivity = default(HutActivityDataBase);

        [ProtoMember(5)]
	    public List<HutActivityRankDataBase> hutActivityRank = new List<HutActivityRankDataBase>();
    }

    [ProtoContract]
    public class ActivitygethutinfoSendBase : Data 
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
	    public int aId = default(int);

    }
	
    [ProtoContract]
    public class ActivitygetmultiinfoReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// rechargeActivity is the only payload of the getmultiinfo response; its request class
        /// sends no argument beyond the shared tags 1 to 8.
        /// </summary>
        [ProtoMember(4)]
	    public List<RechargeActivityDataBase> rechargeActivity = new List<RechargeActivityDataBase>();
    }

    [ProtoContract]
    public class ActivitygetmultiinfoSendBase : Data 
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
	
    /// <summary>
    /// This request adds num at tag 10 after aId at tag 9. For example, aId 3 and num 2 encode as
    /// two varint fields with those tags, and a num of zero is left off the wire.
    /// </summary>
    [ProtoContract]
    public class ActivitygetmultirewardSendBase : Data 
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
	    public int aId = default(int);

        [ProtoMember(10)]
	    public int num = default(int);

    }
	
    [ProtoContract]
    public class ActivitygetshipinfoReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);

        /// <summary>
        /// Like defeatDemonActivity, shipActivity is a single nested message and decodes as null
        /// when the sender leaves tag 4 out.
        /// </summary>
        [ProtoMember(4)]
	    public ShipActivityDataBase shipActivity = default(ShipActivityDataBase);
    }

    [ProtoContract]
    public class ActivitygetshipinfoSendBase : Data 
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
	    public int aId = default(int);

    }
	
    [ProtoContract]
    public class ActivitypaydrawawardrefreshSendBase : Data 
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
	    public int aId = default(int);

    }
	
    /// <summary>
    /// The response carries only the three common status fields; anything the exchange changes is
    /// not returned in this message.
    /// </summary>
    [ProtoContract]
    public class ActivityshipexchangeReturnBase : Data 
    {
        [ProtoMember(1)]
	    public int serverTime = default(int);

        [ProtoMember(2)]
	    public int ret = default(int);

        [ProtoMember(3)]
	    public string retmsg = default(string);
    }

    [ProtoContract]
    public class ActivityshipexchangeSendBase : Data 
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
	    public int aId = default(int);

        /// <summary>
        /// reward is a string at tag 10, not a list of ItemDataBase as in the response classes; a
        /// null value is not written, so the receiver sees the field as absent.
        /// </summary>
        [ProtoMember(10)]
	    public string reward = default(string);

    }
