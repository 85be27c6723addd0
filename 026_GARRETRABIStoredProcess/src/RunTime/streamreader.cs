using System;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Threading;
using GARRETRA.BI.StoredProcess.SupportClasses;

/* ------------------------------------------------------------------ 
   NAME
   streamreader.cs  - .NET Stream support for the Stored Process .NET API.
 
   DESCRIPTION
   This class is for streaming data out of an Stored Process, this class 
   providing support for all of the .NET IO.Stream concepts.

   Streams, in this context, are stream of bytes.  Http headers can also be 
   handled or read off the stream as well.
*/

namespace GARRETRA.BI.StoredProcess.RunTime
{
    /// <summary>
    /// StreamReader is a reader for reading out blobs from a Stored Process.
    /// This is a .NET System.IO.Stream class.
    /// </summary>
    /// COMPATIBLE_V8
    public class StreamReader : System.IO.Stream
    {
        /// <summary>
        /// Read-only, forward-only stream over one cache entry. The COM reader is owned here and
        /// released by Close.
        /// </summary>
        GARRETRACache.CacheReader m_cacheRdr;
        bool m_closed;
        System.Collections.ArrayList m_hdrNames = null;
        System.Collections.ArrayList m_hdrValues = null;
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
        /// Bytes returned to callers since construction or the last Rewind.
        /// </summary>
        long m_currentByteCount = 0;
        /// <summary>
        /// Set when the cache reports -1. Until Rewind, every Read returns 0 without calling the
        /// cache.
        /// </summary>
        bool m_eos = false;
 
        /// <summary>
        /// For internal use.
        /// </summary>
        internal StreamReader(GARRETRACache.CacheReader sasrdr, StoredProcess parentSP)
        {
            m_cacheRdr = sasrdr;
            m_parentSP = parentSP;
            m_closed = false;
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Property for determining if this StreamReader supports reading or not.
        /// </summary>
        public override bool CanRead
        {
            get { return true; }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Property for determining if this StreamReader supports writing or not.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Property for determining if this StreamReader supports seeking or not.
        /// </summary>
        public override bool CanSeek
        {
            get { return false; }
        }

        /// <summary>
        /// Flush is not supported by a StreamReader.
        /// </summary>
        public override void Flush()
        {
            throw new NotSupportedException(r("Flush is not supported"));
        }

        /// <summary>
        /// Length is not a supported property for a StreamReader.
        /// </summary>
        public override long Length
        {
            get { throw new NotSupportedException(r("Length is not supported")); }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// The setting of the Position is not supported, getting returns the 
        /// number of bytes that has been read off the Stream.
        /// </summary>
        public override long Position
        {
            get { return m_currentByteCount; }
            set { throw new NotSupportedException(r("Setting the Position is not supported")); }
        }

        /// <summary>
        /// Seek is not supported operation for a StreamReader.
        /// </summary>
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            throw new NotSupportedException(r("Seek is not supported"));
        }

        /// <summary>
        /// SetLength is not supported operation for a StreamReader.
        /// </summary>
        public override void SetLength(long pos)
        {
            throw new NotSupportedException(r("SetLength is not supported"));
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Read is a required method to implement a Stream.  The method will return
        /// the number of bytes that it reads off the stream.  The caller of this
        /// method will keep calling this method until it returns a 0.  A zero implies
        /// that the End-Of-Stream has been reached.
        /// </summary>
        /// <param name="buffer">The buffer to fill with the bytes read off the Stream.</param>
        /// <param name="offset">The offset into the buffer to start placing the bytes.</param>
        /// <param name="count">The maximum number of bytes to read from the Stream</param>
        /// <returns>Returns the number of bytes read from the Stream. This can be zero if there are no more bytes to read.</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            /* There is the possibility that a zero could get returned on the GARRETRA call, 
               don't convert this into end of stream. */
            if (m_eos)
            {
                return 0;
            }

            // End of stream is checked before closed, so a reader that hit the end and was then
            // closed still returns 0 instead of throwing.
            if (m_closed)
            {
                throw new NotSupportedException(r("The reader has been closed."));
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

            Array iReadData = null;
            int totalBytesRead = 0;
            int readDataLen = 0;
            int theCount = 0;
            /* The Read method is a bit different than what the read interface for GARRETRA does, garretra Read(),
               reads until EOS.  The .NET interface will return after the buffer is filled with 'count' bytes. */
            while ((totalBytesRead < count) && (readDataLen != -1))
            {
                // Asks only for what is still missing. For example, count 100 with chunks of 60
                // and then 40 fills the buffer in two cache calls and returns 100.
                theCount = count - totalBytesRead;
                // -1 means no more data. Any other value keeps the loop going until count bytes
                // have been gathered.
                readDataLen = m_cacheRdr.Read(theCount, ref iReadData);
                // A chunk that arrives together with -1 is still copied before the loop ends.
                if (iReadData.Length > 0) /* Make sure we don't have an empty packet, GARRETRA has them, .NET does not. */
                {
                    /* Put the chunk of read data into the callers buffer */
                    int writeIndex = offset + totalBytesRead;
                    /* GARRETRA returns a byte[] as a Visual Basic type byte() which is Object in .NET land
                       but actually comes accross as an array of bytes or byte[]. */
                    byte[] chunkOfBytes = (byte[])iReadData;
                    for (int i = 0; i < iReadData.Length; i++)
                    {
                        buffer[writeIndex + i] = chunkOfBytes[i];
                    }
                    m_currentByteCount += iReadData.Length; /* Keep track of the total bytes read off the Stream. */
                    totalBytesRead += iReadData.Length; /* Count how many bytes we are passing back to the caller of this method. */
                }
                else if (iReadData.Length == 0) /* Zero returned from cache server, wait a bit, retry. */
                {
                    // An empty chunk with no end marker means data is not ready yet. Read polls
                    // every 10 ms and blocks until bytes or -1 arrive.
                    Thread.Sleep(10);
                }
            }
            /* GARRETRA Read(), a -1 returned indicates no more data. */
            if (readDataLen == -1)
            {
                m_eos = true; /* End Of Data has been reached on the Stream. */
            }
            // This can be less than count only when end of stream was reached during this call.
            return totalBytesRead;  // Returns the actual number of bytes read off the Stream
        }

        /// <summary>
        /// Write is unsupported for a StreamReader.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException(r("Write is not supported"));
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Close is a required operation for any Stream.  The caller is responsible for closing
        /// the StreamReader when finish reading the Stream.
        /// The Stored Process Server will eventually call CacheReader::Close which will release
        /// it's resources from it's cache_descriptor class.  This Close will also close the network
        /// connection to the caller of the Server.
        /// </summary>
        public override void Close()
        {
            // Calling Close again does nothing. ReleaseComObject is repeated until the count
            // reaches zero, and after that m_cacheRdr must not be touched.
            if (!m_closed)
            {
                m_cacheRdr.Close();
                /* Release the COM object, this should remove it's reference from our CacheService */
                while (System.Runtime.InteropServices.Marshal.IsComObject(m_cacheRdr) && System.Runtime.InteropServices.Marshal.ReleaseComObject(m_cacheRdr) != 0) ;
                m_closed = true;
            }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// This property indicates how many bytes are availale to be read off the 
        /// Stream with Read. Unlike Stream.Length this readonly property doesn't mean
        /// anything and usually returns the number of bytes cached already in memory.
        /// </summary>
        public int Available
        {
            // Goes straight to the cache reader, and the value can change between calls. It is not
            // the remaining length of the stream.
            get
            { return m_cacheRdr.Available(); }
        }

        /// <summary>
        /// COMPATIBLE_V8
        /// Rewind puts the BufferedReader back to the start of the Stream of bytes.
        /// </summary>
        public void Rewind()
        { 
            // The end flag and byte count are reset with the cache position, so Read and Position
            // start again from byte 0.
            m_cacheRdr.Rewind(); 
            m_eos = false;
            m_currentByteCount = 0;
        }

        /// <summary>
        /// This method is called the first time GetHeaders or GetHeaderValue is first called
        /// to setup the internal data structures for the Header information.
        /// </summary>
        private void ProcessHeaderInfo()
        {
            // A non-null name list means the headers were already loaded. They are fetched from
            // the cache once per reader.
            if (m_hdrNames != null)
                return;

            m_hdrNames = new ArrayList();
            m_hdrValues = new ArrayList();

            //Force a read to setup the internal data structures in the ip_port_descriptor.
            Array junkdata = null;
            // The zero-byte read has to come before GetCacheProperties, which looks the entry up
            // by the reader's UUID.
            m_cacheRdr.Read(0, ref junkdata);

            GARRETRAStoredProcess.StoredProcessServer sp = m_parentSP.m_stp;
            
            //Get the properties from the ip_port_descriptor
            GARRETRACache.CacheService aCacheSvc = sp.CacheService;
            Array propNames = null, propValues = null;
            aCacheSvc.GetCacheProperties(m_cacheRdr.GetUUID(), ref propNames, ref propValues);

            // Only properties whose names start with "HTTP:", in any letter case, become headers.
            // The five-character prefix is stripped, so "HTTP:Content-Type" becomes
            // "Content-Type".
            for (int idx = propNames.GetLowerBound(0); idx <= propNames.GetUpperBound(0); idx++)
            {
                string key = (string)propNames.GetValue(idx);
                if (key.ToUpper().StartsWith("HTTP:") == true)
                {
                    key = key.Substring(5);
                    m_hdrNames.Add(key);
                    m_hdrValues.Add((string)propValues.GetValue(idx));
                }
            }
        }

        /// <summary>
        /// Allows the caller to interogate the Headers on the Stream.
        /// Returns both name value pairs.
        /// </summary>
        /// <param name="names">Names of the Headers on the Stream.</param>
        /// <param name="values">Values of the Headers on the Stream.</param>
        public void GetHeaders(out string[] names, out string[] values)
        {
            ProcessHeaderInfo();
            // Returns copies. The two arrays line up by index and can be empty.
            names = (string[])m_hdrNames.ToArray(typeof(String));
            values = (string[])m_hdrValues.ToArray(typeof(String));
        }

        /// <summary>
        /// Allows the caller to interogate the Headers on the Stream.
        /// </summary>
        /// <param name="name">Name of the Header to return the Value of.</param>
        /// <param name="caseInsensitive">True for ignoring the case of the name</param>
        /// <returns>Value of the header</returns>
        public string GetHeaderValue(string name, bool caseInsensitive)
        {
            // Returns the first header with a matching name, or null if none matches. Stored names
            // keep their original case.
            ProcessHeaderInfo();
            string targetName;
            if (caseInsensitive)
                targetName = name.ToLower();
            else
                targetName = name;
            string valu = null;
            for (int idx = 0; idx < m_hdrNames.Count; idx++)
            {
                string currName;
                if(caseInsensitive)
                    currName = ((string)m_hdrNames[idx]).ToLower();
                else
                    currName = (string)m_hdrNames[idx];
                if (targetName == currName)
                {
                    valu = (string)m_hdrValues[idx];
                    break;
                }
            }
            return valu;
        }
    }
}
