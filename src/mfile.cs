/*
 * Row model passed to Sqlite.addfile. FileManage.save sets filename, devicetype and note, plus the
 * times, count and "max,min,avg" statistics strings when records exist.
 */
namespace BellaTor
{
    public class mfile
    {
        public int ID { get; set; }

        public string devicetype { get; set; }

        public string filename { get; set; }

        public string begintime { get; set; }

        public string endtime { get; set; }

        public int recordcount { get; set; }

        public string td1tjinfo { get; set; }

        public string td2tjinfo { get; set; }

        public string note { get; set; }

    }
}
