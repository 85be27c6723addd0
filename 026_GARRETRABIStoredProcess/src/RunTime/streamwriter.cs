using System;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

/* ------------------------------------------------------------------ 
   NAME
   streamwriter.cs  - .NET Stream support for the Stored Process .NET API.

   DESCRIPTION
   This class is for streaming data out of an Stored Process, this class 
   providing support for all of the .NET IO.Stream concepts.

   Streams, in this context, are stream of bytes.  Http headers can also be 
   handled or read off the stream as well.
 */
namespace GARRETRA.BI.StoredProcess.RunTime
{
    /// <summary>
    /// StreamWriter is a writer for writing out blogs from a Stored Process.
    /// This is a .NET System.IO.Stream class.
    /// </summary>
    /// COMPATIBLE_V8
    public class StreamWriter : System.IO.Stream
    {
        /// <summary>
        /// Write-only, forward-only stream into one cache entry. The COM writer is owned here and
        /// released by Close.
        /// </summary>
        GARRETRACache.CacheWriter m_cacheWrtr;
        bool m_closed;
        StoredProcess m_parentSP;
        private static ResourceManager m_rm = null;

        /// <summary>
        /// The English message text doubles as the resource key. ResourceManager.GetString returns
        /// null for a key it does not have.
        /// </summary>
        private static String r(String key)
        {
            if (m_rm == null)
            {
                m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
            }
            return m_rm.GetString(key);
        }

        /// <summary>
        /// Bytes handed to the cache since construction.
        /// </summary>
        long m_currentByteCount = 0;

        /// <summary>
        /// For internal use.
        /// </summary>
        internal StreamWriter(GARRETRACache.CacheWriter saswrtr, StoredProcess parentSP)
        {
            m_cacheWrtr = saswrtr;
            m_parentSP = parentSP;
            m_closed = false;
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Property for determining if this StreamWriter supports reading or not.
        /// </summary>
        public override bool CanRead
        {
            get { return false; }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Property for determining if this StreamWriter supports writing or not.
        /// </summary>
        public override bool CanWrite
        {
            get { return true; }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Property for determining if this StreamWriter supports seeking or not.
        /// </summary>
        public override bool CanSeek
        {
            get { return false; }
        }

        /// <summary>
        /// Flush has nothing to do: each Write hands its bytes to the cache writer at once.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Length is not a supported property for a StreamWriter.
        /// </summary>
        public override long Length
        {
            get { throw new NotSupportedException(r("Length is not supported")); }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// The setting of the Position is not supported, getting returns the 
        /// number of bytes that has been written off the Stream.
        /// </summary>
        public override long Position
        {
            get { return m_currentByteCount; }
            set { throw new NotSupportedException(r("Setting the Position is not supported")); }
        }

        /// <summary>
        /// Seek is not supported operation for a StreamWriter.
        /// </summary>
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            throw new NotSupportedException(r("Seek is not supported"));
        }

        /// <summary>
        /// SetLength is not supported operation for a StreamWriter.
        /// </summary>
        public override void SetLength(long pos)
        {
            throw new NotSupportedException(r("SetLength is not supported"));
        }

        /// <summary>
        /// Read is unsupported for a StreamWriter.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException(r("Read is not supported"));
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Write is a required operation for a stream to implement.  The stream will
        /// write out the number of bytes in count from the buffer starting at the offset.
        /// </summary>
        /// <param name="buffer">The source of the bytes to write to the stream.</param>
        /// <param name="offset">The starting point in the buffer at which to begin writing.</param>
        /// <param name="count">The number of bytes to write to the stream from the offset into the buffer.</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (m_closed)
            {
                throw new NotSupportedException(r("The writer has been closed."));
            }

            // The offset must fall inside the buffer even when count is 0.
            if (buffer.Length <= offset)
            {
                throw new NotSupportedException(r("Buffer is too small for given offset, buffer.Lengt") + buffer.Length.ToString() + r(", offset=") + offset.ToString());
            }
            if (buffer.Length < offset + count)
            {
                throw new NotSupportedException(r("Buffer is too small for given offset and count, bu") + buffer.Length.ToString() + r(", offset=") + offset.ToString() + r(", count=") + count.ToString());
            }

            // The cache writer takes a whole array, so the requested slice is copied into one of
            // exactly count bytes. Offset 4 with count 3 sends buffer[4] through buffer[6].
            byte[] newBuffer = new byte[count];
            for (int cCount = 0; cCount < count; cCount++)
            {
                newBuffer[cCount] = buffer[offset + cCount];
            }

            Array iWriteData = newBuffer;
            m_cacheWrtr.Write(ref iWriteData);
            // Counted only after the cache call returns. If Write throws, Position does not
            // include that slice.
            m_currentByteCount += count;
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Close is a required operation for any Stream.  The caller is responsible for closing
        /// the StreamWriter when finish writing the Stream.
        /// The Stored Process Server will eventually call CacheWriter::Close which will release
        /// it's resources from it's cache_descriptor class.  This Close will also close the network
        /// connection to the caller of the Stored Process Server.
        /// </summary>
        public override void Close()
        {
            // Calling Close again does nothing. ReleaseComObject is repeated until the count
            // reaches zero, and after that m_cacheWrtr must not be touched.
            if (!m_closed)
            {
                m_cacheWrtr.Close();
                /* Release the COM object, this should remove it's reference from our CacheService */
                while (Marshal.IsComObject(m_cacheWrtr) && Marshal.ReleaseComObject(m_cacheWrtr) != 0) ;
                m_closed = true;
            }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Allows the caller to write Http Header values.
        /// </summary>
        /// <param name="name">Name of the HTTP-Header</param>
        /// <param name="valu">The value contained in the HTTP-Header</param>
        public void SetHeader(String name, string valu)
        {
            m_cacheWrtr.SetProperty(name, "HTTP:" + valu);
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Allows the caller to write Http Header values.
        /// </summary>
        /// <param name="name">Array of names of the HTTP-Headers</param>
        /// <param name="valu">Arrya of values contained in the HTTP-Headers</param>
        public void SetHeaderValue(String[] name, String[] valu)
        {
            // Lengths are checked before any header is set, so a mismatch writes none of them.
            if (name.Length != valu.Length)
            {
                throw new NotSupportedException(r("The name and valu arrays must be of the same size"));
            }
            // Headers are set in array order, one cache property per pair.
            for (int cIdx = 0; cIdx < name.Length; cIdx++)
            {
                SetHeader(name[cIdx], valu[cIdx]);
            }
        }
    }
}
