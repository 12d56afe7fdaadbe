/*
 * Holds application-wide settings in static fields (folders and config files under the startup
 * folder, language flag, mail and login state) and the entry point that uses them. Main lets only
 * one instance run, through a named mutex. The first instance prepares the database, then either
 * creates the data folder or starts a background thread that deletes data files the database no
 * longer lists. It then reads the language setting and runs the 播放页 form until that form closes.
 */
using FlashLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Threading;

namespace BellaTor
{
    static class Program
    {
       
		public static DataTable loginuserdatatable = null;
        public static List<int> rightlist = null;
        public static string softver = "V.0.0.3";
        public static string softname = "FlashLog";//软件名称
        public static string chineselanguagefilename = Application.StartupPath + "//config//chinese.ini";
        public static string englishlanguagefilename = Application.StartupPath + "//config//english.ini";
        public static bool ischinese = true;
        public static string templatefilename = Application.StartupPath + "//config//template.config";
        public static string systemfilename = Application.StartupPath + "//config//system.ini";
        public static string timeformat = "yyyy-MM-dd HH:mm:ss";
       
        public static string emailaccount = "";
        public static string emailpassword = "";
        public static string emailsmtp = "";
        public static bool emailisport = true;
        public static string emailport = "";
        /// <summary>
        /// These folder paths end with a backslash, so a file name can be appended directly.
        /// </summary>
        public static string devicepath = Application.StartupPath + "\\device\\";
        public static string menupath = Application.StartupPath + "\\menu\\";
        public static string filepath = Application.StartupPath + "\\data\\";
        /// <summary>
        /// Data file extension with its leading dot, matching what FileInfo.Extension returns.
        /// </summary>
        public static string filehouzui = ".dlog";
        public static string cureurl = Application.StartupPath + "\\cure.jpg";
        public static string fontfilename = Application.StartupPath + "\\simsun.ttc,1";

		public static string superloginer = "FlashLog";
        public static string superloginpass = "<SUPER_LOGIN_PASSWORD>";
		public static bool havesuperrights = false;

		public static bool datajiamiflag = false;

      /// <summary>
      /// True only when v lies outside -1000 to 1000; the bounds count as valid, so 1000 gives
      /// false and 1000.5 gives true.
      /// </summary>
      public static bool isErr(float v)
      {
          if (v > 1000 || v < -1000)
          {
            return true;
          }
          return false;
      }



		
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                bool flag;
                // flag comes back true only when this call created the mutex, meaning no other
                // process holds one with the same name.
                System.Threading.Mutex m = new System.Threading.Mutex(true, "softname", out flag);
                if (flag)
                {

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Runs before the cleanup thread starts, so Sqlite.gutfile is called only
                    // after this step.
                    Sqlite.makedb();
                    // A newly created folder holds no files, so the cleanup is needed only when
                    // the folder already exists.
                    if (!Directory.Exists(Program.filepath))
                    {
                        Directory.CreateDirectory(Program.filepath);
                    }
                    else
                    {
                        // The scan runs on its own thread so the form opens without waiting, and
                        // it catches its own errors because an exception here would not reach the
                        // catch in Main.
                        Thread tempthread = new Thread(new ThreadStart(() => {
                            try
                            {
                                DirectoryInfo dir = new DirectoryInfo(Program.filepath);
                                FileInfo[] Files = dir.GetFiles();
                                if (Files.Any())
                                {
                                    // The extension check is case-sensitive, so a file ending in
                                    // ".DLOG" is neither matched nor deleted.
                                    String[] s = Files.Where(d => d.Extension == Program.filehouzui).Select(d => d.FullName).ToArray();
                                    if (s.Count() > 0)
                                    {
                                        List<string> templist = Sqlite.gutfile();
                                        string str = "";
                                        foreach (string f in s)
                                        {
                                            // Removes every occurrence of the extension from the
                                            // name, so "run1.dlog" becomes "run1", the form
                                            // compared against the database list.
                                            str = Path.GetFileName(f).Replace(Program.filehouzui, "");
                                            if (!templist.Contains(str))
                                            {
                                                File.Delete(f);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.Message);
                            }

                        }));
                        tempthread.Start();


                    }
                    // ischinese is set only when the stored language type converts to 0.
                    Program.ischinese = Util.o2i(new Ini().ReadValue("language", "type")) == 0;
                    Application.Run(new 播放页());
                    // Keeps the mutex, and with it the lock, alive until the program ends.
                    GC.KeepAlive(m);
                }
                else
                {
                    // Another process already holds the mutex, so this instance only shows a
                    // message and exits.
                    MessageBox.Show(Language.GetMessage("soft_runed", "软件已经运行"));
                }
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
          

        }
    }
}
