/*
 * Property bag that M_Config holds as baseinfo. It performs no checks. gzdianliang, recordjg and
 * ysqdtime are integers and every other value is a string, so any times stored here stay as
 * unparsed text.
 */
namespace BellaTor
{
    public class P_BASE
    {
        public string sbxh { get; set; }
        public string sbno { get; set; }
        public string gjversion { get; set; }
        public int gzdianliang { get; set; }
        public string enablemodel { get; set; }
        public string dsenabletime { get; set; }
        public int recordjg { get; set; }
        public string refreshtype { get; set; }
        public string stopmodel { get; set; }
        public string stoptime { get; set; }
        public string stoptimes { get; set; }
        public string danweiname { get; set; }
        public string usernote { get; set; }
        public string fileformat { get; set; }

        public int ysqdtime { get; set; }

    }

}
