using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Loads one address (http:// or file://) with WWW on CoroutineUtil and hands itself to the
/// callback when done; MainGame's version check and resource download use it.
/// </summary>
public class HttpLoader
{
	public string url;
	public WWW www;
	private Action<HttpLoader> callback;

	public HttpLoader(string url, Action<HttpLoader> callback)
	{
		this.url = url;
		this.callback = callback;
		CoroutineUtil.Instance.StartCoroutine(Load());
	}

	public bool ok { get { return string.IsNullOrEmpty(www.error); } }
	public byte[] bytes { get { return www.bytes; } }
	public string text { get { return www.text; } }

	private IEnumerator Load()
	{
		www = new WWW(url);
		while (!www.isDone)
			yield return null;
		callback(this);
	}
}
