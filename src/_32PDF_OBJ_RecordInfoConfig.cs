/*
 * Property bag of record settings with no logic. recordjg and ysqdtime are integers, the rest are
 * strings, and it has enabletime where P_BASE has dsenabletime.
 */
namespace BellaTor
{
    public class _32PDF_OBJ_RecordInfoConfig
    {
        public string enablemodel { get; set; }
        public string enabletime { get; set; }
        public int recordjg { get; set; }
        public string refreshtype { get; set; }
        public string stopmodel { get; set; }
        public string stoptime { get; set; }
        public string stoptimes { get; set; }

        public string danweiname { get; set; }
        public string usernote { get; set; }
        public int ysqdtime { get; set; }
        public string fileformat { get; set; }

    }

}
