using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// 通用转换与日志工具。字节序按 Protocol.cs 的注释：多字节数值低字节在前。
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Null and DBNull give 0. Integer text parses directly. Decimal text is parsed with the
        /// invariant culture and rounded to even, so "2.5" gives 2 and "3.5" gives 4. Anything else
        /// gives 0.
        /// </summary>
        public static int o2i(object o)
        {
            if (o == null || o == DBNull.Value) return 0;
            int i;
            if (int.TryParse(o.ToString(), out i)) return i;
            double d;
            if (double.TryParse(o.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) return (int)Math.Round(d);
            return 0;
        }

        public static string o2s(object o)
        {
            if (o == null || o == DBNull.Value) return "";
            return o.ToString();
        }

        public static float o2f(object o)
        {
            if (o == null || o == DBNull.Value) return 0;
            float f;
            // Only the invariant culture is accepted, so "1,5" fails and returns 0.
            if (float.TryParse(o.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f)) return f;
            return 0;
        }

        /// <summary>一位小数</summary>
        public static string v2s(double v)
        {
            return v.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>在启动目录的 log 文件夹里按日期追加一行日志</summary>
        public static void WriteTextLog(string action, string strMessage, string detail)
        {
            // All logging errors are swallowed so that logging never throws into the caller.
            try
            {
                string dir = Path.Combine(Application.StartupPath, "log");
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".txt");
                File.AppendAllText(file, DateTime.Now.ToString(Program.timeformat) + " " + action + " " + strMessage + " " + detail + Environment.NewLine, Encoding.UTF8);
            }
            catch (Exception)
            {
            }
        }

        public static string byteToHexStr(byte[] bytes, bool space)
        {
            if (bytes == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
                if (space) sb.Append(' ');
            }
            // Trim drops the space after the last byte, so {0x0A, 0xFF} gives "0A FF".
            return sb.ToString().Trim();
        }

        /// <summary>二进制字符串，例如 5 -> "101"</summary>
        public static string ByteTo2jz(byte b)
        {
            return Convert.ToString(b, 2);
        }

        /// <summary>b3 为最高字节</summary>
        public static int byte4toint(byte b3, byte b2, byte b1, byte b0)
        {
            // If b3 has bit 7 set, the result is negative, e.g. FF 00 00 00 gives -16777216.
            return (b3 << 24) | (b2 << 16) | (b1 << 8) | b0;
        }

        public static int byte2toint(byte high, byte low)
        {
            return (high << 8) | low;
        }

        /// <summary>bytes[0] 低字节, bytes[1] 高字节</summary>
        public static int byte2toint(byte[] bytes)
        {
            // The array must hold at least two bytes.
            return byte2toint(bytes[1], bytes[0]);
        }

        /// <summary>有符号 16 位的十分之一，例如 -50 -> -5.0</summary>
        public static float byte2tofloat(byte low, byte high)
        {
            // The short cast sign-extends, e.g. low 0xCE and high 0xFF give -50, which becomes
            // -5.0.
            return (short)((high << 8) | low) / 10f;
        }

        public static byte GetLowByte(int v)
        {
            return (byte)(v & 0xFF);
        }

        public static byte GetHighByte(int v)
        {
            return (byte)((v >> 8) & 0xFF);
        }

        /// <summary>秒数转为可读时长，例如 93784 -> "1d 2h 3m 4s"</summary>
        public static string ConvertSeconds(int seconds)
        {
            TimeSpan t = TimeSpan.FromSeconds(seconds);
            string s = "";
            if (t.Days > 0) s += t.Days + "d ";
            if (t.Days > 0 || t.Hours > 0) s += t.Hours + "h ";
            // Minutes are kept whenever a larger unit is shown, so 3600 gives "1h 0m 0s". Negative
            // input gives only seconds, e.g. -5 gives "-5s".
            if (t.TotalMinutes >= 1) s += t.Minutes + "m ";
            return s + t.Seconds + "s";
        }

        /// <summary>
        /// The first call writes a fresh key pair, including the private key, to config/rsakey.xml.
        /// If that file is lost, earlier ciphertext cannot be decrypted.
        /// </summary>
        private static RSACryptoServiceProvider rsa()
        {
            string keyfile = Path.Combine(Application.StartupPath, "config", "rsakey.xml");
            RSACryptoServiceProvider r = new RSACryptoServiceProvider(2048);
            if (File.Exists(keyfile))
                r.FromXmlString(File.ReadAllText(keyfile));
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(keyfile));
                File.WriteAllText(keyfile, r.ToXmlString(true));
            }
            return r;
        }

        /// <summary>分块 RSA 加密，块之间用换行分隔</summary>
        public static string RsaEncrypt(string text)
        {
            using (RSACryptoServiceProvider r = rsa())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                // OAEP padding uses 42 bytes per block, so a 2048-bit key takes 256 - 42 = 214
                // bytes of plaintext per block.
                int block = r.KeySize / 8 - 42;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < data.Length; i += block)
                {
                    byte[] part = new byte[Math.Min(block, data.Length - i)];
                    Array.Copy(data, i, part, 0, part.Length);
                    sb.AppendLine(Convert.ToBase64String(r.Encrypt(part, true)));
                }
                return sb.ToString();
            }
        }

        public static string RsaDecrypt(string text)
        {
            using (RSACryptoServiceProvider r = rsa())
            {
                MemoryStream ms = new MemoryStream();
                // Blank lines are skipped, so empty text gives "". All blocks are joined before
                // decoding because a block boundary can split a UTF-8 character.
                foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    byte[] part = r.Decrypt(Convert.FromBase64String(line), true);
                    ms.Write(part, 0, part.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
