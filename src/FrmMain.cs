/*
 * The main MDI window of the application: it routes menu and toolbar commands to child forms,
 * re-runs device detection when Windows reports a device change, and does detection and downloads
 * on worker threads that hand results back to the UI thread through Invoke. Detection queries the
 * device through the shared Protocol instance, keeps its parameters in the static msystem, and
 * then calls 识别设备, which enables the device commands and, on success, starts a download. A
 * finished download is saved through FileManage and opened in a 数据报表 child by openfile and
 * ShowWindow. ShowWindow keeps one child per form Name. refresh, the language toggle and login
 * push updates to the open children, matching them by Name or Text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using BellaTor;

namespace BellaTor
{
    public partial class FrmMain : Form
    {

        /// 设备事件
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_CONFIGCHANGECANCELED = 0x0019;
        public const int DBT_CONFIGCHANGED = 0x0018;
        public const int DBT_CUSTOMEVENT = 0x8006;
        public const int DBT_DEVICEQUERYREMOVE = 0x8001;
        public const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVICEREMOVEPENDING = 0x8003;
        public const int DBT_DEVICETYPESPECIFIC = 0x8005;
        public const int DBT_DEVNODES_CHANGED = 0x0007;
        public const int DBT_QUERYCHANGECONFIG = 0x0017;
        public const int DBT_USERDEFINED = 0xFFFF;

        /// <summary>
        /// Written from worker threads: each GetSysParam call in detection or download replaces it,
        /// and detection sets it to null when no device answers.
        /// </summary>
        public static M_SystemParam msystem = null;

        /// <summary>
        /// A single Protocol instance shared by detection, download and the 参数配置 form built in
        /// 参数配置ToolStripMenuItem_Click.
        /// </summary>
        Protocol bll = new Protocol();
        /// <summary>
        /// Holds the most recent download thread so that 关闭下载 can abort it. Each download replaces
        /// it.
        /// </summary>
        private Thread thdownload = null;
        /// <summary>
        /// Stores the last folder used by the open-file dialog and is also handed to 验证分析.
        /// </summary>
        Ini ini = new Ini();
        /// <summary>
        /// Set only by restart, so that FormClosing skips the exit confirmation and the
        /// Environment.Exit call while the application restarts.
        /// </summary>
        private bool restartf = false;

        #region 检测设备变动 
        /// <summary>
        /// Only WM_DEVICECHANGE is acted on. On arrival, detection re-runs if any removable drive
        /// is present, not only a new one. On removal-complete it always re-runs. Every other event
        /// code falls through with no effect.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                //判断是否是添加设备的Windows消息
                if (m.Msg == WM_DEVICECHANGE)
                {
                    // For WM_DEVICECHANGE, WParam carries the DBT_* event code that the cases
                    // below compare against.
                    switch (m.WParam.ToInt32())
                    {
                        case WM_DEVICECHANGE:
                            break;
                        case DBT_DEVICEARRIVAL:
                            //u盘插入
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            // The break stops at the first removable drive, so one arrival message
                            // starts detection at most once.
                            foreach (DriveInfo drive in drives)
                            {
                                if (drive.DriveType == DriveType.Removable)
                                {
                                    toolStripButton设备识别_Click(null, null);
                                    break;
                                }
                            }
                            break;
                        case DBT_CONFIGCHANGECANCELED:
                            break;
                        case DBT_CONFIGCHANGED:
                            break;
                        case DBT_CUSTOMEVENT:
                            break;
                        case DBT_DEVICEQUERYREMOVE:
                            break;
                        case DBT_DEVICEQUERYREMOVEFAILED:
                            break;
                        case DBT_DEVICEREMOVECOMPLETE:
                            // Re-running detection after a removal disables the device commands
                            // when the device no longer answers.
                            toolStripButton设备识别_Click(null, null);
                            break;
                        case DBT_DEVICEREMOVEPENDING:
                            break;
                        case DBT_DEVICETYPESPECIFIC:
                            break;
                        case DBT_DEVNODES_CHANGED:
                            break;
                        case DBT_QUERYCHANGECONFIG:
                            break;
                        case DBT_USERDEFINED:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown rather than thrown, so the message loop keeps running.
                MessageBox.Show(ex.Message);
            }
            // Runs after the try/catch, so default message processing happens even when handling
            // failed.
            base.WndProc(ref m);
        } 
        #endregion

        #region 初始化
        /// <summary>
        /// Device commands start disabled through 识别设备(false) until detection succeeds. No MDI
        /// children exist yet, so its refresh call does nothing here.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            Text = Program.softname + "-" + Program.softver;
            // Right alignment pushes the clock label, which timer1_Tick updates, to the far end of
            // the status strip.
            toolStripStatusLabel2.Alignment = ToolStripItemAlignment.Right;
            识别设备(false);
        }
        /// <summary>
        /// Applies Language texts to the menus and toolbar. Load calls it, and so does the language
        /// toggle after it changes Program.ischinese.
        /// </summary>
        public void initlanguage()
        {
            //菜单
            系统ToolStripMenuItem.Text = Language.GetMessage("xitong", "");
            数据报表ToolStripMenuItem.Text = Language.GetMessage("dakaiwenjian", "");
            系统设置ToolStripMenuItem.Text = Language.GetMessage("xitongshezhi", "");
            退出系统ToolStripMenuItem.Text = Language.GetMessage("tuichuxitong", "");
            登录ToolStripMenuItem.Text = Language.GetMessage("login", "登录");
            toolStripButton数据报表.Text = Language.GetMessage("datareport", "数据报表");
            设备ToolStripMenuItem.Text = Language.GetMessage("shebei", "");
            参数配置ToolStripMenuItem.Text = Language.GetMessage("canshupeizhi", "");
            数据ToolStripMenuItem.Text = Language.GetMessage("shuju", "");
            数据下载ToolStripMenuItem.Text = Language.GetMessage("shujuxiazai", "");
            文件列表ToolStripMenuItem.Text = Language.GetMessage("filelist", "文件列表");
            验证分析ToolStripMenuItem.Text = Language.GetMessage("yanzhengfenxi", "");
            关于ToolStripMenuItem.Text = Language.GetMessage("guanyu", "");
            帮助ToolStripMenuItem.Text = Language.GetMessage("bangzhu", "");
            关于ToolStripMenuItem1.Text = Language.GetMessage("guanyu", "");
            //菜单图标
            toolStripButton设备识别.Text = Language.GetMessage("shebeishibie", "");
            toolStripButton参数设置.Text = Language.GetMessage("canshupeizhi", "");
            toolStripButton数据下载.Text = Language.GetMessage("shujuxiazai", "");
            toolStripButton打开文件.Text = Language.GetMessage("dakaiwenjian", "");
            toolStripButton文件列表.Text = Language.GetMessage("filelist", "文件列表");
            toolStripButton验证分析.Text = Language.GetMessage("yanzhengfenxi", "");
            //底部
            toolStripStatusLabel未连接设备.Text = Language.GetMessage("weilianjieshebei", "");
            // The language button shows the label of the other language. toolStripButton中文_Click
            // reads that text to decide which way to switch.
            if (Program.ischinese) toolStripButton英文.Text = Language.GetMessage("yingwen", "");
            else toolStripButton英文.Text = Language.GetMessage("zhongwen", "");
            toolStripButton帮助.Text = Language.GetMessage("bangzhu", "");
        }
        /// <summary>
        /// The order is texts first, then custom icons, then the first detection. Detection is
        /// asynchronous, so Load returns before it finishes.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                initlanguage();
                menuinit();
                toolStripButton设备识别_Click(sender, e);

                // A configured value of zero or less leaves the inactivity lock off. A positive
                // value hands ShowCustomLockScreen and LogUnlockEvent to InactivityLocker as
                // callbacks.
                int loginbaohutime = Util.o2i(Sqlite.getconfig("loginbaohutime"));
                if (loginbaohutime > 0)
                {
                    InactivityLocker.Initialize(this, loginbaohutime, () => ShowCustomLockScreen(), () => LogUnlockEvent());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each PNG found under Program.menupath replaces the designer image of its button. A
        /// missing file leaves the built-in resource in place.
        /// </summary>
        private void menuinit()
        {
            string fn = Program.menupath + "配置设备.png";
            if (File.Exists(fn))
            {
                toolStripButton参数设置.Image = System.Drawing.Image.FromFile(fn);
            }
            fn = Program.menupath + "数据记录.png";
            if (File.Exists(fn))
            {
                toolStripButton数据下载.Image = System.Drawing.Image.FromFile(fn);
            }
            fn = Program.menupath + "打开文件.png";
            if (File.Exists(fn))
            {
                toolStripButton打开文件.Image = System.Drawing.Image.FromFile(fn);
            }
            fn = Program.menupath + "数据报表.png";
            if (File.Exists(fn))
            {
                toolStripButton数据报表.Image = System.Drawing.Image.FromFile(fn);
            }
            fn = Program.menupath + "文件列表.png";
            if (File.Exists(fn))
            {
                toolStripButton文件列表.Image = System.Drawing.Image.FromFile(fn);
            }
            fn = Program.menupath + "验证分析.png";
            if (File.Exists(fn))
            {
                toolStripButton验证分析.Image = System.Drawing.Image.FromFile(fn);
            }
            fn = Program.menupath + "英文.png";
            if (File.Exists(fn))
            {
                toolStripButton英文.Image = System.Drawing.Image.FromFile(fn);
            }
            fn = Program.menupath + "帮助.png";
            if (File.Exists(fn))
            {
                toolStripButton帮助.Image = System.Drawing.Image.FromFile(fn);
            }
        }
        #endregion

        /// <summary>
        /// The button is hidden by the designer, so this runs from Load and from device-change
        /// messages. It disables itself while working and waits two seconds before querying. On
        /// success it reads parameters into msystem; on failure it clears msystem. In both cases it
        /// then calls 识别设备 on the UI thread.
        /// </summary>
        private void toolStripButton设备识别_Click(object sender, EventArgs e)
        {
            toolStripButton设备识别.Enabled = false;
            toolStripButton设备识别.Text = Language.GetMessage("jiancezhong", "");
            new Thread(() =>
            {
                try
                {
                    Thread.Sleep(2000);
                    bool re = bll.QueryDevice();
                    if (re)
                    {
                        bll.GetSysParam(out msystem);//如果检测到设备 获取设备信息存储到msystem变量中
                        zt(Language.GetMessage("connected", "已连接"));
                    }
                    else 
                    { 
                        msystem = null; 
                        zt(Language.GetMessage("weilianjieshebei", "")); 
                    }
                    // 识别设备 touches controls and can open the download progress dialog, so it must
                    // run on the UI thread.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        识别设备(re);
                    }));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Runs after success and failure alike, so the button never stays disabled.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        toolStripButton设备识别.Enabled = true;
                        toolStripButton设备识别.Text = Language.GetMessage("shebeishibie", "");
                    }));
                }
            }).Start();
        }
        /// <summary>
        /// Enables or disables the configuration and download commands, refreshes open children,
        /// and starts a download when f is true. Every successful detection therefore triggers a
        /// download, including one after any removable-drive arrival.
        /// </summary>
        private void 识别设备(bool f)
        {
            toolStripButton参数设置.Enabled = f;
            toolStripButton数据下载.Enabled = f;
            参数配置ToolStripMenuItem.Enabled = f;
            数据下载ToolStripMenuItem.Enabled = f;
            refresh();
            if (f)//识别到设备后，进行一次下载
            {
                数据下载ToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// Calls refresh on open children whose Name is 数据报表, 参数配置 or 文件列表. The casts assume each
        /// Name belongs to the matching form type. Other children are left alone.
        /// </summary>
        private void refresh()
        {
            foreach (Form f in MdiChildren)
            {
                if (f.Name == "数据报表")
                {
                    数据报表 frm = (数据报表)f;
                    frm.refresh();
                }
                if (f.Name == "参数配置")
                {
                    参数配置 frm = (参数配置)f;
                    frm.refresh();
                }
                if (f.Name == "文件列表")
                {
                    文件列表 frm = (文件列表)f;
                    frm.refresh();
                }
            }
        }

        /// <summary>
        /// Called from the detection thread, so the label is set on the UI thread.
        /// </summary>
        private void zt(string str)
        {
            // Invoke blocks the detection thread until the label is set, so status updates keep
            // their order.
            this.Invoke((MethodInvoker)(() => toolStripStatusLabel未连接设备.Text = str));
        }

        /// <summary>
        /// Starts the download thread and then shows the 进度条 dialog modally, so the calling UI code
        /// waits until that dialog closes. GetHistory receives the dialog object. The worker saves
        /// the result, opens it in a report and, in finally, restores the button and syncs the 验证分析
        /// and 文件列表 children.
        /// </summary>
        private void 数据下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Guard against re-entry: while a download runs, the button text equals the
            // "operationing" text, so a second click, or a detection during the download, returns
            // here.
            if (toolStripButton数据下载.Text == Language.GetMessage("operationing", "操作中..")) return;
            toolStripButton数据下载.Enabled = false;
            toolStripButton数据下载.Text = Language.GetMessage("operationing", "操作中..");
            进度条 jdtbll = new 进度条(this, 3, 0);
            thdownload = new Thread(new ThreadStart(() =>
            {
                try
                {
                    Thread.Sleep(1000);
                    string re = bll.GetSysParam(out msystem);
                    List<M_Record> list;//所有记录
                    List<double> templist;//新建下载记录
                    List<List<double>> voltlist;//新建下载记录电压
                    Dictionary<DateTime, List<float>> marklist;//自动记录点
                    // Of the outputs, only list and marklist are written into the saved file,
                    // together with msystem.
                    re = bll.GetHistory(out list, out templist, out voltlist, out marklist, jdtbll);
                    //保存文件
                    DLKFile data = new DLKFile();
                    data.sysinfo = msystem;
                    data.data = list;
                    data.mark = marklist;
                    // The saved file name becomes the report's display name. The path is passed as
                    // empty, so the report opens as a new download. A failed save returns the error
                    // text instead of a name.
                    string filename = FileManage.save(data, "");
                    // A missing file at Program.filepath + name + Program.filehouzui becomes an
                    // exception, so the returned text appears in the failure dialog below.
                    if (!File.Exists(Program.filepath + filename + Program.filehouzui)) throw new Exception(filename);
                    // reflag true makes ShowWindow close any open 数据报表 and show this one in its
                    // place.
                    openfile("", filename, data, true);
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex)
                {
                    // A new 提示框 is created on the UI thread through Invoke, because this catch
                    // runs on the worker.
                    this.Invoke((MethodInvoker)(() => new 提示框(1, Language.GetMessage("xiazaishibai", "下载失败") + " " + ex.Message).ShowDialog()));
                }
                finally
                {
                    // Restoring the button text here also clears the re-entry guard checked at the
                    // top.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        toolStripButton数据下载.Enabled = true;
                        toolStripButton数据下载.Text = Language.GetMessage("shujuxiazai", "");
                        //验证分析
                        foreach (Form f in MdiChildren)
                        {
                            if (f.Name == "验证分析")
                            {
                                验证分析 frm = (验证分析)f;
                                frm.downloadtongbu();
                            }
                            else if (f.Name == "文件列表")
                            {
                                文件列表 frm = (文件列表)f;
                                frm.downloadtongbu();
                            }
                        }
                    }));
                }
            }));
            // As a background thread it does not keep the process alive if the application exits
            // mid-download.
            thdownload.IsBackground = true;
            thdownload.Start();
            // The dialog is shown after Start, so the worker is already running while it is modal.
            jdtbll.ShowDialog();
        }
        /// <summary>
        /// On .NET Framework, Abort raises ThreadAbortException in the worker. The empty catch
        /// there absorbs it, and its finally still resets the button. Any failure of Abort itself
        /// is ignored here.
        /// </summary>
        public void 关闭下载()
        {
            try
            {
                if (thdownload != null)
                {
                    thdownload.Abort();
                }
            }
            catch
            { }
            toolStripButton数据下载.Enabled = true;
            toolStripButton数据下载.Text = Language.GetMessage("shujuxiazai", "");
        }

        private void toolStripButton参数配置_Click(object sender, EventArgs e)
        {
            参数配置ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Close raises FormClosing, which asks for confirmation.
        /// </summary>
        private void 退出系统ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help PDF is opened with its default program only if it exists. Otherwise nothing
            // happens.
            string path = Application.StartupPath + @"\help\zh_help.pdf";
            if(File.Exists(path))System.Diagnostics.Process.Start(path);
        }

        private void toolStripButton数据下载_Click(object sender, EventArgs e)
        {
            数据下载ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Cancelling the dialog leaves filePath empty and returns. The folder is remembered only
        /// when a file is chosen. Loading runs on a separate thread inside the 操作中 dialog, and the
        /// report opens only when that dialog returns OK.
        /// </summary>
        private void toolStripButton打开文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = ini.ReadValue("file", "path");
            fileDialog.Filter = Program.filehouzui + " files(*" + Program.filehouzui + ")|*" + Program.filehouzui;
            fileDialog.FilterIndex = 1;
            fileDialog.Multiselect = false;//该值确定是否可以选择多个文件
            string filePath = "";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = fileDialog.FileName;
                ini.Write("file", "path", Path.GetDirectoryName(filePath));//记住这个路径下次再打开文件的时候默认路径还是这个路径
            }

            if (filePath == "") return;
            // The display name is the text before the first dot: "a.b.ext" gives "a".
            string wjname = fileDialog.SafeFileName.Split('.')[0];

            toolStripButton打开文件.Enabled = false;
            toolStripButton打开文件.Text = Language.GetMessage("operationing", "操作中..");
            new Thread(() =>
            {
                try
                {
                    DLKFile data = null;
                    操作中 frm = new 操作中(new 操作中.WorkeDelegate(() =>
                    {
                        data = FileManage.getbypath(filePath);
                    }), "");
                    // openfile marshals to the UI thread itself, so calling it from this worker is
                    // allowed.
                    if (frm.ShowDialog() == DialogResult.OK) openfile(filePath, wjname, data, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        toolStripButton打开文件.Enabled = true;
                        toolStripButton打开文件.Text = Language.GetMessage("dakaiwenjian", "");
                    }));
                }
            }).Start();
        }
        /// <summary>
        /// Builds a new 数据报表 from a DLKFile. filename is the source path, which is empty for a
        /// fresh download, and wjname is the display name. reflag is passed to ShowWindow.
        /// </summary>
        public void openfile(string filename, string wjname, DLKFile data, bool reflag = false)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                数据报表 fr = new 数据报表();
                fr.filename = filename;
                fr.wjname = wjname;
                fr.sysinfo = data.sysinfo;
                fr.data = data.data;
                fr.marklist = data.mark;
                ShowWindow(fr, reflag);
            }));
        }

        private void 参数配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null rightlist means no restrictions. Otherwise the list must contain 1.
            if (Program.rightlist == null || Program.rightlist.Contains(1))
            {
                ShowWindow(new 参数配置(bll) { Text = Language.GetMessage("canshupeizhi", "参数配置") });
            }
            else
            {
                new 提示框(1, Language.GetMessage("have_no_right", "你没有该权限")).ShowDialog();
            }
        }

        private void 关于ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowDialog(new 关于());
        }

        private void 验证分析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares this form's Ini, so both use the same stored settings.
            ShowWindow(new 验证分析() { Text = Language.GetMessage("yanzhengfenxi", "验证分析"), ini = ini });
        }
        /// <summary>
        /// Closes only the first child whose Name is 验证分析.
        /// </summary>
        public void 关闭验证分析()
        {
            foreach (Form f in MdiChildren)
            {
                if (f.Name == "验证分析")
                {
                    f.Close();
                    break;
                }
            }
        }

        private void 打开文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton打开文件_Click(sender, e);
        }

        /// <summary>
        /// Activates an open 数据报表 if there is one. Otherwise it falls back to the open-file flow.
        /// </summary>
        private void toolStripButton数据图表_Click(object sender, EventArgs e)
        {
            bool flag = true;
            foreach (Form f in MdiChildren)
            {
                if (f.Name == "数据报表")
                {
                    flag = false;
                    f.Activate();
                    break;
                }
            }
            if (flag)
            {
                toolStripButton打开文件_Click(sender, e);
            }
        }
        /// <summary>
        /// Keeps one child per Name. With reflag, the existing child is closed and F is shown
        /// instead. Without it, the existing child is activated and F is never shown. For example,
        /// opening 文件列表 twice activates the first instance and drops the second. refresh then runs
        /// on all open children.
        /// </summary>
        private void ShowWindow(Form F, bool reflag = false)
        {
            //  如果已打开了，就激活
            bool flag = true;
            foreach (Form f in MdiChildren)
            {
                if (f.Name == F.Name)
                {
                    if (reflag)
                    {
                        f.Close();
                    }
                    else
                    {
                        f.Activate();
                        flag = false;
                    }
                    break;
                }
            }
            if (flag)
            {
                F.MdiParent = this;
                F.WindowState = FormWindowState.Maximized;
                F.Show();
            }
            refresh();
        }
        /// <summary>
        /// Modal, owned by no MDI parent.
        /// </summary>
        private void ShowDialog(Form F)
        {
            F.ShowDialog();
        }
        /// <summary>
        /// 底部提示
        /// </summary>
        /// <param name="tip"></param>
        public void Tip(string tip)
        {
            // Sets the label directly, so callers must already be on the UI thread, unlike zt.
            toolStripStatusLabel未连接设备.Text = tip;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 ticks every 1000 ms as set in the designer.
            toolStripStatusLabel2.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void toolStripButton验证分析_Click(object sender, EventArgs e)
        {
            验证分析ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Captures the child titles in the current language before switching, because open
        /// children are matched by their Text. The switch goes to Chinese when the button reads 中文
        /// or contains "chinese", and to English otherwise. "0" or "1" is stored in the ini file,
        /// then the main and child texts are re-applied.
        /// </summary>
        private void toolStripButton中文_Click(object sender, EventArgs e)
        {
            string xtszstr = Language.GetMessage("xitongshezhi", "");
            string cszpzstr = Language.GetMessage("canshupeizhi", "");
            string sjbbstr = Language.GetMessage("shujubaobiao", "");
            string yzfxstr = Language.GetMessage("yanzhengfenxi", "");
            string wjlbstr= Language.GetMessage("filelist", "文件列表");
            if (toolStripButton英文.Text == "中文" || toolStripButton英文.Text.ToLower().Contains("chinese")) { Program.ischinese = true;}
            else { Program.ischinese = false; }
            // A local Ini that shadows the field, used only to save the language choice.
            Ini ini = new Ini();
            ini.Write("language", "type", Program.ischinese ? "0" : "1");
            initlanguage();
            foreach (Form f in MdiChildren)
            {
                if (f.Text == xtszstr)
                {
                    ((系统设置)f).initlanguage();
                }
                else if (f.Text == cszpzstr)
                {
                    ((参数配置)f).initlanguage();
                }
                else if (f.Text == sjbbstr)
                {
                    ((数据报表)f).initlanguage();
                }
                else if (f.Text == yzfxstr)
                {
                    ((验证分析)f).initlanguage();
                }
                else if (f.Text == wjlbstr)
                {
                    ((文件列表)f).initlanguage();
                }
            }
        }

        private void toolStripButton帮助_Click(object sender, EventArgs e)
        {
            帮助ToolStripMenuItem_Click(sender, e);
        }

        private void 系统设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWindow(new 系统设置() { Text = Language.GetMessage("xitongshezhi", "系统设置") });
        }

        private void toolStripButton文件列表_Click(object sender, EventArgs e)
        {
            ShowWindow(new 文件列表() { Text = Language.GetMessage("filelist", "文件列表"), frmmain = this });
        }

        private void 文件列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton文件列表_Click(sender, e);
        }

        /// <summary>
        /// Unless restartf is set, asks for confirmation. OK writes a logout log entry and ends the
        /// process with Environment.Exit(0). Cancel sets e.Cancel so the window stays open.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!restartf)
            {
                提示框 tips = new 提示框(3, Language.GetMessage("sureexit", "确认要退出吗?"));
                if (tips.ShowDialog() == DialogResult.OK)
                {
                    Sqlite.addlog(Language.GetMessage("logout", "登出"), Language.GetMessage("exit", "退出系统") ?? "");
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Only DialogResult.Yes from FrmLogin(2) sets Program.havesuperrights and calls qx on open
        /// 数据报表 and 参数配置 children. Other results change nothing.
        /// </summary>
        private void 登录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmLogin frm = new FrmLogin(2);
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                Program.havesuperrights = true;
                foreach (Form f in MdiChildren)
                {
                    switch (f.Name)
                    {
                        case "数据报表":
                            数据报表 frm2 = (数据报表)f;
                            frm2.qx();
                            break;
                        case "参数配置":
                            参数配置 frm3 = (参数配置)f;
                            frm3.qx();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// restartf is set before Application.Restart so that the closing forms skip the
        /// confirmation prompt.
        /// </summary>
        public void restart()
        {
            restartf = true;
            Application.Restart();
            Application.Exit();
        }

        private void cFRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same rule as 参数配置: a null rightlist allows access, otherwise the list must contain
            // 5.
            if (Program.rightlist == null || Program.rightlist.Contains(5))
            {
                ShowWindow(new FrmCFR() { Text = Language.GetMessage("cfr", "21 CFR"),frmmain = this });
            }
            else
            {
                new 提示框(1, Language.GetMessage("have_no_right", "你没有该权限")).ShowDialog();
            }
        }

        /// <summary>
        /// InactivityLocker calls this. It blocks on a modal FrmLogin(0) until that dialog closes.
        /// </summary>
        private void ShowCustomLockScreen()
        {
            FrmLogin frm = new FrmLogin(0);
            frm.ShowDialog();
        }
        private void LogUnlockEvent()
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            cFRToolStripMenuItem_Click(sender, e);
        }
    }
}
