using System;

namespace BellaTor
{
    /// <summary>
    /// 一条记录：时间（Program.timeformat）和两个通道的值。
    /// </summary>
    public class M_Record
    {
        public string time { get; set; }
        public float td1v { get; set; }
        public float td2v { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public DateTime sj
        {
            get { return DateTime.ParseExact(time, Program.timeformat, null); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string td1vstr
        {
            get { return vstr(td1v); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string td2vstr
        {
            get { return vstr(td2v); }
        }

        private static string vstr(float v)
        {
            return Program.isErr(v) ? Language.GetMessage("sensorerr", "传感器错误") : Util.v2s(v);
        }
    }
}
