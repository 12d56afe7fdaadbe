/*
 * Holds a one-byte additive checksum and two static fields shared as global state.
 */
namespace BellaTor.工具
{
    public class CRC
    {
        /// <summary>累加和的低字节</summary>
        public static byte ADD2(byte[] data)
        {
            int sum = 0;
            // For example, 0xFF + 0x02 = 0x101 gives 0x01; an empty array gives 0.
            foreach (byte b in data) sum += b;
            return (byte)(sum & 0xFF);
        }
    }

    public class main
    {
        public static string strStatus = "";
        public static bool isdebug = false;
    }
}
