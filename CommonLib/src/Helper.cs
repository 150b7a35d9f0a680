/*
 * Encodes a string as a new UTF-8 byte array through one static helper.
 */
using System.Text;

namespace CommonLib
{
    public static class Helper
    {
        public static byte[] CreateByteArray(string content)
        {
            return Encoding.UTF8.GetBytes(content);
        }
    }
}
