using System;
using System.Linq;

namespace BellaTor
{
    public class FileManage
    {
        /// <summary>
        /// Without filename, a name is generated and a database row added. An existing file is
        /// replaced. Returns that name, empty when filename is given, or the exception message.
        /// </summary>
        public static string save(DLKFile m, string filename = "")
        {
            string name = "";
            try
            {

                string aa = Newtonsoft.Json.JsonConvert.SerializeObject(m);

                string ss = filename;

                // getbyname and getbypath must run with the same flag value to read this back.
                if (Program.datajiamiflag)
                    aa = Util.RsaEncrypt(aa);
                if (string.IsNullOrEmpty(filename))
                {
                    int ct = m.data.Count();
                    //生成文件名
                    ss = m.sysinfo.xlh + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    name = ss;

                    mfile mmm = new mfile();
                    mmm.filename = ss;
                    ss = Program.filepath + ss + Program.filehouzui;

                    mmm.devicetype = m.sysinfo.sblx;
                    if (ct > 0)
                    {
                        mmm.begintime = m.data[0].time;
                        mmm.endtime = m.data[m.data.Count - 1].time;
                        mmm.recordcount = m.data.Count;

                    mmm.td1tjinfo = string.Format("max:{0},min:{1},avg:{2}", m.data.Max(x => x.td1v), m.data.Min(x => x.td1v), m.data.Average(x => x.td1v));
                    mmm.td2tjinfo = string.Format("max:{0},min:{1},avg:{2}", m.data.Max(x => x.td2v), m.data.Min(x => x.td2v), m.data.Average(x => x.td2v));
                    }


                    mmm.note = "";
                    Sqlite.addfile(mmm);
                }


                System.IO.File.WriteAllText(ss, aa);
            }
            catch (Exception ex)
            {
                name = ex.Message;
            }
            return name;
        }

        public static void copy(string from, string name)
        {
            // Never overwrites; an existing target is left as it is.
            if (!(System.IO.File.Exists(Program.filepath + name + Program.filehouzui)))
            {
                System.IO.File.Copy(from, Program.filepath + name + Program.filehouzui);
            }
        }

        public static DLKFile getbyname(string name)
        {
            // Plain concatenation, so filepath must end with a separator.
            string ss = Program.filepath + name + Program.filehouzui;

            string aa = System.IO.File.ReadAllText(ss);

            string bb=Program.datajiamiflag ? Util.RsaDecrypt(aa) : aa;

            DLKFile m=Newtonsoft.Json.JsonConvert.DeserializeObject<DLKFile>(bb);
            return m;

        }

        public static DLKFile getbypath(string filePath)
        {
            string aa = System.IO.File.ReadAllText(filePath);

            string bb = Program.datajiamiflag ? Util.RsaDecrypt(aa) : aa;

            DLKFile m = Newtonsoft.Json.JsonConvert.DeserializeObject<DLKFile>(bb);
            return m;

        }

        public static string getfilename(string path)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(path);

            return fi.Name;

        }

        public static void delfilename(string name)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(Program.filepath+name + Program.filehouzui);

            // A missing file is ignored.
            fi.Delete();

        }

    }
}
