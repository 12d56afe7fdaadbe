/*
 * Data model that FileManage serializes to and from JSON: system parameters, a list of records and
 * a time-keyed map of float lists.
 */
using System;
using System.Collections.Generic;

namespace BellaTor
{
    public class DLKFile
    {
        public Dictionary<DateTime, List<float>> mark;

        public M_SystemParam sysinfo
        {
            get;
            set;
        }
        public List<M_Record> data
        {
            get;
            set;
        }

    }
}
