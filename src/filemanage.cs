/*
 * Stores and loads DLKFile objects as JSON text files in Program.filepath with the
 * Program.filehouzui suffix. When Program.datajiamiflag is set, the text goes through
 * Util.RsaEncrypt on save and Util.RsaDecrypt on load. Saving and loading must therefore run with
 * the same flag value, or the load fails to decrypt or parse. The other helpers copy, name or
 * delete files in that folder using the same name-to-path rule.
 */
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

                string text = Newtonsoft.Json.JsonConvert.SerializeObject(m);

                string path = filename;

                if (Program.datajiamiflag)
                    text = Util.RsaEncrypt(text);
                if (string.IsNullOrEmpty(filename))
                {
                    // If data is null, Count() throws, and the catch below returns the exception
                    // message instead of a name.
                    int ct = m.data.Count();
                    //生成文件名
                    name = m.sysinfo.xlh + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                    mfile mf = new mfile();
                    mf.filename = name;
                    path = Program.filepath + name + Program.filehouzui;

                    mf.devicetype = m.sysinfo.sblx;
                    // The statistics are built only when records exist, because Max, Min and
                    // Average throw on an empty sequence. If td1v holds 1, 2 and 6, td1tjinfo
                    // becomes "max:6,min:1,avg:3". With no records, the times and statistics stay
                    // null and recordcount stays 0.
                    if (ct > 0)
                    {
                        mf.begintime = m.data[0].time;
                        mf.endtime = m.data[m.data.Count - 1].time;
                        mf.recordcount = m.data.Count;

                    mf.td1tjinfo = string.Format("max:{0},min:{1},avg:{2}", m.data.Max(x => x.td1v), m.data.Min(x => x.td1v), m.data.Average(x => x.td1v));
                    mf.td2tjinfo = string.Format("max:{0},min:{1},avg:{2}", m.data.Max(x => x.td2v), m.data.Min(x => x.td2v), m.data.Average(x => x.td2v));
                    }


                    mf.note = "";
                    Sqlite.addfile(mf);
                }


                // WriteAllText replaces any existing file at the path, including one passed in as
                // filename.
                System.IO.File.WriteAllText(path, text);
            }
            catch (Exception ex)
            {
                name = ex.Message;
            }
            return name;
        }

        public static void copy(string from, string name)
        {
            // Copying is skipped when the target already exists, because File.Copy without
            // overwrite would throw there.
            if (!(System.IO.File.Exists(Program.filepath + name + Program.filehouzui)))
            {
                System.IO.File.Copy(from, Program.filepath + name + Program.filehouzui);
            }
        }

        /// <summary>
        /// The path is built exactly as save builds it. Read, decrypt and parse errors are not
        /// caught here and reach the caller.
        /// </summary>
        public static DLKFile getbyname(string name)
        {
            string path = Program.filepath + name + Program.filehouzui;

            string text = System.IO.File.ReadAllText(path);

            string json=Program.datajiamiflag ? Util.RsaDecrypt(text) : text;

            DLKFile m=Newtonsoft.Json.JsonConvert.DeserializeObject<DLKFile>(json);
            return m;

        }

        public static DLKFile getbypath(string filePath)
        {
            string text = System.IO.File.ReadAllText(filePath);

            string json = Program.datajiamiflag ? Util.RsaDecrypt(text) : text;

            DLKFile m = Newtonsoft.Json.JsonConvert.DeserializeObject<DLKFile>(json);
            return m;

        }

        /// <summary>
        /// Returns only the last path segment with its extension, for example "a.dlog" from a full
        /// path.
        /// </summary>
        public static string getfilename(string path)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(path);

            return fi.Name;

        }

        /// <summary>
        /// FileInfo.Delete does not throw when the file is absent, so deleting an unknown name does
        /// nothing.
        /// </summary>
        public static void delfilename(string name)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(Program.filepath+name + Program.filehouzui);

            fi.Delete();

        }

    }
}
