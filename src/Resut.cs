/*
 * Carries a result as a numeric code and a message, plus a list of errors, each an error number
 * and message.
 */
using FlashLog;
using System.Collections.Generic;

namespace BellaTor
{
    public class Resut
    {
        public int code { get; set; }
        public string message { get; set; }

        public List<errdata> errdatas { get; set; }
    }

    public class errdata
    {
        public string ERRNO { get; set; }
        public string ERRMSG { get; set; }

    }
}
