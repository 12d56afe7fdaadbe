/*
 * Holds a text t and an iTextSharp Font f, with no logic.
 */
using iTextSharp.text;

namespace BellaTor
{
    public class mdata1
    {
        public string t
        {
            get;
            set;
        }
        public Font f
        {
            get;
            set;
        }
    }
}
