/*
 * Binary stream helpers that read a length-prefixed UTF-8 string and copy an exact byte count
 * between streams through a caller's buffer.
 */
using System.Text;
using System.IO;
using Math = System.Math;

  public static class Utils {
      public static string ReadCustomString(this BinaryReader reader) {
         
          // The prefix counts UTF-8 bytes, not characters.
          int byteCount = (int)reader.ReadUInt32();
          byte[] data = reader.ReadBytes(byteCount);
          return Encoding.UTF8.GetString(data);
      }

        public static void CopyToStream(Stream src, Stream dst, byte[] buffer, int numBytes) {
            while (numBytes > 0) {
                int readCount = Math.Min(buffer.Length, numBytes);
                int bytesRead = src.Read(buffer, 0, readCount);
                if (bytesRead == 0)
                    throw new EndOfStreamException();
                dst.Write(buffer, 0, bytesRead);
                numBytes -= bytesRead;
            }
         }
    }
