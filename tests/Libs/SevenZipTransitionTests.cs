using System.IO;
using SharpCompress.Compressors.LZMA;
using Xunit;

namespace Tests.Libs
{
    /// <summary>
    /// The replays and the battle reconnect unpack their battle data with SevenZipTransition.
    /// </summary>
    public class SevenZipTransitionTests
    {
        /// <summary>LZMA alone: the coder properties, the unpacked size (8 bytes), the coded bytes.</summary>
        private static byte[] _lzmaAlone(byte[] _plain)
        {
            MemoryStream coded = new MemoryStream();
            byte[] properties;
            using (LzmaStream encoder = new LzmaStream(new LzmaEncoderProperties(), false, coded))
            {
                encoder.Write(_plain, 0, _plain.Length);
                properties = encoder.Properties;
            }
            MemoryStream framed = new MemoryStream();
            framed.Write(properties, 0, properties.Length);
            framed.Write(System.BitConverter.GetBytes((long)_plain.Length), 0, 8);
            byte[] body = coded.ToArray();
            framed.Write(body, 0, body.Length);
            return framed.ToArray();
        }

        [Fact]
        public void DecoderUnpacksLzmaData()
        {
            byte[] plain = new byte[3000];
            for (int i = 0; i < plain.Length; i++)
            {
                plain[i] = (byte)(i % 7 == 0 ? i : i / 100);
            }

            Assert.Equal(plain, WCGSingleton<SevenZipTransition>.instance.Decoder(_lzmaAlone(plain)));
        }
    }
}
