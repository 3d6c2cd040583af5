// Stand-in for the LZMA SDK's C# coder (SevenZip.Compression.LZMA), over the SharpCompress
// package: its Decoder is the same coder, and encoding goes through its LzmaStream. The caller
// (Assets) writes and reads the LZMA-alone layout: 5 property bytes, 8-byte length, stream.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        readonly SharpCompress.Compressors.LZMA.Decoder decoder = new SharpCompress.Compressors.LZMA.Decoder();

        public void SetDecoderProperties(byte[] properties) { decoder.SetDecoderProperties(properties); }

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            decoder.Code(inStream, outStream, inSize, outSize, null);
        }
    }

    public class Encoder
    {
        readonly LzmaEncoderProperties properties = new LzmaEncoderProperties(false);

        /// <summary>Writes the 5 property bytes (lc/lp/pb and dictionary size) that Code will use.</summary>
        public void WriteCoderProperties(Stream outStream)
        {
            byte[] props;
            using (var probe = new LzmaStream(properties, false, new MemoryStream())) props = probe.Properties;
            outStream.Write(props, 0, props.Length);
        }

        /// <summary>Compresses inSize bytes of inStream (all of it when negative) onto outStream, which stays open.</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            var buffer = new MemoryStream();
            using (var lzma = new LzmaStream(properties, false, buffer))
            {
                byte[] chunk = new byte[81920];
                long left = inSize < 0 ? long.MaxValue : inSize;
                int n;
                while (left > 0 && (n = inStream.Read(chunk, 0, (int)System.Math.Min(chunk.Length, left))) > 0)
                {
                    lzma.Write(chunk, 0, n);
                    left -= n;
                }
            }
            byte[] packed = buffer.ToArray();
            outStream.Write(packed, 0, packed.Length);
        }
    }
}
