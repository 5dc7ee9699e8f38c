using System;
using System.IO;

/// <summary>
/// 7-Zip 解压: unpacks the LZMA data of the battle records and the reconnect battle state. The data
/// is in the LZMA alone format: 5 bytes of coder properties, the unpacked size as an 8-byte little
/// endian integer, then the coded bytes. The decoding itself is SharpCompress's LZMA decoder.
/// </summary>
public class SevenZipTransition
{
    public byte[] Decoder(byte[] _data)
    {
        using (MemoryStream input = new MemoryStream(_data))
        using (MemoryStream output = new MemoryStream())
        {
            byte[] properties = new byte[5];
            input.ReadExactly(properties, 0, 5);
            byte[] sizeBytes = new byte[8];
            input.ReadExactly(sizeBytes, 0, 8);
            long outSize = BitConverter.ToInt64(sizeBytes, 0);

            SharpCompress.Compressors.LZMA.Decoder decoder = new SharpCompress.Compressors.LZMA.Decoder();
            decoder.SetDecoderProperties(properties);
            decoder.Code(input, output, input.Length - input.Position, outSize, null);
            return output.ToArray();
        }
    }
}
