namespace BellaTor
{
    /// <summary>验证分析的每个文件一行统计</summary>
    public class Tjinfo
    {
        public string dw { get; set; }
        public double max { get; set; }
        public double min { get; set; }
        public double avg { get; set; }
        /// <summary>最大差值</summary>
        public double zdcz { get; set; }
        /// <summary>方差</summary>
        public double fc { get; set; }
        /// <summary>偏差</summary>
        public double pc { get; set; }
        /// <summary>波动度</summary>
        public string bdd { get; set; }
    }

    /// <summary>
    /// 数据报表的统计结果。h_ 高于上限，i_ 理想区间，l_ 低于下限；1、2 为通道。
    /// </summary>
    public class tjmmodel
    {
        public string max { get; set; }
        public string min { get; set; }
        public string avg { get; set; }
        public string mkt { get; set; }
        public string h_firstpointtime1 { get; set; }
        public int h_timeofviolation1 { get; set; }
        public int h_timesofviolation1 { get; set; }
        public string h_status1 { get; set; }
        public string i_firstpointtime1 { get; set; }
        public int i_timeofviolation1 { get; set; }
        public int i_timesofviolation1 { get; set; }
        public string i_status1 { get; set; }
        public string l_firstpointtime1 { get; set; }
        public int l_timeofviolation1 { get; set; }
        public int l_timesofviolation1 { get; set; }
        public string l_status1 { get; set; }
        public string h_firstpointtime2 { get; set; }
        public int h_timeofviolation2 { get; set; }
        public int h_timesofviolation2 { get; set; }
        public string h_status2 { get; set; }
        public string i_firstpointtime2 { get; set; }
        public int i_timeofviolation2 { get; set; }
        public int i_timesofviolation2 { get; set; }
        public string i_status2 { get; set; }
        public string l_firstpointtime2 { get; set; }
        public int l_timeofviolation2 { get; set; }
        public int l_timesofviolation2 { get; set; }
        public string l_status2 { get; set; }
    }

    /// <summary>存储 / 运输模板</summary>
    public class mtemplate
    {
        public int typeid { get; set; }
        public string chname { get; set; }
        public string enname { get; set; }
        public string storage { get; set; }
        public string shorttransport { get; set; }
        public string longtransport { get; set; }
    }

    public class _Data
    {
    }

    public enum FileFormat
    {
        dlog,
        pdf,
        excel,
        txt
    }
}
