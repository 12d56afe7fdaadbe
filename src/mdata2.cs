/*
 * Holds a text t, two values v1 and v2, and two iTextSharp fonts f1 and f2.
 */
using iTextSharp.text;

namespace BellaTor
{
    public class mdata2
    {
        public string t { get; set; }
        public string v1 { get; set; }
        public string v2 { get; set; }
        public Font f1 { get; set; }
        public Font f2 { get; set; }
    }
}
