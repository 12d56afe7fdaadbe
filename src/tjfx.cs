/*
 * Property bag with no logic: nine string properties plus a tjmmodel in m. datacount and recordjg
 * are strings here although other classes keep recordjg as an integer, so numbers must be turned
 * into text before they are assigned.
 */
namespace BellaTor
{
    public class tjfx
    {
        public string firstsj
        {
            get;
            set;
        }
        public string endsj
        {
            get;
            set;
        }
        public string datacount
        {
            get;
            set;
        }
        public string recordsjrange
        {
            get;
            set;
        }
        public string enys
        {
            get;
            set;
        }
        public string recordjg
        {
            get;
            set;
        }
        public string enmodel
        {
            get;
            set;
        }
        public string stopmodel
        {
            get;
            set;
        }
        public string lnote
        {
            get;
            set;
        }
        public tjmmodel m
        {
            get;
            set;
        }
    }
}
