/*
 * Computes 32-bit FNV hashes through the HashAlgorithm base, which feeds input chunks to HashCore
 * and then calls HashFinal. The running value lives in the hash field, so one chunk carries on
 * from the last. FNV1_32 multiplies by the prime before mixing in each byte, while FNV1a_32 mixes
 * first, so the two give different results for the same input.
 */
using System;
using System.Text;
using System.Security.Cryptography;
namespace Destiny.Framework
{
	public class FNV1_32 : HashAlgorithm
	{
		public FNV1_32()
		{
			this.HashSizeValue = 32;
			// Seeds hash with the offset basis so that a new instance can take data at once.
			this.Initialize();
		}
		private static readonly UInt32 FNV_prime = 16777619;
		private static readonly UInt32 offset_basis = 2166136261;
		protected UInt32 hash;
		public override void Initialize()
		{
			this.hash = offset_basis;
		}
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			int end = ibStart + cbSize;
			for (int i = ibStart; i < end; i++)
			{
				// FNV-1 order: multiply first, then fold in the byte.
				this.hash *= FNV_prime;
				this.hash ^= (UInt32)array[i];
			}
		}
		protected override byte[] HashFinal()
		{
			// Four bytes in the machine's byte order, matching HashSizeValue of 32 bits.
			return BitConverter.GetBytes(this.hash);
		}
	}
	public class FNV1a_32 : HashAlgorithm
	{
		public FNV1a_32()
		{
			this.HashSizeValue = 32;
			this.Initialize();
		}
		private static readonly UInt32 FNV_prime = 16777619;
		private static readonly UInt32 offset_basis = 2166136261;
		protected UInt32 hash;
		public override void Initialize()
		{
			this.hash = offset_basis;
		}
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			int i = ibStart;
			int end = ibStart + cbSize;
			while (i < end)
			{
				// FNV-1a order: fold in the byte first, then multiply.
				this.hash = (this.hash ^ (UInt32)array[i]) * FNV_prime;
				i++;
			}
		}
		protected override byte[] HashFinal()
		{
			return BitConverter.GetBytes(this.hash);
		}
	}
}
