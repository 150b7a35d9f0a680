namespace CommonLib
{
    public static class Helper
    {
        public static byte[] CreateByteArray(string content)
        {
            char[] chars = content.ToCharArray();
            byte[] vals = new byte[chars.Length];

            for (int i = 0; i < chars.Length; i++)
            {
                // Keeps only the low byte, so characters above 255 lose information.
                vals[i] = (byte)chars[i];
            }
            return vals;
        }
    }
}
