using System.Collections.Generic;
using System.Linq;

namespace BellaTor
{
    /// <summary>
    /// 记录仪的系统参数，由 Protocol.GetSysParam 读出、SetSysParam 写入。
    /// </summary>
    public class M_SystemParam
    {
        public string softver { get; set; }
        public string devicename { get; set; }
        public string xlh { get; set; }
        /// <summary>设备类型：0 温度记录仪，1 温湿度记录仪</summary>
        public int devicetype { get; set; }
        /// <summary>温度单位：0 ℃，1 ℉</summary>
        public int wdunit { get; set; }
        /// <summary>启动方式：1 按键启动，2 定时启动，3 立即启动</summary>
        public Dictionary<int, bool> enmodel { get; set; }
        /// <summary>停止方式：1 按键停止，2 存满停止</summary>
        public Dictionary<int, bool> stopmodel { get; set; }
        public int timeformat { get; set; }
        /// <summary>时区序号 0..24 (UTC-12..+12)</summary>
        public int areadate { get; set; }
        public int ledshowtime { get; set; }
        /// <summary>记录间隔（秒）</summary>
        public int caiyangtime { get; set; }
        /// <summary>报警延时（秒）</summary>
        public int alarmystime { get; set; }
        /// <summary>启动延时（秒）</summary>
        public int enystime { get; set; }
        /// <summary>定时启动时间</summary>
        public string dsentime { get; set; }
        public int recordunit { get; set; }
        public int recordtime { get; set; }
        /// <summary>设备时间</summary>
        public string sbtime { get; set; }
        public string td1sx { get; set; }
        public string td1xx { get; set; }
        public string td2sx { get; set; }
        public string td2xx { get; set; }
        public string td1bc { get; set; }
        public string td2bc { get; set; }
        public string usecount { get; set; }
        public int reporttype { get; set; }
        public string roadnote { get; set; }
        public string companyweb { get; set; }
        public int languagetype { get; set; }

        /// <summary>设备类型名称</summary>
        [Newtonsoft.Json.JsonIgnore]
        public string sblx
        {
            get
            {
                return gettdcount() > 1 ? Language.GetMessage("wsdjly", "温湿度记录仪") : Language.GetMessage("wdjly", "温度记录仪");
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string enmodelstr
        {
            get { return modestr(enmodel, new[] { "ajqd", "dsqd", "ljqd" }, new[] { "按键启动", "定时启动", "立即启动" }); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string stopmodelstr
        {
            get { return modestr(stopmodel, new[] { "ajtz", "cmtz" }, new[] { "按键停止", "存满停止" }); }
        }

        private static string modestr(Dictionary<int, bool> model, string[] keys, string[] names)
        {
            if (model == null) return "";
            return string.Join(",", model.Where(x => x.Value && x.Key >= 1 && x.Key <= keys.Length).Select(x => Language.GetMessage(keys[x.Key - 1], names[x.Key - 1])));
        }

        public int gettdcount()
        {
            return devicetype == 1 ? 2 : 1;
        }

        public string gettd1dw()
        {
            return wdunit == 1 ? "℉" : "℃";
        }

        public string gettd2dw()
        {
            return "%RH";
        }
    }
}
