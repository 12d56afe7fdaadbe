/*
 * Property bag with no logic. wdsx, wdxx, wdval and bcval are floats; dw, alarmys, qdys, recordjg
 * and recorddays are integers; every other value, including currenttime and timeformat, stays a
 * string.
 */
namespace BellaTor
{
    public class _ShanghaiPDF
    {
        public string xhtype { get; set; }
        public string devicexh { get; set; }
        public string devicebh { get; set; }
        public int dw { get; set; }
        public string alarmtype { get; set; }
        public float wdsx { get; set; }
        public float wdxx { get; set; }
        public int alarmys { get; set; }
        public int qdys { get; set; }
        public int recordjg { get; set; }
        public int recorddays { get; set; }
        public string currenttime { get; set; }
        public string timeformat { get; set; }
        public string lang { get; set; }
        public float wdval { get; set; }
        public float bcval { get; set; }
    }

}
