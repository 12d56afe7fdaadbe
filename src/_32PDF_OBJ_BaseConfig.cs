/*
 * Property bag with no logic. recordjg and recordcount are integers and every other value is a
 * string, including gzdianliang, which P_BASE keeps as an int.
 */
namespace BellaTor
{
    public class _32PDF_OBJ_BaseConfig
    {
        public string sbxh { get; set; }
        public string sbno { get; set; }
        public string gjversion { get; set; }
        public string gzdianliang { get; set; }
        public string enablemodel { get; set; }
        public int recordjg { get; set; }
        public string refreshtype { get; set; }
        public string enabletime { get; set; }
        public string dsenabletime { get; set; }
        public int recordcount { get; set; }

    }

}
