// Stand-in for the HidLibrary USB HID package and, behind it, for the logger device itself (the
// device is not rebuilt). When env FLASHLOG_DEVICE names a JSON file (see Memory below), Enumerate
// yields one logger 0x246C/0x2008 whose memory is that file; without the variable, or while the
// file is missing, no logger is plugged in. Each written report is answered by queued 64-byte frames
// [len][cmd][payload][sum] (len = index of sum, sum = low byte of the bytes before it), laid out as
// src/Protocol.cs parses them. Reads answer from the file; writes change it and save it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace HidLibrary
{
    public class HidDevices
    {
        public static IEnumerable<HidDevice> Enumerate()
        {
            string path = Environment.GetEnvironmentVariable("FLASHLOG_DEVICE");
            if (!string.IsNullOrEmpty(path) && File.Exists(path)) yield return new HidDevice(path);
        }
    }

    public class HidDeviceAttributes
    {
        public string VendorHexId { get; } = "0x246C";
        public string ProductHexId { get; } = "0x2008";
    }

    public class HidReport
    {
        public byte ReportId { get; set; }
        public byte[] Data { get; set; }
    }

    public class HidDeviceData
    {
        public enum ReadStatus { Success, WaitTimedOut, WaitFail, NoDataRead, ReadError, NotConnected }
        public byte[] Data { get; set; }
        public ReadStatus Status { get; set; }
    }

    /// <summary>The logger's memory, as the JSON file holds it.</summary>
    class Memory
    {
        public int softver, xlh, devicetype, wdunit;
        /// <summary>Start modes: bit 0 key, bit 1 timed, bit 2 at once. Stop modes: bit 1 key, bit 0 memory full.</summary>
        public int enmodel, stopmodel;
        public int timeformat, areadate, ledshowtime, caiyangtime, alarmystime, enystime, recordunit, recordtime;
        public string dsentime = "2024-01-01 00:00:00", sbtime = "2024-01-01 00:00:00";
        public float td1sx, td1xx, td2sx, td2xx, td1bc, td2bc;
        public int usecount, reporttype, languagetype, ad1, ad2;
        public string devicename = "", roadnote = "", companyweb = "";
        /// <summary>Calibration points [raw, reference].</summary>
        public List<int[]> table1 = new List<int[]>(), table2 = new List<int[]>();
        /// <summary>[device time in seconds since 1970 in the device's zone, td1, td2].</summary>
        public List<decimal[]> readings = new List<decimal[]>();
        public List<Mark> marks = new List<Mark>();
        /// <summary>0 or more: a sector read sends only that many frames, then the logger is silent, as one unplugged mid-download.</summary>
        public int unplugafter = -1;
    }

    class Mark
    {
        public string time;
        public float[] values;
    }

    public class HidDevice
    {
        const int SECTOR = 4096;
        /// <summary>0 application, 2 boot (from CMD_RD_RST to CMD_BOOT_STOP).</summary>
        static int state;
        readonly string path;
        readonly Queue<byte[]> replies = new Queue<byte[]>();
        bool connected = true;

        internal HidDevice(string path) { this.path = path; }

        public HidDeviceAttributes Attributes { get; } = new HidDeviceAttributes();
        public bool IsOpen { get; private set; }
        public bool IsConnected { get { return connected && File.Exists(path); } }
        public void OpenDevice() { IsOpen = true; }
        public void CloseDevice() { IsOpen = false; }
        public HidReport CreateReport() { return new HidReport(); }

        /// <summary>Next queued frame behind report id 0; with none queued, a non-Success status.</summary>
        public HidDeviceData Read(int timeout)
        {
            byte[] data = new byte[65];
            if (replies.Count == 0)
                return new HidDeviceData { Data = data, Status = IsConnected ? HidDeviceData.ReadStatus.WaitTimedOut : HidDeviceData.ReadStatus.NotConnected };
            replies.Dequeue().CopyTo(data, 1);
            return new HidDeviceData { Data = data, Status = HidDeviceData.ReadStatus.Success };
        }

        public bool WriteReport(HidReport report)
        {
            replies.Clear();
            byte[] d = report.Data;
            Memory m;
            try { m = JsonConvert.DeserializeObject<Memory>(File.ReadAllText(path)); }
            catch (Exception) { connected = false; return false; }
            int len = d[0];
            if (len >= d.Length || d[len] != Sum(d, len)) return true;   // a bad frame gets no answer
            List<byte> p = new List<byte>();
            switch (d[1])
            {
                case 0: p.Add((byte)state); break;
                case 2: p.AddRange(new byte[] { (byte)m.softver, 0, (byte)m.devicetype, 0 }); break;
                case 4:
                    p.AddRange(BitConverter.GetBytes(m.xlh));
                    p.AddRange(new[] { (byte)m.devicetype, (byte)m.wdunit, (byte)m.enmodel, (byte)m.stopmodel });
                    break;
                case 5: m.xlh = BitConverter.ToInt32(d, 2); m.devicetype = d[6]; m.wdunit = d[7]; m.enmodel = d[8]; m.stopmodel = d[9]; break;
                case 6:
                    p.Add((byte)m.timeformat); p.Add((byte)m.areadate);
                    p.AddRange(BitConverter.GetBytes((ushort)m.ledshowtime)); p.AddRange(BitConverter.GetBytes((ushort)m.caiyangtime));
                    p.AddRange(BitConverter.GetBytes(m.alarmystime)); p.AddRange(BitConverter.GetBytes(m.enystime));
                    p.AddRange(Clock(m.dsentime)); p.Add((byte)m.recordunit); p.Add((byte)m.recordtime);
                    break;
                case 7:
                    m.timeformat = d[2]; m.areadate = d[3]; m.ledshowtime = BitConverter.ToUInt16(d, 4); m.caiyangtime = BitConverter.ToUInt16(d, 6);
                    m.alarmystime = BitConverter.ToInt32(d, 8); m.enystime = BitConverter.ToInt32(d, 12);
                    m.dsentime = Clock(d, 16); m.recordunit = d[22]; m.recordtime = d[23];
                    break;
                case 8: foreach (float v in new[] { m.td1sx, m.td1xx, m.td2sx, m.td2xx, m.td1bc, m.td2bc }) p.AddRange(Tenths(v)); break;
                case 9:
                    m.td1sx = Value(d, 2); m.td1xx = Value(d, 4); m.td2sx = Value(d, 6);
                    m.td2xx = Value(d, 8); m.td1bc = Value(d, 10); m.td2bc = Value(d, 12);
                    break;
                case 12: p.Add((byte)m.reporttype); break;
                case 13: m.reporttype = d[2]; break;
                case 14: p.Add((byte)m.usecount); break;
                case 15: m.usecount = d[2]; break;
                case 16: p.AddRange(Clock(m.sbtime)); break;
                case 17: m.sbtime = Clock(d, 2); break;
                case 20: p.AddRange(BitConverter.GetBytes((ushort)m.ad1)); break;
                case 22: p.AddRange(BitConverter.GetBytes((ushort)m.ad2)); break;
                case 24: p.AddRange(Text(m.companyweb, 59)); break;
                case 25: m.companyweb = Text(d, 59); break;
                case 26: p.AddRange(Text(m.roadnote, 59)); break;
                case 27: m.roadnote = Text(d, 59); break;
                case 28: p.AddRange(Text(m.devicename, 32)); break;
                case 29: m.devicename = Text(d, 32); break;
                case 30:
                case 32:
                    List<int[]> table = d[1] == 30 ? m.table1 : m.table2;
                    p.Add((byte)table.Count);
                    foreach (int[] t in table) { p.AddRange(BitConverter.GetBytes((ushort)t[0])); p.AddRange(BitConverter.GetBytes((ushort)t[1])); }
                    break;
                case 31:
                case 33:
                    table = Enumerable.Range(0, d[2]).Select(i => new int[] { BitConverter.ToUInt16(d, 3 + 4 * i), BitConverter.ToUInt16(d, 5 + 4 * i) }).ToList();
                    if (d[1] == 31) m.table1 = table; else m.table2 = table;
                    break;
                case 34:   // record count, sector count, bytes per record, most records, sector size
                    int n = m.readings.Count;
                    foreach (int v in new[] { n, (n * 8 + SECTOR - 1) / SECTOR, 8, 256 * SECTOR / 8, SECTOR }) p.AddRange(BitConverter.GetBytes(v));
                    break;
                case 36:   // 66 frames (4224 bytes): a header, the sector of 8-byte records, a last frame of 0xFF
                    Frame(36, d.Skip(2).Take(4));
                    byte[] sector = Enumerable.Repeat((byte)0xFF, SECTOR + 64).ToArray();
                    for (int i = d[2] * SECTOR / 8, o = 0; i < m.readings.Count && o < SECTOR; i++, o += 8)
                    {
                        decimal[] r = m.readings[i];
                        BitConverter.GetBytes((uint)r[0]).Concat(Tenths((float)r[1])).Concat(Tenths((float)r[2])).ToArray().CopyTo(sector, o);
                    }
                    for (int o = 0; o < sector.Length && replies.Count != m.unplugafter; o += 64) replies.Enqueue(sector.Skip(o).Take(64).ToArray());
                    return true;
                case 40: state = 2; break;
                case 42: p.Add((byte)m.languagetype); break;
                case 43: m.languagetype = d[2]; break;
                case 44: m.readings.Clear(); m.marks.Clear(); break;
                case 46:   // byte 0 (the length) holds 2 + 12 * count; up to 5 marks fit in a frame
                    foreach (Mark k in m.marks.Take(5))
                    {
                        p.AddRange(Clock(k.time));
                        foreach (float v in k.values) p.AddRange(Tenths(v));
                    }
                    break;
                case 50: File.WriteAllBytes(path + ".firmware.bin", new byte[0]); break;
                case 51:
                    using (FileStream fs = new FileStream(path + ".firmware.bin", FileMode.OpenOrCreate))
                    {
                        fs.Position = (d[2] << 24) | (d[3] << 16) | (d[4] << 8) | d[5];
                        fs.Write(d, 6, 56);
                    }
                    break;
                case 52: state = 0; break;
                default: return true;
            }
            if (d[1] % 2 == 1 || d[1] == 44) File.WriteAllText(path, JsonConvert.SerializeObject(m, Formatting.Indented));
            Frame(d[1], p);
            return true;
        }

        void Frame(byte cmd, IEnumerable<byte> payload)
        {
            byte[] f = new byte[64];
            f[1] = cmd;
            int i = 2;
            foreach (byte b in payload) f[i++] = b;
            f[0] = (byte)i;
            f[i] = Sum(f, i);
            replies.Enqueue(f);
        }

        static byte Sum(byte[] d, int count) { return (byte)d.Take(count).Sum(b => b); }
        static byte[] Tenths(float v) { return BitConverter.GetBytes((short)Math.Round(v * 10)); }
        static float Value(byte[] d, int i) { return BitConverter.ToInt16(d, i) / 10f; }
        static byte[] Text(string s, int n) { return Encoding.Default.GetBytes(s).Concat(new byte[n]).Take(n).ToArray(); }
        static string Text(byte[] d, int n) { return Encoding.Default.GetString(d, 2, n).TrimEnd('\0'); }

        static byte[] Clock(string s)
        {
            DateTime t = DateTime.Parse(s, CultureInfo.InvariantCulture);
            return new[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
        }

        static string Clock(byte[] d, int i)
        {
            return new DateTime(2000 + d[i], d[i + 1], d[i + 2], d[i + 3], d[i + 4], d[i + 5]).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
