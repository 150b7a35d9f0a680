using System.Text;

namespace CommonLib
{
    public static class Helper
    {
        public static byte[] CreateByteArray(string content)
        {
            char[] chars = content.ToCharArray();
            byte[] vals = Encoding.UTF8.GetBytes(chars);
            return vals;
        }
    }
}
