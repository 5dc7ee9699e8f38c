/*
 * Decodes fixed-width symbols one bit at a time with a binary tree of adaptive bit models. Node m
 * has children 2m and 2m+1, and index 0 is never used. Decode reads the most significant bit
 * first; ReverseDecode reads the least significant bit first. The static overload runs the reverse
 * walk over a shared model array at an offset. Init must run before decoding.
 */
using System;
using SevenZip;

namespace SevenZip.Compression.RangeCoder
{
	struct BitTreeDecoder
	{
		BitDecoder[] Models;
		int NumBitLevels;

		public BitTreeDecoder(int numBitLevels)
		{
			NumBitLevels = numBitLevels;
			Models = new BitDecoder[1 << numBitLevels];
		}

		public void Init()
		{
			for (UInt32 i = 1; i < (1 << NumBitLevels); i++)
				Models[i].Init();
		}

		public UInt32 Decode(Decoder rangeDecoder)
		{
			UInt32 m = 1;
			for (int bitIndex = NumBitLevels; bitIndex > 0; bitIndex--)
				m = (m << 1) + Models[m].Decode(rangeDecoder);
			// m starts at 1 and gains one bit per level, so it ends between 2^n and 2^(n+1)-1;
			// subtracting 2^n leaves the symbol. For n=3 and bits 1,0,1, m goes 1, 3, 6, 13, and
			// 13-8 gives 5.
			return m - ((UInt32)1 << NumBitLevels);
		}

		public UInt32 ReverseDecode(Decoder rangeDecoder)
		{
			UInt32 m = 1;
			UInt32 symbol = 0;
			for(int bitIndex = 0; bitIndex < NumBitLevels; bitIndex++)
			{
				UInt32 bit = Models[m].Decode(rangeDecoder);
				m <<= 1;
				m += bit;
				// The first bit read lands in bit 0: bits 1,1,0 give 3, where Decode would give 6.
				symbol |= (bit << bitIndex);
			}
			return symbol;
		}

		public static UInt32 ReverseDecode(BitDecoder[] Models, UInt32 startIndex,
			Decoder rangeDecoder, int NumBitLevels)
		{
			UInt32 m = 1;
			UInt32 symbol = 0;
			for(int bitIndex = 0; bitIndex < NumBitLevels; bitIndex++)
			{
				UInt32 bit = Models[startIndex + m].Decode(rangeDecoder);
				m <<= 1;
				m += bit;
				symbol |= (bit << bitIndex);
			}
			return symbol;
		}
	}
}
