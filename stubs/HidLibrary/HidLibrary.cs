// SKELETON: replaced by the device issue.
using System.Collections.Generic;
namespace HidLibrary
{
    public class HidDevices { public static IEnumerable<HidDevice> Enumerate() { yield break; } }
    public class HidDeviceAttributes { public string VendorHexId { get; set; } public string ProductHexId { get; set; } }
    public class HidDevice
    {
        public HidDeviceAttributes Attributes { get; } = new HidDeviceAttributes();
        public bool IsOpen { get; private set; }
        public bool IsConnected { get { return false; } }
        public void OpenDevice() { IsOpen = true; }
        public void CloseDevice() { IsOpen = false; }
        public HidReport CreateReport() { return new HidReport(); }
        public bool WriteReport(HidReport r) { return false; }
        public HidDeviceData Read(int timeout) { return new HidDeviceData(); }
    }
    public class HidReport { public byte ReportId { get; set; } public byte[] Data { get; set; } }
    public class HidDeviceData
    {
        public enum ReadStatus { Success, WaitTimedOut, WaitFail, NoDataRead, ReadError, NotConnected }
        public byte[] Data { get; set; } = new byte[65];
        public ReadStatus Status { get; set; } = ReadStatus.NoDataRead;
    }
}
