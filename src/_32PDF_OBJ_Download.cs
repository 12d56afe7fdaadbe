/*
 * Property bag of strings and counts plus two lists. Several names match P_BASE, but here
 * gzdianliang is a string, and ccrongliang and recordjg are the only integers.
 */
using System.Collections.Generic;

namespace BellaTor
{
    public class _32PDF_OBJ_Download
    {
        public string danweiname { get; set; }
        public string usernote { get; set; }
        public string sbxh { get; set; }
        public string sbno { get; set; }
        public string gjversion { get; set; }
        public int ccrongliang { get; set; }
        public string yyrongliang { get; set; }
        public string gzdianliang { get; set; }
        public string gzstate { get; set; }
        public string refreshtype { get; set; }
        public string starttime { get; set; }
        public int recordjg { get; set; }

        public string enablemodel { get; set; }
        public string dsenabletime { get; set; }
        public string enabletime { get; set; }
        public string stopmodel { get; set; }
        public string dsstoptime { get; set; }
        public string stoptime { get; set; }
        public string stoptimes { get; set; }

        /// <summary>
        /// Both lists are null until assigned, since the auto-properties have no initializer, so
        /// readers must check before iterating.
        /// </summary>
        public List<_TDInfo> tds { get; set; }
        public List<_Data> datas { get; set; }
        
    }

}
