using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// A TCP connection with events, as ChatClient uses it: Connect, then "socket_connect" or
/// "socket_connect_faild"; "socket_data" each frame data has arrived (ReadUTFBytes takes it);
/// "socket_close" when the peer closes or Close(true) is called. The connection is watched by a
/// coroutine on CoroutineUtil, so the events come on the engine's frames, never on a network
/// thread. WriteUTFBytes buffers text that Flush sends.
/// </summary>
public class Socket : EventDispatcher
{
	private TcpClient client;
	private NetworkStream stream;
	private readonly MemoryStream output = new MemoryStream();
	private readonly StringBuilder input = new StringBuilder();
	private readonly Decoder decoder = Encoding.UTF8.GetDecoder();

	public void Connect(string host, int port)
	{
		Close(false);
		TcpClient c = new TcpClient();
		Task connecting;
		try
		{
			connecting = c.ConnectAsync(host, port);
		}
		catch (Exception e)
		{
			connecting = Task.FromException(e);
		}
		client = c;
		CoroutineUtil.Instance.StartCoroutine(Watch(c, connecting));
	}

	private IEnumerator Watch(TcpClient c, Task connecting)
	{
		// At least one frame passes, so no event arrives before Connect has returned.
		do
		{
			yield return null;
		} while (!connecting.IsCompleted);
		if (c != client)
		{
			yield break;
		}
		if (connecting.Status != TaskStatus.RanToCompletion)
		{
			client = null;
			c.Close();
			Send("socket_connect_faild");
			yield break;
		}
		stream = c.GetStream();
		Send("socket_connect");
		byte[] buffer = new byte[8192];
		char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
		while (c == client)
		{
			bool closed = false, got = false;
			try
			{
				System.Net.Sockets.Socket s = c.Client;
				while (s.Available > 0)
				{
					int n = stream.Read(buffer, 0, Math.Min(buffer.Length, s.Available));
					input.Append(chars, 0, decoder.GetChars(buffer, 0, n, chars, 0));
					got = true;
				}
				closed = s.Poll(0, SelectMode.SelectRead) && s.Available == 0;
			}
			catch (Exception)
			{
				closed = true;
			}
			if (got)
			{
				Send("socket_data");
			}
			if (closed && c == client)
			{
				Close(true);
			}
			yield return null;
		}
	}

	// A listener's error is logged; it must not stop the watch.
	private void Send(string type)
	{
		try
		{
			DispatchEvent(new BaseEvent(type));
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>All the text received and not read yet.</summary>
	public string ReadUTFBytes()
	{
		string text = input.ToString();
		input.Length = 0;
		return text;
	}

	public void WriteUTFBytes(string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		output.Write(bytes, 0, bytes.Length);
	}

	/// <summary>Sends what was written; without a connection it is dropped.</summary>
	public void Flush()
	{
		if (stream != null)
		{
			output.WriteTo(stream);
		}
		output.SetLength(0);
	}

	/// <summary>Ends the connection, if there is one; with dispatch set, "socket_close" follows.</summary>
	public void Close(bool dispatch)
	{
		TcpClient c = client;
		client = null;
		stream = null;
		output.SetLength(0);
		input.Length = 0;
		decoder.Reset();
		if (c == null)
		{
			return;
		}
		c.Close();
		if (dispatch)
		{
			Send("socket_close");
		}
	}
}
