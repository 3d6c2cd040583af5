using System.IO;
using System.IO.Compression;

/// <summary>
/// gzip compression of request and reply bodies (a reply starts 1f 8b 08). Decode throws on data
/// that is not gzip.
/// </summary>
public class GZIP
{
	public static byte[] Encode(byte[] data)
	{
		MemoryStream ms = new MemoryStream();
		using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
		{
			gz.Write(data, 0, data.Length);
		}
		return ms.ToArray();
	}

	public static byte[] Decode(byte[] data)
	{
		using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
		{
			MemoryStream ms = new MemoryStream();
			gz.CopyTo(ms);
			return ms.ToArray();
		}
	}
}
