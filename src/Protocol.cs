/*
 * Talks to one USB HID device, matched by fixed vendor and product IDs. It turns parameter
 * objects, calibration tables, logged records and firmware files into short command frames, and
 * decodes the replies. Every exchange goes through a Send overload, which looks the device up
 * again, writes one report and reads one or several reply reports, returning a status string that
 * callers compare with "Success". Frames share one shape: byte 0 holds a length n, byte 1 a
 * command code, then the payload, and byte n a checksum, which checkCmd verifies on replies as the
 * low byte of the sum of bytes 0 to n-1. The multi-step operations run their exchanges in a fixed
 * order and stop at the first failed one, except that GetHistory moves past a sector whose read
 * fails; all of them publish progress through main.strStatus.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.IO;
using HidLibrary;
using System.Windows.Forms;
using ZedGraph;
using BellaTor.工具;

namespace BellaTor
{
    public class Protocol
    {
        /// <summary>
        /// Maps a zone index, the byte stored as m.areadate and read back at reply byte 3 of
        /// CMD_RD_GER_TIME, to a whole-hour UTC offset: index 0 gives -12, index 12 gives 0, index
        /// 20 gives 8 and index 24 gives 12. An index above 24 throws IndexOutOfRangeException
        /// wherever the array is indexed.
        /// </summary>
        private int[] areaArray = new int[] { -12, -11, -10, -9, -8, -7, -6, -5, -4, -3, -2, -1, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
        /// <summary>
        /// Bytes of sector data that GetHistory decodes from each CMD_RD_DATA reply; at 8 bytes per
        /// record this is 512 record slots per sector.
        /// </summary>
        const int FLASH_SECTOR = 4096;
        /// <summary>
        /// Firmware bytes carried by each CMD_BOOT_UPDATE frame. Upgrade pads the image to a
        /// multiple of this, and 6 header bytes plus 56 data bytes fill indexes 0 to 61 of the
        /// 63-byte frame.
        /// </summary>
        const int BOOT_PACK_SIZE = 56;

        /// <summary>
        /// Report ID placed on every outgoing report by the Send overloads.
        /// </summary>
        const int REPORT_ID = 0 ;
        /// <summary>
        /// Command codes travel in frame byte 1, and most come as read/write pairs with the read
        /// code even and the write code one higher. In the fixed three-byte read frames used below,
        /// byte 2 equals 2 plus the code, which is the sum checkCmd checks: for example {2,
        /// CMD_RD_DEV_NAME, 30}, since 2 + 28 = 30.
        /// </summary>
        const int CMD_RD_STA = 0 ;
        const  int CMD_WT_STA  = 1 ;
        const  int CMD_RD_VERSION  = 2 ;
        const  int CMD_WT_VERSION = 3 ;
        const  int CMD_RD_DEV_INFO = 4;
        const  int CMD_WT_DEV_INFO = 5;
        const  int CMD_RD_GER_TIME = 6;
        const  int CMD_WT_GER_TIME = 7;
        const  int CMD_RD_CH_PARAM = 8;
        const  int CMD_WT_CH_PARAM = 9;
        const  int CMD_RD_FLAGS    = 10;
        const int CMD_WT_FLAGS = 11;
        const int CMD_RD_FILE_TYPE = 12;
        const int CMD_WT_FILE_TYPE = 13;
        const int CMD_RD_USR_CNT   = 14;
        const int CMD_WT_USR_CNT   = 15;
        const int CMD_RD_SYS_TIME  = 16;
        const int CMD_WT_SYS_TIME  = 17;
        const int CMD_RD_CH1_AD    = 20;
        const int CMD_WT_CH1_AD    = 21;
        const int CMD_RD_CH2_AD    = 22;
        const int CMD_WT_CH2_AD    = 23;
        const int CMD_RD_URL       = 24;
        const int CMD_WT_URL       = 25;
        const int CMD_RD_NOTE      = 26;
        const int CMD_WT_NOTE      = 27;
        const int CMD_RD_DEV_NAME  = 28;
        const int CMD_WT_DEV_NAME  = 29;
        const int CMD_RD_CURVE_TABLE1 = 30;
        const int CMD_WT_CURVE_TABLE1 = 31;
        const int CMD_RD_CURVE_TABLE2 = 32;
        const int CMD_WT_CURVE_TABLE2 = 33;
        const int CMD_RD_MEMORY       = 34;
        const int CMD_WT_MEMORY       = 35;
        const int CMD_RD_DATA         = 36;
        const int CMD_WT_DATA         = 37;
        const int CMD_RD_LOG          = 38;
        const int CMD_WT_LOG          = 39;
        const int CMD_RD_RST          = 40;
        const int CMD_WT_RST          = 41;
        const int CMD_RD_LANG         = 42;
        const int CMD_WT_LANG         = 43;
        /// <summary>
        /// Write-only code with no read partner; SetSysParam sends it as its last frame.
        /// </summary>
        const int CMD_WT_CLR_MEMORY   = 44;
        const int CMD_RD_MARK         = 46;
        /// <summary>
        /// Boot codes used by Upgrade in the order start, one update per pack, stop.
        /// </summary>
        const int CMD_BOOT_START      = 50;
        const int CMD_BOOT_UPDATE     = 51;
        const int CMD_BOOT_STOP       = 52;
        /// <summary>
        /// Compared as plain strings with HidLibrary's VendorHexId and ProductHexId when picking
        /// the device, so the text has to match exactly, letter case included.
        /// </summary>
        const string vendor = "0x246C";
        const string product = "0x2008";

        /// <summary>
        /// Performs one request/reply exchange. It picks the first enumerated HID device whose IDs
        /// match, opens it if needed, writes dataToWrite as the report body and reads one reply on
        /// a worker thread. It returns a fixed message with result null when no device matches or
        /// the device is not connected after the write, and "timeout" with result null when the
        /// read outlasts the wait. Otherwise it returns the name of the HidLibrary read status,
        /// with result holding the reply minus its first byte. The device is closed only when close
        /// is true.
        /// </summary>
        public string Send(byte[] dataToWrite, out byte[] result, bool close = false)
        {
            // The lookup runs on every call, so a device that was unplugged and plugged back in is
            // found again by the next exchange.
            IEnumerable<HidDevice> deviceList = HidDevices.Enumerate();
            HidDevice MyHidDevice = deviceList.FirstOrDefault(x => x.Attributes.ProductHexId == product && x.Attributes.VendorHexId == vendor);
            if (MyHidDevice == null)
            {
                result = null;
                return "未找到HID设备";
            }
            if (!MyHidDevice.IsOpen) MyHidDevice.OpenDevice();
            HidReport _report = MyHidDevice.CreateReport();
            _report.ReportId = REPORT_ID;
            _report.Data = dataToWrite;

            MyHidDevice.WriteReport(_report);
            if (MyHidDevice.IsConnected)
            {
                HidDeviceData data = null;
                string status = "";

                // wait for one second, may be better to have this as setting parameter
                int timeoutMs = 1000;

                // to prevent lock-up of the current thread, starting a new thread that performs the actual read
                System.Threading.ManualResetEvent readCompleted = new System.Threading.ManualResetEvent(false);
                // The worker assigns data and then sets the event; the calling thread reads data
                // only after WaitOne succeeds, so it sees the finished read.
                System.Threading.Thread readThread = new System.Threading.Thread(() =>
                {
                    data = MyHidDevice.Read(timeoutMs);
                    readCompleted.Set();   // anyway, the process terminates   
                });
                readThread.Start();

                // Waits 100 ms longer than the read's own 1000 ms limit, so a read that ends
                // through its own timeout normally sets the event first, and its read status is
                // reported instead of "timeout".
                if (!readCompleted.WaitOne(timeoutMs + 100))
                {
                    readThread.Abort();   // read did not terminate...  
                    status = "timeout";
                    result = null;
                }
                else
                {
                    result = data.Data;
                    // Drops byte 0 of the read buffer, so result[0] is the frame length byte and
                    // result[1] the command code, the layout that checkCmd and the decoders below
                    // index against.
                    result = result.Skip(1).ToArray();
                    // Callers test only for the exact text "Success", so every other status name
                    // counts as a failure for them.
                    switch (data.Status)
                    {
                        case HidDeviceData.ReadStatus.NoDataRead:
                            status = "NoDataRead";
                            break;
                        case HidDeviceData.ReadStatus.NotConnected:
                            status = "NotConnected";
                            break;
                        case HidDeviceData.ReadStatus.ReadError:
                            status = "ReadError";
                            break;
                        case HidDeviceData.ReadStatus.Success:
                            status = "Success";
                            break;
                        case HidDeviceData.ReadStatus.WaitFail:
                            status = "WaitFail";
                            break;
                        case HidDeviceData.ReadStatus.WaitTimedOut:
                            status = "WaitTimedOut";
                            break;
                    }
                }

                // Closing is left to the caller so that a run of exchanges does not reopen the
                // device each time; the timeout path also reaches this close.
                if (close)
                {
                    MyHidDevice.CloseDevice();
                }
                return status;
            }
            result = null;
            return "设备未连接";
        }

        /// <summary>
        /// Same exchange as Send, but it reads on the calling thread with a 100 ms limit and keeps
        /// the whole read buffer. Here result[0] is the byte that Send strips, and every later
        /// index is one higher than in Send's result.
        /// </summary>
        public string Send2(byte[] dataToWrite, out byte[] result, bool close = false)
        {
            IEnumerable<HidDevice> deviceList = HidDevices.Enumerate();
            HidDevice MyHidDevice = deviceList.FirstOrDefault(x => x.Attributes.ProductHexId == product && x.Attributes.VendorHexId == vendor);
            if (MyHidDevice == null)
            {
                result = null;
                return "未找到HID设备";
            }
            if (!MyHidDevice.IsOpen) MyHidDevice.OpenDevice();
            HidReport _report = MyHidDevice.CreateReport();
            _report.ReportId = REPORT_ID;
            _report.Data = dataToWrite;

            MyHidDevice.WriteReport(_report);
            if (MyHidDevice.IsConnected)
            {
                // Blocks the caller for at most the 100 ms read limit. There is no separate
                // "timeout" text; a slow device shows up as one of the read status names below.
                HidDeviceData data = MyHidDevice.Read(100);
                result = data.Data;
                string status = "";
                switch (data.Status)
                {
                    case HidDeviceData.ReadStatus.NoDataRead:
                        status = "NoDataRead";
                        break;
                    case HidDeviceData.ReadStatus.NotConnected:
                        status = "NotConnected";
                        break;
                    case HidDeviceData.ReadStatus.ReadError:
                        status = "ReadError";
                        break;
                    case HidDeviceData.ReadStatus.Success:
                        status = "Success";
                        break;
                    case HidDeviceData.ReadStatus.WaitFail:
                        status = "WaitFail";
                        break;
                    case HidDeviceData.ReadStatus.WaitTimedOut:
                        status = "WaitTimedOut";
                        break;
                }

                if (close)
                {
                    MyHidDevice.CloseDevice();
                }
                return status;
            }
            result = null;
            return "设备未连接";
        }

        /// <summary>
        /// Gathers a reply that spans several reports. Each report contributes its data minus the
        /// first byte. The loop leaves when the total reaches resultlenth or steps past it, or at
        /// the first read that fails, whose status is then returned.
        /// </summary>
        public string Send(byte[] dataToWrite, out byte[] result, int resultlenth, bool close = false)
        {
            IEnumerable<HidDevice> deviceList = HidDevices.Enumerate();
            HidDevice MyHidDevice = deviceList.FirstOrDefault(x => x.Attributes.ProductHexId == product && x.Attributes.VendorHexId == vendor);
            if (MyHidDevice == null)
            {
                result = null;
                return "未找到HID设备";
            }
            if (!MyHidDevice.IsOpen) MyHidDevice.OpenDevice();
            HidReport _report = MyHidDevice.CreateReport();
            _report.ReportId = REPORT_ID;
            _report.Data = dataToWrite;

            MyHidDevice.WriteReport(_report);
            if (MyHidDevice.IsConnected)
            {
                // Every read in this overload runs on the calling thread with its own 100 ms limit
                // and no overall timeout, so a reply spread over many reports can take up to 100
                // ms per report.
                HidDeviceData data = MyHidDevice.Read(100);
                result = data.Data;
                result = result.Skip(1).ToArray();
                
                List<byte> list = new List<byte>();
                list.AddRange(result);
                // When the first report already holds resultlenth bytes or more, no further read
                // happens and the returned status is that of the first read.
                if (list.Count < resultlenth)
                {
                    while (true)
                    {
                        // A report whose status is not Success (an unplugged or silent device)
                        // ends the loop with that status.
                        data = MyHidDevice.Read(100);
                        if (data.Status == HidDeviceData.ReadStatus.Success)
                        {
                            list.AddRange(data.Data.Skip(1).ToArray());
                            // Whole reports are appended, so the list can end longer than
                            // resultlenth. For example, if every report yielded 64 bytes after the
                            // skip, 4224 would be reached after exactly 66 reads with nothing left
                            // over.
                            if (list.Count >= resultlenth)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // After a failed read, the bytes gathered so far are still returned in result,
                // next to the failure status.
                result = list.ToArray();

                string status = "";
                // Reports the status of the last read made, so Success here means the final read,
                // not every read, succeeded.
                switch (data.Status)
                {
                    case HidDeviceData.ReadStatus.NoDataRead:
                        status = "NoDataRead";
                        break;
                    case HidDeviceData.ReadStatus.NotConnected:
                        status = "NotConnected";
                        break;
                    case HidDeviceData.ReadStatus.ReadError:
                        status = "ReadError";
                        break;
                    case HidDeviceData.ReadStatus.Success:
                        status = "Success";
                        break;
                    case HidDeviceData.ReadStatus.WaitFail:
                        status = "WaitFail";
                        break;
                    case HidDeviceData.ReadStatus.WaitTimedOut:
                        status = "WaitTimedOut";
                        break;
                }

                if (close)
                {
                    MyHidDevice.CloseDevice();
                }
                return status;
            }
            result = null;
            return "设备未连接";
        }

        /// <summary>
        /// Sends the fixed version-read frame. On success it returns text with the sent bytes and
        /// the first 7 reply bytes in hex; otherwise it returns the status or the exception message
        /// as is.
        /// </summary>
        public string GetTest()
        {
            try
            {
                byte[] result = new byte[] { };
                byte[] test = new byte[] { 2, CMD_RD_VERSION, 4 };
                string res = Send(test, out result);
                // The sent-frame text is written out by hand and has to be kept in step with the
                // test array above.
                if (res == "Success") return "发送：020204\r\n返回：" + Util.byteToHexStr(result.Take(7).ToArray(), false);
                return res;
            }
            catch (Exception es)
            {
                return es.Message;
            }
        }

        /// <summary>
        /// Fills m by reading settings in a fixed order: version, name, device info, general time,
        /// system time, channel values, use count, report type, note, URL and language. The first
        /// exchange that is not Success ends the method with a step label plus that status, leaving
        /// m filled only up to that step. An exception, for example from a reply shorter than an
        /// index read, returns null; full success returns "1".
        /// </summary>
        public string GetSysParam(out M_SystemParam m)
        {
            main.strStatus = "获取系统参数...";
            m = new M_SystemParam();
            try
            {
                byte[] result = new byte[] { };

                byte[] data = new byte[] { 2, CMD_RD_VERSION, 4 };
                string res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(7).ToArray();
                    // The version is one byte read as three decimal digits: 123 becomes "1.2.3",
                    // and the largest byte value, 255, gives "2.5.5".
                    int totalversion = result[2];
                    int modelcode = result[4];
                    int int1 = totalversion / 100 % 10;
                    int int2 = totalversion / 10 % 10;
                    int int3 = totalversion % 10;

                    m.softver = string.Format("{0}.{1}.{2}", int1, int2, int3);
                    main.strStatus = "读取版本信息成功!";
                    if (main.isdebug) MessageBox.Show(("读取软件版本:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取软件版本:" + res;
                }

                data = new byte[] { 2, CMD_RD_DEV_NAME, 30 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(35).ToArray();
                    // The name occupies reply bytes 2 to 33 and is decoded with the system default
                    // encoding, the same encoder SetSysParam uses. Zero padding from the write
                    // side stays in the string as NUL characters.
                    m.devicename = System.Text.Encoding.Default.GetString(result.ToList().GetRange(2, 32).ToArray());
                    if (main.isdebug) MessageBox.Show(("读取设备名称:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取设备名称:" + res;
                }

                data = new byte[] { 2, CMD_RD_DEV_INFO, 6 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(11).ToArray();
                    // Serial number bytes 2 to 5 are passed to Util.byte4toint highest index
                    // first. SetSysParam writes them in BitConverter.GetBytes order, so the two
                    // sides must keep agreeing on that order.
                    m.xlh = Util.o2s(Util.byte4toint(result[5], result[4], result[3], result[2]));
                    m.devicetype = result[6];
                    m.wdunit = result[7];

                    // Feature flags come from byte 8. The last character of the padded binary
                    // string goes to key 1, the one before it to key 2, then key 3, which is the
                    // reverse of how SetSysParam packs them, with key 1 in bit 0.
                    string strbin2 =  Util.ByteTo2jz(result[8]).PadLeft(8, '0');
                    m.enmodel = new Dictionary<int, bool>();
                    if (strbin2[7]=='1') m.enmodel.Add(1, true);
                    else m.enmodel.Add(1, false);
                    if (strbin2[6] == '1') m.enmodel.Add(2, true);
                    else m.enmodel.Add(2, false);
                    if (strbin2[5] == '1') m.enmodel.Add(3, true);
                    else m.enmodel.Add(3, false);

                    m.stopmodel = new Dictionary<int, bool>();
                    // Stop-mode flags come from byte 9: character 6 of the padded string goes to
                    // key 1 and character 7 to key 2, matching SetSysParam, which puts key 2 in
                    // bit 0 and key 1 in bit 1.
                    strbin2 = Util.ByteTo2jz(result[9]).PadLeft(8, '0');
                    Console.WriteLine("stop mode " + strbin2);
                    Console.WriteLine(strbin2[0]);
                    Console.WriteLine(strbin2[1]);
                    Console.WriteLine(strbin2[2]);
                    Console.WriteLine(strbin2[3]);
                    Console.WriteLine(strbin2[4]);
                    Console.WriteLine(strbin2[5]);
                    Console.WriteLine(strbin2[6]);
                    Console.WriteLine(strbin2[7]);

                    if (strbin2[6] == '1') m.stopmodel.Add(1, true);
                    else m.stopmodel.Add(1, false);

                    if (strbin2[7] == '1') m.stopmodel.Add(2, true);
                    else m.stopmodel.Add(2, false);

                    main.strStatus = "读取设备信息";
                    if (main.isdebug) MessageBox.Show(("读取设备信息:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取设备信息:" + res;
                }

                data = new byte[] { 2, CMD_RD_GER_TIME, 8 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    // General-time layout: byte 2 is the time format and byte 3 the zone index
                    // into areaArray. Bytes 4-5 and 6-7 are two 16-bit values sent low byte first,
                    // and 8-11 and 12-15 are two 32-bit values in BitConverter order. Bytes 16-21
                    // are the year after 2000, month, day, hour, minute and second, and 22-23 are
                    // the record unit and record time.
                    result = result.Take(25).ToArray();
                    m.timeformat = result[2];
                    m.areadate = result[3];
                    m.ledshowtime = Util.byte2toint(result[5], result[4]);
                    m.caiyangtime = Util.byte2toint(result[7], result[6]);
                    m.alarmystime = BitConverter.ToInt32(result, 8);
                    m.enystime = BitConverter.ToInt32(result, 12);
                    int year = 2000 + result[16];
                    int month = result[17];
                    int day = result[18];
                    int hour = result[19];
                    int min = result[20];
                    int sec = result[21];
                    m.recordunit = result[22];
                    m.recordtime = result[23];
                    // Written without zero padding, so a minute of 7 prints as "7". SetSysParam
                    // parses this text back with DateTime.Parse, so the format has to stay
                    // parseable under the PC's culture.
                    m.dsentime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", year, month, day, hour, min, sec);


                    main.strStatus = "读取通用时间";
                    if (main.isdebug) MessageBox.Show(("读取通用时间:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取通用时间:" + res;
                }


                data = new byte[] { 2, CMD_RD_SYS_TIME, 18 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    // System-time reply: bytes 2 to 7 are the year after 2000, month, day, hour,
                    // minute and second, in the zone-shifted time that SetSysParam writes.
                    result = result.Take(9).ToArray();
                    int year = 2000 + result[2];
                    int month = result[3];
                    int day = result[4];
                    int hour = result[5];
                    int min = result[6];
                    int sec = result[7];
                    m.sbtime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", year, month, day, hour, min, sec);
                    main.strStatus = "读取系统时间";
                    if (main.isdebug) MessageBox.Show(("读取系统时间:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取系统时间:" + res;
                }

                data = new byte[] { 2, CMD_RD_CH_PARAM, 10 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(15).ToArray();
                    // Six 16-bit channel fields sit at bytes 2 to 13, each passed low byte first.
                    // SetSysParam stores each value times ten, and onedian makes whole numbers
                    // show one decimal place, so a read of "25" displays as "25.0".
                    m.td1sx = onedian(Util.o2s(Util.byte2tofloat(result[2], result[3])));
                    m.td1xx = onedian(Util.o2s(Util.byte2tofloat(result[4], result[5])));
                    m.td2sx = onedian(Util.o2s(Util.byte2tofloat(result[6], result[7])));
                    m.td2xx = onedian(Util.o2s(Util.byte2tofloat(result[8], result[9])));
                    m.td1bc = onedian(Util.o2s(Util.byte2tofloat(result[10], result[11])));
                    m.td2bc = onedian(Util.o2s(Util.byte2tofloat(result[12], result[13])));

                    main.strStatus = "读取通道信息";
                    if (main.isdebug) MessageBox.Show(("读取通道信息:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取通道信息:" + res;
                }

                data = new byte[] { 2, CMD_RD_USR_CNT, 16 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    // The use count is a single byte, so it ranges from 0 to 255.
                    m.usecount = Util.o2s(result[2]);

                    main.strStatus = "读取使用次数";
                    if (main.isdebug) MessageBox.Show(("读取使用次数:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取使用次数:" + res;
                }

                data = new byte[] { 2, CMD_RD_FILE_TYPE, 14 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    m.reporttype = result[2];

                    main.strStatus = "读取报表格式";
                    if (main.isdebug) MessageBox.Show(("读取报表格式:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取报表格式:" + res;
                }

                // Note and URL use 60-byte slots. Take(len + 1) keeps bytes 0 to 60, and
                // GetRange(2, len - 1) keeps the 59 bytes from 2 to 60, the same count SetSysParam
                // can send; trailing zero padding stays in the string.
                int len = 60;
                data = new byte[] { 2, CMD_RD_NOTE, 28 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(len + 1).ToArray();
                    m.roadnote = System.Text.Encoding.Default.GetString(result.ToList().GetRange(2, len - 1).ToArray());

                    main.strStatus = "读取行程信息";
                    if (main.isdebug) MessageBox.Show(("读取行程信息:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取行程信息:" + res;
                }

                len = 60;
                data = new byte[] { 2, CMD_RD_URL, 26 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(len + 1).ToArray();
                    m.companyweb = System.Text.Encoding.Default.GetString(result.ToList().GetRange(2, len - 1).ToArray());

                    main.strStatus = "获取公司网站";
                    if (main.isdebug) MessageBox.Show(("读取公司网站:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取公司网站:" + res;
                }

                data = new byte[] { 2, CMD_RD_LANG, 44 };
                res = Send(data, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    m.languagetype = result[2];
                    Console.WriteLine("language " +  result[2]);
                    main.strStatus = "获取语言类型!";
                    if (main.isdebug) MessageBox.Show(("读取语言类型:\r\n发送：" + Util.byteToHexStr(data, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "读取语言类型:" + res;
                }

            }
            catch (Exception ee)
            {
                // Exceptions are logged and return null, which callers can tell apart from the "1"
                // success value and from the labelled failure texts.
                main.strStatus = "或参数异常 " + ee.Message;
                Util.WriteTextLog("GetSysParam", ee.Message, "");
                return null;
            }
            main.strStatus = "读取参数成功!";
            return "1";
        }

        /// <summary>
        /// Appends ".0" to text without a decimal point, so "25" becomes "25.0"; text already
        /// containing ".", such as "25.3", comes back unchanged. A null argument throws on
        /// Contains.
        /// </summary>
        private string onedian(string s)
        {
            if (s.Contains(".")) return s;
            else return s + ".0";
        }

        private void ReadProcess(HidReport report)
        {

        }

        /// <summary>
        /// Writes m back to the device as a fixed series of frames: name, device info, general
        /// time, system time, channel values, use count, report type, note, URL, language, and
        /// finally a memory clear. Each frame carries its length byte, command code, payload and a
        /// CRC.ADD2 checksum over all earlier bytes. The first exchange that is not Success stops
        /// the series with a step label plus status, and frames already accepted stay applied. A
        /// value that does not fit, such as a byte field above 255, throws, and the method returns
        /// the exception message.
        /// </summary>
        public string SetSysParam(M_SystemParam m)
        {
            try
            {
                byte[] result = new byte[] { };
                main.strStatus = "设置设备名称";
                int len = 32;
                // The name frame is 35 bytes: byte 0 is 34, byte 1 the code, bytes 2 to 33 the
                // text and byte 34 the checksum. Text longer than 32 bytes is cut; shorter text is
                // followed by the zeros a new array already holds.
                byte[] name = new byte[len + 3];
                name[0] = Convert.ToByte(len + 2);
                name[1] = CMD_WT_DEV_NAME;
                byte[] getbytes = System.Text.Encoding.Default.GetBytes(m.devicename);
                int index = 2;
                if (getbytes.Length >= len)
                {
                    for (int i = 0; i < len; i++)
                        name[index + i] = getbytes[i];
                }
                else
                {
                    for (int i = 0; i < getbytes.Length; i++)
                        name[index + i] = getbytes[i];
                    for (int i = getbytes.Length; i < len - getbytes.Length; i++)
                        name[index + i] = 0x00;
                }
                name[len + 2] = CRC.ADD2(name.Take(len + 2).ToArray());

                string res = Send(name, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置设备名称\r\n发送：" + Util.byteToHexStr(name, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置设备名称:" + res;
                }
                main.strStatus = "设置设备信息";
                byte[] devinf = new byte[11];
                // devinf[0] is the frame length 10, and the checksum goes at index 10, which is the
                // last of the 11 bytes.
                devinf[0] = 10;
                devinf[1] = CMD_WT_DEV_INFO;
                index = 2;
                // The serial text is converted to an int, and its four BitConverter.GetBytes bytes
                // fill frame bytes 2 to 5 in that order.
                byte[] xlh = BitConverter.GetBytes(Util.o2i(m.xlh));
                if (xlh.Length > 0) devinf[2] = xlh[0];
                else devinf[2] = 0;
                if (xlh.Length > 1) devinf[3] = xlh[1];
                else devinf[3] = 0;
                if (xlh.Length > 2) devinf[4] = xlh[2];
                else devinf[4] = 0;
                if (xlh.Length > 3) devinf[5] = xlh[3];
                else devinf[5] = 0;
                // Device type and unit must each fit in one byte, or Convert.ToByte throws.
                devinf[6] = Convert.ToByte(m.devicetype);
                devinf[7] = Convert.ToByte(m.wdunit);
                // Packs the feature flags with key 1 in bit 0, key 2 in bit 1 and key 3 in bit 2.
                // For example, keys 1 and 3 true with key 2 false give "101", padded to
                // "00000101", which Convert.ToByte with base 2 turns into 5. Keys 1 to 3 must all
                // exist in m.enmodel, or the indexer throws.
                string bits = "0";
                if (m.enmodel[1]) bits = "1";
                if (m.enmodel[2]) bits = "1" + bits; else bits = "0" + bits;
                if (m.enmodel[3]) bits = "1" + bits; else bits = "0" + bits;
                bits = bits.PadLeft(8, '0');
                devinf[8] = Convert.ToByte(bits, 2);   //二进制

                // Stop flags put key 2 in bit 0 and key 1 in bit 1, so key 1 true and key 2 false
                // give "10", which is 2. Both keys must exist in m.stopmodel.
                bits = "0";

                
                if (m.stopmodel[2]) bits = "1";
                if (m.stopmodel[1]) bits = "1" + bits; else bits = "0" + bits;

                bits = bits.PadLeft(8, '0');
                devinf[9] = Convert.ToByte(bits, 2);

                devinf[10] = CRC.ADD2(devinf.Take(devinf.Length - 1).ToArray());
                res = Send(devinf, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置设备信息:\r\n发送：" + Util.byteToHexStr(devinf, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置设备信息:" + res;
                }
                main.strStatus = "设置通用时间";
                // A 25-byte frame with length 24 and the checksum at index 24. The field layout
                // matches the read at GER_TIME.
                byte[] currency = new byte[25];
                currency[0] = 24;
                currency[1] = CMD_WT_GER_TIME;
                currency[2] = Convert.ToByte(m.timeformat);
                currency[3] = Convert.ToByte(m.areadate);
                // This debug line also indexes areaArray, so a zone index above 24 throws here,
                // before the frame is sent.
                Console.WriteLine("set area " +  areaArray[currency[3]]);
                // 16-bit values go low byte first, the order that GetSysParam's byte2toint calls
                // read back.
                currency[4] = Util.GetLowByte(m.ledshowtime);
                currency[5] = Util.GetHighByte(m.ledshowtime);
                currency[6] = Util.GetLowByte(Util.o2i(m.caiyangtime));
                currency[7] = Util.GetHighByte(Util.o2i(m.caiyangtime));
                // BitConverter.GetBytes yields the machine's byte order, mirroring the
                // BitConverter.ToInt32 used on the read side.
                byte[] almystime = BitConverter.GetBytes(m.alarmystime);
                currency[8] = almystime[0];
                if (almystime.Length > 1) currency[9] = almystime[1];
                if (almystime.Length > 2) currency[10] = almystime[2];
                if (almystime.Length > 3) currency[11] = almystime[3];
                byte[] enystimes = BitConverter.GetBytes(m.enystime);
                currency[12] = enystimes[0];
                if (enystimes.Length > 1) currency[13] = enystimes[1];
                if (enystimes.Length > 2) currency[14] = enystimes[2];
                if (enystimes.Length > 3) currency[15] = enystimes[3];
                // Parses the text that GetSysParam produced. A year outside 2000 to 2255 makes
                // Convert.ToByte throw.
                DateTime d = DateTime.Parse(m.dsentime);
                currency[16] = Convert.ToByte(d.Year - 2000);
                currency[17] = Convert.ToByte(d.Month);
                currency[18] = Convert.ToByte(d.Day);
                currency[19] = Convert.ToByte(d.Hour);
                currency[20] = Convert.ToByte(d.Minute);
                currency[21] = Convert.ToByte(d.Second);
                currency[22] = Convert.ToByte(m.recordunit);
                currency[23] = Convert.ToByte(m.recordtime);
                currency[24] = CRC.ADD2(currency.Take(currency.Length - 1).ToArray());
                res = Send(currency, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置通用时间:\r\n发送：" + Util.byteToHexStr(currency, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置通用时间:" + res;
                }
                // The system time is not taken from m. It is the PC's current time converted to
                // UTC and shifted by the zone's whole-hour offset: with zone index 20 (offset 8),
                // 01:30 UTC is sent as 09:30, and the day rolls over when the shift crosses
                // midnight.
                byte[] time = new byte[9];
                time[0] = 8;
                time[1] = CMD_WT_SYS_TIME;
                int zoneArea = Convert.ToByte(m.areadate);
                DateTime current = DateTime.Now;
                DateTime coordinatedUniversalTime = TimeZoneInfo.ConvertTimeToUtc(current);
                DateTime currentSysTime = coordinatedUniversalTime.AddSeconds(areaArray[zoneArea] *  3600);
                Console.WriteLine("current system local time " + current);
                Console.WriteLine("current system utc time " + coordinatedUniversalTime);
                Console.WriteLine("current system GMT" + areaArray[zoneArea] +" time " + currentSysTime);
                time[2] = Convert.ToByte(currentSysTime.Year - 2000);
                time[3] = Convert.ToByte(currentSysTime.Month);
                time[4] = Convert.ToByte(currentSysTime.Day);
                time[5] = Convert.ToByte(currentSysTime.Hour);
                time[6] = Convert.ToByte(currentSysTime.Minute);
                time[7] = Convert.ToByte(currentSysTime.Second);
                Console.WriteLine("set year " + time[2]);
                Console.WriteLine("set month " + time[3]);
                Console.WriteLine("set day " + time[4]);
                Console.WriteLine("set hour " + time[5]);
                Console.WriteLine("set min " + time[6]);
                Console.WriteLine("set sec " + time[7]);
                time[8] = CRC.ADD2(time.Take(8).ToArray());
                res = Send(time, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置系统时间:\r\n发送：" + Util.byteToHexStr(time, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置系统时间:" + res;
                }

                main.strStatus = "设置通道信息";
                // The channel frame is 15 bytes, with six 16-bit fields at bytes 2 to 13. Each
                // field is the value times ten, low byte first, so 25.5 becomes 255, giving low
                // byte 0xFF and high byte 0x00. The checksum sits at byte 14.
                byte[] passage = new byte[15];
                passage[0] = 14;
                passage[1] = CMD_WT_CH_PARAM;
                int temp = Util.o2i((Util.o2f(m.td1sx) * 10));
                passage[2] = Util.GetLowByte(temp);
                passage[3] = Util.GetHighByte(temp);
                temp = Util.o2i((Util.o2f(m.td1xx) * 10));
                passage[4] = Util.GetLowByte(temp);
                passage[5] = Util.GetHighByte(temp);
                temp = Util.o2i((Util.o2f(m.td2sx) * 10));
                passage[6] = Util.GetLowByte(temp);
                passage[7] = Util.GetHighByte(temp);
                temp = Util.o2i((Util.o2f(m.td2xx) * 10));
                passage[8] = Util.GetLowByte(temp);
                passage[9] = Util.GetHighByte(temp);
                temp = Util.o2i((Util.o2f(m.td1bc) * 10));
                passage[10] = Util.GetLowByte(temp);
                passage[11] = Util.GetHighByte(temp);
                temp = Util.o2i((Util.o2f(m.td2bc) * 10));
                passage[12] = Util.GetLowByte(temp);
                passage[13] = Util.GetHighByte(temp);
                passage[14] = CRC.ADD2(passage.Take(passage.Length - 1).ToArray());

                res = Send(passage, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置通道信息:\r\n发送：" + Util.byteToHexStr(passage, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置通道信息:" + res;
                }
                main.strStatus = "设置使用次数";
                byte[] usenumber = new byte[4];
                usenumber[0] = 3;
                usenumber[1] = CMD_WT_USR_CNT;
                // The count is a string converted with Convert.ToByte, so a non-numeric value or
                // one above 255 throws and ends the method with the exception message.
                usenumber[2] = Convert.ToByte(m.usecount);
                usenumber[3] = CRC.ADD2(usenumber.Take(3).ToArray());
                res = Send(usenumber, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置使用次数:\r\n发送：" + Util.byteToHexStr(usenumber, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置使用次数:" + res;
                }

                main.strStatus = "设置报表格式";
                byte[] formula = new byte[4];
                formula[0] = 3;
                formula[1] = CMD_WT_FILE_TYPE;
                formula[2] = Convert.ToByte(m.reporttype);
                formula[3] = CRC.ADD2(formula.Take(3).ToArray());
                res = Send(formula, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置报表格式:\r\n发送：" + Util.byteToHexStr(formula, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置报表格式:" + res;
                }

                // The note frame is 62 bytes: byte 0 is 61, byte 1 the code, text from byte 2, and
                // the checksum written last at byte 61. A note of 60 bytes or more fills bytes 2
                // to 61, and the checksum then takes byte 61, so at most 59 text bytes reach the
                // device, the count GetSysParam reads back.
                len = 60;
                byte[] journey = new byte[len + 2];
                journey[0] = Convert.ToByte(len + 1);
                journey[1] = CMD_WT_NOTE;
                byte[] journeybytes = System.Text.Encoding.Default.GetBytes(m.roadnote);
                index = 2;
                if (journeybytes.Length >= len)
                {
                    for (int i = 0; i < len; i++)
                        journey[index + i] = journeybytes[i];
                }
                else
                {
                    for (int i = 0; i < journeybytes.Length; i++)
                        journey[index + i] = journeybytes[i];
                    for (int i = journeybytes.Length; i < len - journeybytes.Length; i++)
                        journey[index + i] = 0x00;
                }
                journey[len + 1] = CRC.ADD2(journey.Take(len + 1).ToArray());

                res = Send(journey, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置行程:\r\n发送：" + Util.byteToHexStr(journey, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置行程:" + res;
                }

                main.strStatus = "设置公司地址";
                // Uses the same 62-byte layout and truncation as the note frame, with CMD_WT_URL.
                len = 60;
                byte[] companyweb = new byte[len + 2];
                companyweb[0] = Convert.ToByte(len + 1);
                companyweb[1] = CMD_WT_URL;
                byte[] companywebbytes = System.Text.Encoding.Default.GetBytes(m.companyweb);
                index = 2;
                if (companywebbytes.Length >= len)
                {
                    for (int i = 0; i < len; i++)
                        companyweb[index + i] = companywebbytes[i];
                }
                else
                {
                    for (int i = 0; i < companywebbytes.Length; i++)
                        companyweb[index + i] = companywebbytes[i];
                    for (int i = companywebbytes.Length; i < len - companywebbytes.Length; i++)
                        companyweb[index + i] = 0x00;
                }
                companyweb[len + 1] = CRC.ADD2(companyweb.Take(len + 1).ToArray());

                res = Send(companyweb, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置公司网站:\r\n发送：" + Util.byteToHexStr(companyweb, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置公司网站:" + res;
                }

                main.strStatus = "设置语言";
                byte[] yy = new byte[4];
                yy[0] = 3;
                yy[1] = CMD_WT_LANG;  
                yy[2] = Convert.ToByte(m.languagetype);
                yy[3] = CRC.ADD2(yy.Take(3).ToArray());

                res = Send(yy, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("设置语言类型:\r\n发送：" + Util.byteToHexStr(yy, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置语言类型:" + res;
                }

                // The memory clear is sent only after every earlier write returned Success. Its
                // payload byte is m.languagetype, and its reply is handled like the others.
                main.strStatus = "正在清空内存请稍后 大约25s，请注意显示‘Conf’!";
                byte[] clear = new byte[4]; 
                clear[0] = 3;
                clear[1] = CMD_WT_CLR_MEMORY;             
                clear[2] = Convert.ToByte(m.languagetype);
                clear[3] = CRC.ADD2(clear.Take(3).ToArray());

                res = Send(clear, out result);
                if (res == "Success")
                {
                    result = result.Take(4).ToArray();
                    if (main.isdebug) MessageBox.Show(("清空内存:\r\n发送：" + Util.byteToHexStr(clear, false) + "\r\n回复:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "清空内存:" + res;
                }
            }
            catch (Exception ee)
            {
                return ee.Message;
            }

            main.strStatus = "设置参数成功!";
            return "设置成功";
        }

        /// <summary>
        /// Reads the live AD value of one channel: channel 0 selects CH1, and any other value
        /// selects CH2. Reply bytes 2 and 3 are combined low byte first, so 0x34 then 0x12 give
        /// 0x1234, that is 4660. On failure a message box shows the status and 0 is returned, which
        /// looks the same as a real reading of 0.
        /// </summary>
        public ushort getCurAdVal(int channel, int row)
        {
            byte[] cmd = new byte[3];
            if (channel == 0)
            {
                cmd = new byte[] { 2, CMD_RD_CH1_AD, 22 };
            }
            else
            {
                cmd = new byte[] { 2, CMD_RD_CH2_AD, 24 };
            }

            byte[] result_ = new byte[] { };
            string res = Send(cmd, out result_);
            if (res == "Success")
            {
                if (main.isdebug) MessageBox.Show(("获取当前AD值:\r\n发送：" + Util.byteToHexStr(cmd, false) + "\r\n回复:" + Util.byteToHexStr(result_, false)));
                return (ushort)((result_[3] << 8) | result_[2]);
            }
            else
            {
                MessageBox.Show("获取当前AD值:" + res);
                return 0;
            }
        }

        /// <summary>
        /// Reads the calibration curve of channel td into two parallel lists. Reply byte 2 is the
        /// point count n, followed by n groups of 4 bytes from byte 3: the real value's two bytes,
        /// then the reference value's two bytes, in the low-then-high order SetAD writes. With n =
        /// 2 the points sit in bytes 3 to 6 and 7 to 10. A count larger than the reply holds
        /// throws, and the exception message is returned with the lists keeping the points read so
        /// far.
        /// </summary>
        public string GetAD(int td, out List<int> real, out List<int> ckv)
        {
            real = new List<int>();
            ckv = new List<int>();
            try
            {
                // Placeholder frame, sent as is when td is neither 1 nor 2.
                byte[] data = new byte[3] { 2, 0, 0 };
                switch (td)
                {
                    case 1: data = new byte[3] { 2, CMD_RD_CURVE_TABLE1, 32 }; break;
                    case 2: data = new byte[3] { 2, CMD_RD_CURVE_TABLE2, 34 }; break;
                }
                byte[] result = new byte[] { };
                string res = Send(data, out result);
                if (res == "Success")
                {
                    int len = result[2];
                    byte r1, r2, c1, c2;
                    int rint = 0;
                    for (int i = 0; i < len; i++)
                    {
                        r1 = result[3 + 4 * i];
                        r2 = result[3 + 4 * i + 1];
                        c1 = result[3 + 4 * i + 2];
                        c2 = result[3 + 4 * i + 3];

                        byte[] bytes = new byte[] { r1, r2 };
                        rint = Util.byte2toint(bytes);
                        real.Add(rint);

                        byte[] bytes2 = new byte[] { c1, c2 };
                        rint = Util.byte2toint(bytes2);
                        ckv.Add(rint);
                    }
                    if (main.isdebug) MessageBox.Show(("AD:" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "获取AD值:" + res;
                }
            }
            catch (Exception ee)
            {
                return ee.Message;
            }
            main.strStatus = "读取AD值成功!";
            return "读取成功";
        }

        /// <summary>
        /// Writes a calibration curve as a frame of length 3 + 4n plus a checksum, with n at byte 2
        /// and each point as real, then ckv, both low byte first. For n = 5 the length byte is 23,
        /// the points fill bytes 3 to 22 and the checksum goes to byte 23. The length must fit in a
        /// byte, so n above 63 throws in Convert.ToByte, and ckv needs at least as many entries as
        /// real.
        /// </summary>
        public string SetAD(int td, List<int> real, List<int> ckv)
        {
            try
            {
                int length = 3 + real.Count * 4;
                byte[] data = new byte[length + 1];
                data[0] = Convert.ToByte(length);
                switch (td)
                {
                    // Any td other than 1 or 2 leaves byte 1 at 0, the value of CMD_RD_STA.
                    case 1: data[1] = CMD_WT_CURVE_TABLE1; break;
                    case 2: data[1] = CMD_WT_CURVE_TABLE2; break;
                }
                data[2] = Convert.ToByte(real.Count);
                int floor = 3;
                for (int i = 0; i < real.Count; i++)
                {
                    data[floor++] = Util.GetLowByte(real[i]);
                    data[floor++] = Util.GetHighByte(real[i]);
                    data[floor++] = Util.GetLowByte(ckv[i]);
                    data[floor++] = Util.GetHighByte(ckv[i]);
                }

                data[length] = CRC.ADD2(data.Take(length).ToArray());
                byte[] result = new byte[] { };
                string res = Send(data, out result);
                if (res == "Success")
                {
                    if (main.isdebug) MessageBox.Show(("AD发送:\r\n" + Util.byteToHexStr(data, false) + "\r\nAD回复:\r\n" + Util.byteToHexStr(result, false)));
                }
                else
                {
                    return "设置AD值:" + res;
                }
            }
            catch (Exception ee)
            {
                return ee.Message;
            }
            main.strStatus = "设置AD值成功!";
            return "设置成功";
        }

        /// <summary>
        /// Downloads every logged record. It reads the zone index, then the memory table, then each
        /// data sector in turn, decoding 8-byte records into recordlist, into x (times) and into
        /// y[0] and y[1] (channel 1 and channel 2 values); last, if the progress object asks for
        /// it, it reads the mark list. A failed zone, memory or mark read shows a message box and
        /// returns a label plus status, while a failed sector read shows a message and moves on.
        /// With jdtbll null, no progress is reported and marks are not read. Exceptions return
        /// their message, with the outputs holding whatever was added so far.
        /// </summary>
        public string GetHistory(out List<M_Record> recordlist, out List<double> x, out List<List<double>> y, out Dictionary<DateTime, List<float>> marklist, 进度条 jdtbll = null)
        {
            x = new List<double>();
            y = new List<List<double>>();
            recordlist = new List<M_Record>();
            marklist = new Dictionary<DateTime, List<float>>();
            try
            {
                main.strStatus = "正在获取历史记录...";
                byte[] data = new byte[3] { 2, CMD_RD_GER_TIME, 8 };    //读时区
                byte[] result = new byte[] { };
                // Progress uses three coarse steps, one each for the zone read, the memory table
                // and the marks, plus a second bar that counts sectors.
                if (jdtbll != null)
                {
                    jdtbll.set1s(Language.GetMessage("gettimeareainfo", "获取时区信息"));
                }
                string res = Send(data, out result);    //获取时区
                if (jdtbll != null)
                {
                    jdtbll.set1(1);
                }
                if (res == "Success")
                {
                    result = result.Take(25).ToArray();
                    // Offset in seconds for the device's zone: index 20 gives 8 × 3600 = 28800,
                    // which gettime later subtracts from each record's time.
                    int areaTime = areaArray[result[3]] * 3600;
                    Console.WriteLine("zone " + result[3] + " " + areaArray[result[3]] + " area " + (areaTime*3600));
                    data = new byte[3] { 2, CMD_RD_MEMORY, 36 };    //读地址表
                    if (jdtbll != null)
                    {
                        jdtbll.set1s(Language.GetMessage("getcunchuinfo", "读取存储信息"));
                    }
                    res = Send(data, out result); //读地址表
                    if (jdtbll != null)
                    {
                        jdtbll.set1(2);
                    }
                    if (res == "Success")
                    {
                        // The memory table holds five 32-bit values at bytes 2 to 21, each passed
                        // to Util.byte4toint highest index first. Only the sector count drives the
                        // loop below; the other values go to the console.
                        int recordcount = Util.byte4toint(result[5], result[4], result[3], result[2]);
                        int maxdatasector = Util.byte4toint(result[9], result[8], result[7], result[6]);
                        int onebyte = Util.byte4toint(result[13], result[12], result[11], result[10]);
                        int maxrecordcount = Util.byte4toint(result[17], result[16], result[15], result[14]);
                        int oneshanqulen = Util.byte4toint(result[21], result[20], result[19], result[18]);
                        if(main.isdebug)MessageBox.Show(("存储信息：" + Util.byteToHexStr(data, false)), ("扇区数：" + maxdatasector));

                        List<double> list1 = new List<double>();
                        List<double> list0 = new List<double>();
                        Console.WriteLine("recordcount: " + recordcount);
                        Console.WriteLine("onebyte: " + onebyte);
                        Console.WriteLine("maxrecordcount: " + maxrecordcount);
                        Console.WriteLine("oneshanqulen: " + oneshanqulen);
                        Console.WriteLine("sector num: " + maxdatasector);
                        if (jdtbll != null)
                        {
                            jdtbll.setmaxnum2(maxdatasector);
                        }
                        // One request per sector, numbered from 0. The sector number travels in a
                        // single byte, so with more than 256 sectors Convert.ToByte throws at
                        // sector 256 and ends the download.
                        for (int i = 0; i < maxdatasector; i++)
                        {
                            Console.WriteLine(DateTime.Now + " read sector: " + i);
                            main.strStatus = "正在读取扇区: " + (i + 1) + "/" + maxdatasector + " 当前时间: " + DateTime.Now;
                            if (jdtbll != null)
                            {
                                jdtbll.set2(i + 1);
                                jdtbll.set2s(string.Format("{0}\\{1}", i + 1, maxdatasector));
                            }
                            data = new byte[7];
                            data[0] = 6;
                            data[1] = CMD_RD_DATA;
                            data[2] = Convert.ToByte(i);
                            data[3] = 0;
                            data[4] = 0;
                            data[5] = 0;
                            data[6] = CRC.ADD2(data.Take(6).ToArray());

                            // Gathers at least 4224 bytes over several reports. The sector body is
                            // taken from offset 64, so the reply must supply at least 4160 bytes,
                            // or GetRange throws.
                            res = Send(data, out result, 4224, false);
                            if (res == "Success")
                            {
                                List<byte> list = new List<byte>();
                                list.AddRange(result);
                                Console.WriteLine(DateTime.Now + " read data successful!");
                                list = list.GetRange(64, FLASH_SECTOR);
                                int kswz = 0;

                                // 循环读取一扇区并保存
                                for (kswz = 0; kswz < FLASH_SECTOR; )
                                {
                                    // Each record is 8 bytes: a 4-byte timestamp, then two 16-bit
                                    // channel values. The 4096-byte body therefore holds 512
                                    // records, and kswz advances by 8 per record until it reaches
                                    // 4096.
                                    byte ayear = list[kswz++];
                                    byte amon = list[kswz++];
                                    byte aday = list[kswz++];
                                    byte ah = list[kswz++];
                                    byte a1 = list[kswz++];
                                    byte a1s1 = list[kswz++];
                                    byte b1 = list[kswz++];
                                    byte b1s1 = list[kswz++];

                                    // A timestamp of four 0xFF bytes marks an unused slot and is
                                    // skipped; every other slot becomes a record, so empty slots
                                    // never reach recordlist or the graph series.
                                    if (ayear == 0xff && amon == 0xff && aday == 0xff && ah == 0xff)
                                    {
                                    }
                                    else
                                    {
                                        M_Record mss = new M_Record();
                                        mss.time = gettime(ayear, amon, aday, ah, areaTime);
                                        mss.td1v = Util.byte2tofloat(a1, a1s1);
                                        mss.td2v = Util.byte2tofloat(b1, b1s1);
                                        recordlist.Add(mss);

                                        // The time text from gettime is parsed back into a
                                        // DateTime for the graph x value, so Program.timeformat
                                        // has to produce text that Convert.ToDateTime accepts.
                                        x.Add(new XDate(Convert.ToDateTime(mss.time)));   // time
                                        list1.Add(mss.td1v);
                                        list0.Add(mss.td2v);
                                    }
                                }
                                
                                if (main.isdebug) MessageBox.Show(("第" + (i + 1).ToString() + "扇区:" + Util.byteToHexStr(list.ToArray(), false)));
                            }
                            else
                            {
                                // A failed sector is skipped after the message; its records are
                                // absent from the outputs, and the method can still end with its
                                // success text.
                                MessageBox.Show("读扇区:" + res);
                            }
                        }
                        // y[0] holds channel 1 values and y[1] holds channel 2 values,
                        // index-aligned with x.
                        y.Add(list1);
                        y.Add(list0);
                        // Mark begin 
                        bool flag = false;
                        if (jdtbll != null)
                            flag = jdtbll.getmarkxzflag();
                        // Marks are read only when a progress object is given and its flag is set;
                        // otherwise only the third progress step is advanced.
                        if (flag)
                        {
                        main.strStatus = "读取mark信息";
                        data = new byte[3] { 2, CMD_RD_MARK, 48 };
                        if (jdtbll != null)
                        {
                            jdtbll.set1s(Language.GetMessage("getmarkinfo", "读取mark信息"));
                        }
                        res = Send(data, out result);    //获取mark
                        if (jdtbll != null)
                        {
                            jdtbll.set1(3);
                        }
                        if (res == "Success")
                        {
                            // In the mark reply, byte 0 is the length, and marks start at byte 2
                            // with 12 bytes each, so a length of 38 gives (38 - 2) / 12 = 3 marks.
                            // Any remainder is dropped by the integer division.
                            int markcount = (result[0] - 2) / 12;
                            int tssk = 2;
                            for (int j = 0; j < markcount; j++)
                            {
                                // Each mark holds the year after 2000, month, day, hour, minute
                                // and second, then three two-byte values. C# evaluates arguments
                                // left to right, so each pair passes the lower index first. Two
                                // marks with the same time make Dictionary.Add throw, and an
                                // impossible date makes the DateTime constructor throw; either
                                // ends the method with the exception message.
                                int markyear=2000+ result[tssk++];
                                int markmon = result[tssk++];
                                int markday = result[tssk++];
                                int markh = result[tssk++];
                                int markmin = result[tssk++];
                                int marks = result[tssk++];
                                float td1hh = Util.byte2tofloat(result[tssk++], result[tssk++]);
                                float td1ll = Util.byte2tofloat(result[tssk++], result[tssk++]);
                                float td1max = Util.byte2tofloat(result[tssk++], result[tssk++]);
                                marklist.Add(new DateTime(markyear, markmon, markday, markh, markmin, marks), new List<float>() { td1hh, td1ll, td1max });
                            }
                        }
                        else
                        {
                            MessageBox.Show("读取mark信息：" + res);
                            return "读取mark信息：" + res;
                        }
                        }
                        else
                        {
                            if (jdtbll != null)
                            {
                                jdtbll.set1(3);
                            }
                        }
                    }
                    // end
                    else
                    {
                        MessageBox.Show("读取存储信息:" + res);
                        return "读取存储信息:" + res;
                    }
                }
                else
                {
                    MessageBox.Show("获取时区信息:" + res);
                    return "获取时区信息:" + res;
                }
            }
            catch (Exception ee)
            {
                return ee.Message;
            }
            main.strStatus = "读取历史数据成功";
            return "读取成功";
        }
        /// <summary>
        /// Blocks for waitTime whole seconds by spinning on the clock rather than sleeping. The
        /// cast truncates elapsed seconds, so with waitTime 2 it returns once 2.0 seconds have
        /// passed; zero or negative values return at once.
        /// </summary>
        public static void WaitFunctions(int waitTime)
        {
            if (waitTime <= 0) return;
            Console.WriteLine("开始执行 ...");
            DateTime dt = System.DateTime.Now;
            Int32 count = 0;
            while (count < waitTime)
            {
                count = (int)(System.DateTime.Now - dt).TotalSeconds;
            }
            Console.WriteLine(waitTime + "秒后继续 ...");
        }

        /// <summary>
        /// Checks a reply from Send, whose first read byte has already been dropped. Byte 1 must
        /// equal cmd, and byte len, with len read from byte 0, must equal the low 8 bits of the sum
        /// of bytes 0 to len - 1. For the reply {2, 0, 2} to CMD_RD_STA the sum is 2 + 0 = 2, so it
        /// passes. Either mismatch sets the status, shows a message box and returns false; a len at
        /// or past the array's end throws.
        /// </summary>
        public bool checkCmd(byte[] data, byte cmd)
        {
            int sum = 0;
            int len = data[0];
            Console.WriteLine("***********checkCMD*****************");
            Console.WriteLine("len " + len);
            Console.WriteLine("cmd1=" + cmd + " cmd2=" + data[1]);
            if (data[1] != cmd)
            {
                main.strStatus = "接收数据，命令错误!";
                MessageBox.Show(main.strStatus);
                return false;
            }

            int index = 0;
            for (; index < len; index++)
                sum += data[index];
            sum = sum & 0xFF;
            Console.WriteLine("sum1=" + sum + " sum2=" + data[index]);
            if (sum != data[index])
            {
                main.strStatus = "接收数据，校验错误!";
                MessageBox.Show(main.strStatus);
                return false;
            }
            Console.WriteLine("***********checkOVER*****************");
            return true;
        }

        /// <summary>
        /// Progress window that Upgrade drives. It must be set before Upgrade runs, because Upgrade
        /// uses it outside its try block.
        /// </summary>
        public 在线升级 升级 { get ; set; }
        /// <summary>
        /// Flashes a firmware image. It loads the file and pads it with zeros to a multiple of 56
        /// bytes. If the status byte shows the application running, it resets the device into boot
        /// mode, then announces the image size, sends the image in 56-byte packs at increasing
        /// offsets and ends with a stop frame. Every reply goes through checkCmd: a failed exchange
        /// returns its status, a failed check returns "false", and nothing is retried.
        /// </summary>
        public string Upgrade(string fileName)
        {
            Console.WriteLine("Upgrade " + fileName);
            main.strStatus = "Upgrade" + fileName;
            // Opened outside the try block, so a missing or locked file throws to the caller
            // instead of returning a message.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            // The success path makes exactly six step1 calls, matching this maximum.
            升级.setmax1(6);
            long fileLen = fs.Length;
            // Padding adds 1 to 56 bytes: a 100-byte file gets 12 zeros for 112 bytes (2 packs),
            // while a 112-byte file gets a full 56 zeros for 168 bytes (3 packs).
            long zeroLen = BOOT_PACK_SIZE - (fileLen % BOOT_PACK_SIZE);
            Console.WriteLine("App size " + fileLen + " App remain size " + zeroLen);
            byte[] testArray = new byte[fileLen + zeroLen];
            Console.WriteLine("App size after " + testArray.Length);
            BinaryReader r = new BinaryReader(fs);
            if (fileLen > 0)
                r.Read(testArray, 0, testArray.Length);
            r.Close();
            fs.Close();
            try
            {
                升级.step1(1);
                byte[] data = new byte[3] { 2, CMD_RD_STA, 2 };
                byte[] result = new byte[] { };
                string res = Send(data, out result);
                if (res == "Success")
                {
                    if (!checkCmd(result, CMD_RD_STA))
                        return "false";
                    Console.WriteLine("resulted " + result[2]);
                    升级.step1(1);
                    // A status byte of 0 or 1 leads to a reset request followed by 8 seconds of
                    // waiting before the erase. Any other value is treated as boot state, and the
                    // method goes on after 2 seconds.
                    if (result[2] == 0 || 1 == result[2])
                    {
                         main.strStatus = "设备处于APP状态正在准备中请稍后...";
                        data = new byte[3] { 2, CMD_RD_RST, 42 };
                        res = Send(data, out result);
                        if (res == "Success")
                        {
                            if (!checkCmd(result, CMD_RD_RST))
                                return "false";
                            System.Threading.Thread.Sleep(6000);
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            return "准备中:" + res;
                        }
                    }
                    else
                    {
                        main.strStatus = "设备处于BOOT状态正在准备中请稍后...";
                        System.Threading.Thread.Sleep(2000);
                    }
                    main.strStatus = "擦除扇区...";
                    升级.step1(1);
                    data = new byte[7];
                    data[0] = 6;
                    data[1] = CMD_BOOT_START;
                    // The image size goes into bytes 2 to 5, taken from BitConverter.GetBytes in
                    // reverse, which on a little-endian PC puts the most significant byte first:
                    // 112 becomes 00 00 00 70.
                    byte[] appSize = BitConverter.GetBytes(testArray.Length);
                    data[2] = appSize[3];
                    data[3] = appSize[2];
                    data[4] = appSize[1];
                    data[5] = appSize[0];
                    data[6] = CRC.ADD2(data.Take(6).ToArray());

                    res = Send(data, out result);
                    if (res == "Success")
                    {
                        if (!checkCmd(result, CMD_BOOT_START))
                            return "false";
                        升级.step1(1);
                        int packCount = testArray.Length / BOOT_PACK_SIZE;
                        Console.WriteLine("App pack count " + packCount);

                        升级.setmax2(packCount);
                        for (int i = 0; i < packCount; i++)
                        {
                            // The update frame is 63 bytes: byte 0 is 62, byte 1 the code, bytes 2
                            // to 5 the pack offset in the same byte order as the size, bytes 6 to
                            // 61 the 56 image bytes, and byte 62 the checksum. Pack 2 starts at
                            // offset 112, sent as 00 00 00 70.
                            data = new byte[63];
                            data[0] = 62;
                            data[1] = CMD_BOOT_UPDATE;
                            int offset = BOOT_PACK_SIZE * i;
                            main.strStatus = "正在写入 偏移地址 " + offset + "  包进度 " + (i + 1) + "/" + packCount;
                            byte[] offsetBytes = BitConverter.GetBytes(offset);
                            data[2] = offsetBytes[3];
                            data[3] = offsetBytes[2];
                            data[4] = offsetBytes[1];
                            data[5] = offsetBytes[0];
                            for (int y = 0; y < BOOT_PACK_SIZE; y++)
                                data[y + 6] = testArray[y + offset];
                            data[62] = CRC.ADD2(data.Take(62).ToArray());

                            res = Send(data, out result);
                            if (res == "Success")
                            {
                                if (!checkCmd(result, CMD_BOOT_UPDATE))
                                    return "false";
                                Console.WriteLine("offset " + offset + " packCount " + i);
                            }
                            else
                            {
                                return res;
                            }
                            // The per-pack bar advances only after the pack's reply passed
                            // checkCmd.
                            升级.step2(1);
                        }

                        升级.step1(1);
                        data = new byte[3] { 2, CMD_BOOT_STOP, 54 };
                        res = Send(data, out result);
                        if (res == "Success")
                        {
                            if (!checkCmd(result, CMD_BOOT_STOP))
                                return "false";
                            main.strStatus = "升级成功!";
                            MessageBox.Show(main.strStatus);
                            升级.step1(1);
                            return "升级成功!";
                        }
                        else
                        {
                            return res;
                        }
                    }
                    else
                    {
                        return res;
                    }
                }
                // Reached only when the first status read is not Success, since every branch after
                // a successful read returns.
                return "设备状体:" + res;
            }
            catch (Exception e)
            {
                main.strStatus = e.Message;
                return e.Message;
            }
        }

        /// <summary>
        /// Turns a record's 4 timestamp bytes into text. BitConverter.ToUInt32 takes b1 as the
        /// lowest byte on a little-endian PC. The zone offset is subtracted, 28800 for offset 8,
        /// the same whole-hour shift SetSysParam adds when setting the device clock, and a negative
        /// offset adds seconds instead. The result is added as seconds to the Unix epoch converted
        /// with the PC's current zone and formatted with Program.timeformat.
        /// </summary>
        public string gettime(byte b1, byte b2, byte b3, byte b4, int areaTime)
        {
            byte[] bytes = new byte[] { b1, b2, b3, b4 };
            uint n = BitConverter.ToUInt32(bytes, 0);
            uint m = (uint)(((long)n) - areaTime); 
            System.DateTime dateTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            DateTime start = dateTime.AddSeconds(m);
            return start.ToString(Program.timeformat);
        }

        public event showp _showp;
        public delegate void showp(int step);

        /// <summary>
        /// Reports whether a device with the configured vendor and product IDs is present, using
        /// the same match as the Send overloads, without opening it or exchanging any frame.
        /// </summary>
        public bool QueryDevice()
        {
            IEnumerable<HidDevice> deviceList = HidDevices.Enumerate();
            HidDevice MyHidDevice = deviceList.FirstOrDefault(x => x.Attributes.ProductHexId == product && x.Attributes.VendorHexId == vendor);
            if (MyHidDevice == null)
            {
                return false;
            }
            return true;
        }
    }
}
