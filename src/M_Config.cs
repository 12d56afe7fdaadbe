/*
 * Configuration model grouping a P_BASE record, a _TDInfo list, a flag and a time string.
 */
using System.Collections.Generic;

namespace BellaTor
{
    public class M_Config
    {
        public P_BASE baseinfo { get; set; }
        public List<_TDInfo> tdlist { get; set; }
        public bool mfqflag { get; set; }
        public string time { get; set; }

    }
}
