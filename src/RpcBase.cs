/*
 * Runs one HTTP request per RpcBase instance as a Unity coroutine and hands the reply to subclass
 * hooks and event listeners. GetRequest starts GetRequestEnum, which queues the instance in the
 * static rpcList so that only one request runs at a time. It then drives execute, which builds the
 * URL and encrypted body and retries until a response arrives without error. A gzip reply is
 * stored in bytes, after which HttpRequestSend calls resultHandler and dispatches
 * OPERATION_DATA_READY. Any other reply is treated as error text, shown in a popup and passed to
 * failHandler. The static success flag is shared by all instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using LuaInterface;
using UnityEngine;

public class RpcBase : EventDispatcher
{
    /// <summary>
    /// Sent as the act query parameter, or used as the whole URL when isOnlyRpc is true.
    /// </summary>
    public string method;
    public byte[] postdata;
    public byte[] bytes;

    public string text;
    public bool lockScreen = true;
    /// <summary>
    /// When true, a plain GET is sent to method with no headers, uid or encryption.
    /// </summary>
    public bool isOnlyRpc = false;
    /// <summary>
    /// When set, this receives the WWW instead of the gzip check and resultHandler, and execute
    /// then stops without hiding the wait icon.
    /// </summary>
    public Action<WWW> callBack;
    static public string debugId = string.Empty;

    static public string url = "http://10.4.0.24/";
    static public string host = "game-host.example";

    static public string uid = string.Empty;

    public RpcBase()
    {
    }

    public virtual void AddEventListener(Action<BaseEvent> listener)
    {
        base.AddEventListener(OperationEvent.OPERATION_DATA_READY, listener, 0, false);
    }

    public virtual void RemoveEventListener(Action<BaseEvent> listener)
    {
        base.RemoveEventListener(OperationEvent.OPERATION_DATA_READY, listener);
    }

    /// <summary>
    /// Reset by every execute and set only after an error-free response, so it reflects the latest
    /// request.
    /// </summary>
    static public bool success = false;
    private const float TIMEOUT_SECONDS = 30;

    /// <summary>
    /// Acts as a FIFO queue: only the instance at index 0 proceeds, and it is removed when its run
    /// ends.
    /// </summary>
    static public List<RpcBase> rpcList = new List<RpcBase>();

    public virtual void GetRequest()
    {
        CoroutineUtil.Instance.StartCoroutine(GetRequestEnum());
    }

    public virtual IEnumerator GetRequestEnum()
    {
        rpcList.Add(this);
        while (rpcList.Count <= 0 || rpcList[0] != this)
        {
            yield return new WaitForEndOfFrame();
        }
        IEnumerator exec = execute();
        while (true)
        {
            object current;
            // MoveNext is wrapped in try because a yield cannot sit inside try/catch. A thrown
            // exception ends this request but still reaches the Remove, so later queued requests
            // are not blocked.
            try
            {
                if (!exec.MoveNext())
                {
                    break;
                }
                current = exec.Current;
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
                break;
            }
            yield return current;
        }
        rpcList.Remove(this);
    }

    public virtual IEnumerator execute()
    {
        if (lockScreen)
        {
            RpcWaitIcon.Show();
        }
        string postUrl = method;
        byte[] encryptPostdata = null;
        Dictionary<string, string> requestHeaders = null;
        if (!isOnlyRpc)
        {
            requestHeaders = new Dictionary<string, string>();
            requestHeaders.Add("Content-Type", "application/octet-stream");
            // uid is appended straight after method with no separator.
            postUrl = url + "?act=" + method + uid;
            encryptPostdata = LuaDLL.EncryptData(postdata, 1);
        }
        WWW www = null;
        success = false;
        bool succ = false;
        bool timeOut = false;
        // There is no retry limit. The loop only ends on an error-free response, and
        // PopUpUI.isChoose decides only whether the wait icon comes back, not whether it retries.
        do
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                if (lockScreen)
                {
                    RpcWaitIcon.Hide();
                }
                UIManager.Unlock();
                yield return MainGame.instance.StartCoroutine(PopUpUI.ShowAndWait(Localization.Get("webconnecterror1")));
                if (PopUpUI.isChoose)
                {
                    if (lockScreen)
                    {
                        RpcWaitIcon.Show();
                    }
                }
            }
            else
            {
                timeOut = false;
                if (!isOnlyRpc)
                {
                    www = new WWW(postUrl, encryptPostdata, requestHeaders);
                }
                else
                {
                    www = new WWW(postUrl);
                }
                // Realtime is used so that Time.timeScale does not stretch the 30 second limit.
                float checkTime = Time.realtimeSinceStartup + TIMEOUT_SECONDS;
                while (!www.isDone && Time.realtimeSinceStartup < checkTime)
                {
                    yield return new WaitForFixedUpdate();
                }
                if (Time.realtimeSinceStartup >= checkTime)
                {
                    timeOut = true;
                }
                // A timeout retries silently after half a second, with no popup.
                if (timeOut)
                {
                    www = null;
                    yield return new WaitForSeconds(0.5f);
                }
                else if (!string.IsNullOrEmpty(www.error))//检测是否链接上服务器
                {
                    if (lockScreen)
                    {
                        RpcWaitIcon.Hide();
                    }
                    UIManager.Unlock();
                    yield return MainGame.instance.StartCoroutine(PopUpUI.ShowAndWait(Localization.Get("webconnecterror3") + www.error));
                    if (PopUpUI.isChoose)
                    {
                        if (lockScreen)
                        {
                            RpcWaitIcon.Show();
                        }
                    }
                    www = null;
                }
                else
                {
                    Profile.reconnet = 0;
                    success = true;
                    succ = true;
                }
            }
        } while (!succ);
        if (callBack != null)
        {
            callBack(www);
            yield break;
        }
        // The first three bytes must match the gzip header (1F 8B 08). Anything shorter or
        // different is read as plain-text error.
        if (www.bytes.Length < 3 || www.bytes[0] != 31 || www.bytes[1] != 139 || www.bytes[2] != 8)
        {
            UIManager.Unlock();
            if (lockScreen)
            {
                RpcWaitIcon.Hide();
            }
            text = www.text;

            // Only when this returns true is a popup shown. The text is split at its first '|', so
            // "abc|def" gives text "abc" and err "def".
            if (UserUnionData.UnionErrorHandler(text))
            {
                string err = null;
                int at = text.IndexOf('|');
                if (at >= 0)
                {
                    err = text.Substring(at + 1, text.Length - (at + 1));
                    text = text.Substring(0, at);
                }

                showErrorPopup(text, err);
            }

            // failHandler runs whether or not a popup was shown, and gets the text with any part
            // after '|' removed.
            failHandler(text);
            www.Dispose();
            www = null;
            yield break;
        }
        // The bytes are kept still compressed; subclasses can decode them with deserial.
        bytes = www.bytes;
        www.Dispose();
        www = null;
        HttpRequestSend();
    }

    void showErrorPopup(string text, string err = null)
    {
        // Looks up a description keyed by the error text, falling back to the raw text. The
        // version case also needs err, which is opened through SDK on confirm.
        ErrorMessagesInfoData info;
        string desc = text;
        if (StaticData.Instance != null && StaticData.Instance.errorDictionary != null
            && StaticData.Instance.errorDictionary.TryGetValue(text, out info))
        {
            desc = info.desc;
        }

        if (err != null && text == "The game version is too old, please download the latest version")
        {
            desc = Localization.Get("updateVersion");
            UIManager.Open<PopUpUI>().SetPopUI(PopUpUI.PopUpType.Default, desc, null, null, (go, confirm) =>
            {
                if (confirm)
                {
                    SDK.TryShowWebNew(err);
                }
            });
        }
        else if (text == "needreloadgame")
        {
            // The delegate is built once and cached in the static po, so it is reused on later
            // calls.
            if (po == null)
            {
                po = (go, confirm) =>
                {
                    if (confirm)
                    {
                        MainGame.instance.StartCoroutine(MainGame.instance.ReLoadMainUI());
                    }
                };
            }
            UIManager.Open<PopUpUI>().SetPopUI(PopUpUI.PopUpType.Default, desc, null, null, po);
        }
        else if (text == "9999stop")
        {
            UIManager.Open<ServerStopPopup>();
        }
        else
        {
            UIManager.Open<PopUpUI>().SetPopUI(desc);
        }
    }

    private static PopUpUI.ChooseDelegate po;


    public virtual void HttpRequestSend()
    {
        // resultHandler runs before the event so that listeners see data already parsed by the
        // subclass.
        resultHandler();
        DispatchEvent(new BaseEvent(OperationEvent.OPERATION_DATA_READY));
        if (lockScreen)
        {
            RpcWaitIcon.Hide();
        }
    }

    /// <summary>
    /// Override hook for a successful gzip reply, which is held in bytes.
    /// </summary>
    public virtual void resultHandler()
    {
    }

    public virtual void failHandler(string error)
    {

    }

    /// <summary>
    /// para must be of type T, or the cast throws before serializing.
    /// </summary>
    public static byte[] serial<T>(object para)
    {
        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, (T)para);
        return ms.ToArray();
    }

    public static T deserial<T>(byte[] msg)
    {
        // The reply is gunzipped first, then protobuf-decoded. deserialNodecode skips the gunzip
        // step for payloads that are already plain.
        MemoryStream ms = new MemoryStream(GZIP.Decode(msg));
        return ProtoBuf.Serializer.Deserialize<T>(ms);
    }
    public static T deserialNodecode<T>(byte[] msg)
    {
        MemoryStream ms = new MemoryStream(msg);
        return ProtoBuf.Serializer.Deserialize<T>(ms);
    }
}
