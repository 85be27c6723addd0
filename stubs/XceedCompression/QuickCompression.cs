// Stand-in for a commercial compression library's QuickCompression. It hands the work to
// System.IO.Compression's DeflateStream: every method compresses as plain Deflate, so data
// written by this stand-in is read back by it (not by the original library's Deflate64).
using System;
using System.IO;
using System.IO.Compression;

namespace Xceed.Compression
{
	public enum CompressionMethod { Deflated64 }

	public enum CompressionLevel { Highest }

	public static class QuickCompression
	{
		public static byte[] Compress(byte[] buffer, int offset, int count, CompressionMethod method, CompressionLevel level)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (DeflateStream deflate = new DeflateStream(output, System.IO.Compression.CompressionLevel.Optimal, true))
					deflate.Write(buffer, offset, count);
				return output.ToArray();
			}
		}

		public static byte[] Decompress(byte[] buffer, CompressionMethod method)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (DeflateStream inflate = new DeflateStream(new MemoryStream(buffer), CompressionMode.Decompress))
					inflate.CopyTo(output);
				return output.ToArray();
			}
		}
	}
}
