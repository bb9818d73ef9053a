/*
 * Gzip helpers that turn a file, a byte array or a stream into an in-memory gzip byte array, and
 * turn such an array back into raw bytes. Every method gathers its whole result in a MemoryStream,
 * so memory use grows with the size of the payload. The file and stream overloads copy input in
 * 32768-byte chunks. Each compress method reads the MemoryStream only after the GZipStream is
 * disposed, because disposing it writes the final block and trailer.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace PELBETOR.Adapter.DataTransferLib
{
    public class ZipHelper
    {
        public static byte[] Compress(string filePath)
        {
            byte[] gzip;
            // FileMode.Open throws if the file does not exist.
            using (FileStream fs = new FileStream(filePath, FileMode.Open))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // leaveOpen is true so ms stays usable after the inner using disposes the
                    // GZipStream.
                    using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
                    {
                        byte[] buffer = new byte[32768];

                        int read = fs.Read(buffer, 0, buffer.Length);

                        while (read > 0)
                        {
                            zip.Write(buffer, 0, read);
                            read = fs.Read(buffer, 0, buffer.Length);
                        }
                    }

                    // Taken after the gzip stream is closed; reading earlier would miss the
                    // trailing bytes.
                    gzip = ms.ToArray();
                }
            }
            return gzip;
        }

        /// <summary>
        /// Compress binary data
        /// </summary>
        /// <param name="raw">Uncompressed data</param>
        /// <returns>Compressed data</returns>
        public static byte[] Compress(byte[] raw)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(memory, CompressionMode.Compress, true))
                {
                    zip.Write(raw, 0, raw.Length);
                }
                
                return memory.ToArray();
            }
        }

        public static byte[] Compress(Stream input)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                // Without leaveOpen, disposing the GZipStream also closes memory, but
                // MemoryStream.ToArray still returns the data of a closed stream.
                using (GZipStream zip = new GZipStream(memory, CompressionMode.Compress))
                {
                    byte[] buffer = new byte[32768];

                    // Reads from the stream's current position until Read returns 0.
                    int read = input.Read(buffer, 0, buffer.Length);

                    while (read > 0)
                    {
                        zip.Write(buffer, 0, read);
                        read = input.Read(buffer, 0, buffer.Length);
                    }
                }

                return memory.ToArray();
            }
        }

        public static byte[] Decompress(byte[] gzip)
        {
            // If the bytes are not valid gzip, Read throws; the finally block still disposes both
            // streams before the exception leaves.
            GZipStream gz = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress);

            MemoryStream memory = new MemoryStream();

            try
            {
                var buffer = new byte[32768];
                var read = 0;
                // Each pass appends up to 32768 bytes; a Read result of 0 marks the end of the
                // decompressed data and returns it.
                while (true)
                {
                    read = gz.Read(buffer, 0, buffer.Length);
                    if (read > 0)
                    {
                        memory.Write(buffer, 0, read);
                        memory.Flush();
                    }
                    if (read <= 0)
                    {
                        return memory.ToArray();
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

            finally
            {
                gz.Dispose();
                memory.Dispose();
            }
        }
    }
}
