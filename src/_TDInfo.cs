/*
 * Property bag for one entry keyed by tdid, with float limits sx, xx, alarmsx and alarmxx and an
 * enable flag.
 */
namespace BellaTor
{
    public class _TDInfo
    {
        public int tdid {get;set;}
        public string dw { get; set; }
        public float sx { get; set; }
        public float xx { get; set; }
        public float alarmsx { get; set; }
        public float alarmxx { get; set; }
        public bool enable { get; set; }

    }
}
