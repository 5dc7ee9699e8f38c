using SharpCompress.Compressors.LZMA;
using Xunit;

namespace Tests.Libs
{
    /// <summary>
    /// The replays and the battle reconnect unpack their battle data with SevenZipTransition (LZMA).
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
        public void BattleRecordIsUnpackedIntoItsOperations()
        {
            // An int count, then each operation as a short length and its bytes (big endian)
            byte[] first = new byte[300];
            for (int i = 0; i < first.Length; i++)
            {
                first[i] = (byte)(i % 7 == 0 ? i : i / 100);
            }
            byte[] second = new byte[] { 9, 8, 7 };
            MemoryStream plain = new MemoryStream();
            plain.Write(new byte[] { 0, 0, 0, 2, 1, 44 }, 0, 6);
            plain.Write(first, 0, first.Length);
            plain.Write(new byte[] { 0, 3 }, 0, 2);
            plain.Write(second, 0, second.Length);

            WCGBattleRecorder recorder = new WCGBattleRecorder();

            Assert.True(recorder.fromString(System.Convert.ToBase64String(_lzmaAlone(plain.ToArray()))));
            Assert.Equal(new[] { first, second }, recorder.getOpts());
        }
    }
}
