/*
 * Holds four strings in one masked byte array and decodes each string on first request. The static
 * constructor unmasks Data in place by XORing byte i with i and 170. Each accessor reads a fixed
 * UTF-8 slice: 0–15, 15–21, 21–38 and 38–41, which together cover all 41 bytes.
 */
namespace ManifestResources
{
    internal class ManifestStrings
    {
        internal static byte[] Data;
        internal static string[] Cache;

        private static string Decode(int index, int offset, int length)
        {
            string value = System.Text.Encoding.UTF8.GetString(Data, offset, length);
            Cache[index] = value;
            return value;
        }

        public static string String0()
        {
            // A null slot means the string is not decoded yet. Decode fills the slot, so later
            // calls return the cached string.
            return Cache[0] ?? Decode(0, 0, 15);
        }

        public static string String1()
        {
            return Cache[1] ?? Decode(1, 15, 6);
        }

        public static string String2()
        {
            return Cache[2] ?? Decode(2, 21, 17);
        }

        public static string String3()
        {
            return Cache[3] ?? Decode(3, 38, 3);
        }

        static ManifestStrings()
        {
            Cache = new string[4];
            Data = new byte[] { 231, 202, 198, 192, 200, 202, 223, 217, 244, 198, 210, 210, 207, 200, 202, 225, 233, 211, 217, 203, 206, 243, 213, 223, 192, 210, 194, 200, 230, 197, 219, 197, 239, 249, 252, 224, 235, 252, 205, 253, 235 };
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = (byte)(Data[i] ^ i ^ 170);
            }
        }
    }
}
