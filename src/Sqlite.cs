/*
 * Keeps the application's SQLite store in FlashLog.db. makedb creates the tables and rehashes any
 * stored password not yet in pbkdf2 form; the public static methods read and write file records,
 * templates, config pairs, users, qianzhu entries and the operation log. Every statement goes
 * through getCommand, which opens one shared connection and binds arguments by position as @p0,
 * @p1 and so on. ADE runs non-queries, QUERY fills a DataTable and COUNT reads a scalar. Many
 * methods report outcomes as small integer codes, with the affected row count on success, and the
 * tables exist only after makedb has run.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;

namespace BellaTor
{
    public class Sqlite
    {
        /// <summary>
        /// Connection string pointing at FlashLog.db in the application's startup directory, set
        /// once by the static constructor.
        /// </summary>
        static string connectstr;

        /// <summary>
        /// Single connection shared by every command; getCommand creates and opens it on first use
        /// and reuses it afterwards.
        /// </summary>
        static SQLiteConnection conn;

        static Sqlite()
        {
            connectstr = "Data Source = " + Application.StartupPath + "\\FlashLog.db";
        }

        /// <summary>
        /// Every create uses "if not exists", so calling this again on an existing database keeps
        /// tables and data; the closing password pass only rewrites rows without the pbkdf2:
        /// prefix, so it can also be repeated.
        /// </summary>
        public static void makedb()
        {
            
            
            string sql = @"create table if not exists fileinfo(
                                        ID integer primary key autoincrement not null,
                                        devicetype varchar(100) NULL,
                                        devicename varchar(100) NULL,
                                        begintime varchar(50) NULL,
                                        endtime varchar(50) NULL,
                                        createtime varchar(50) NULL,
                                        recordcount integer NULL,
                                        td1tjinfo text null,
                                        td2tjinfo text null,
                                        note text null
                                    )";
            ADE(sql);

            sql = @"create table if not exists template(
                                        typeid int NULL,
                                        chname varchar(100) NULL,
                                        enname varchar(100) NULL,
                                        storage varchar(500) NULL,
                                        shorttransport varchar(500) NULL,
                                        longtransport varchar(500) NULL
                                    )";
            ADE(sql);

            sql = @"create table if not exists user(
                                        ID integer primary key autoincrement not null,
                                        name varchar(100) NULL,
                                        truthname varchar(100) NULL,
                                        password varchar(100) NULL,
                                        editpasswordtime varchar(100) NULL,
                                        zhiwei varchar(50) NULL,
                                        role varchar(50) NULL,
                                        status int default 0,
                                        qianzhu varchar(500) NULL,
                                        createtime varchar(100) NULL
                                    )";
            ADE(sql);
            sql = @"create table if not exists qianzhu(
                                        qz varchar(500) NULL
                                    )";
            ADE(sql);

            sql = @"create table if not exists config(
                                        k varchar(100) NULL,
                                        v varchar(500) NULL
                                    )";
            ADE(sql);

            sql = @"create table if not exists log(
                                        sj varchar(100) NULL,
                                        user varchar(500) NULL,
                                        option varchar(50) NULL,
                                        detail varchar(50) NULL
                                    )";
            ADE(sql);

            sql = @"create table if not exists fileqianzhu(
                                        ID integer primary key autoincrement not null,
                                        filename varchar(100) ,
                                        userid integer ,
                                        qianzhu varchar(50) NULL,
                                        sj varchar(100) NULL
                                    )";
            ADE(sql);

            // Passwords are kept hashed: those an older database still holds in plain text are hashed here.
            foreach (DataRow dr in QUERY("select ID,password from user").Rows)
                if (!Util.o2s(dr["password"]).StartsWith("pbkdf2:"))
                    ADE("update user set password=@p0 where ID=@p1", hashpassword(Util.o2s(dr["password"])), dr["ID"]);
        }

        /// <summary>
        /// add file 
        /// </summary>
        /// <param name="m"></param>
        public static void addfile(mfile m)
        {
            // The file name is stored in the devicename column and serves as the duplicate key:
            // when a row with that name exists the method returns without inserting. Any failure
            // is shown in a message box and not rethrown.
            try
            {
                string sql = "select count(*) from fileinfo where devicename=@p0";
                if (COUNT(sql, m.filename) > 0) return;
                // createtime is stamped here with Program.timeformat; queryfile later filters on
                // it by text comparison.
                sql = "insert into fileinfo(devicetype,devicename,begintime,endtime,recordcount,td1tjinfo,td2tjinfo,note,createtime) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)";
                ADE(sql,
                    m.devicetype,
                    m.filename,
                    m.begintime,
                    m.endtime,
                    m.recordcount,
                    m.td1tjinfo,
                    m.td2tjinfo,
                    m.note,
                    DateTime.Now.ToString(Program.timeformat));
            }
            catch (Exception ex) {
                MessageBox.Show("addfile:" + ex.Message);
            }
        }

        /// <summary>
        /// ids is a comma-separated list of row IDs. The names are read before the delete, so the
        /// returned table holds the devicename of each removed row; both statements share the
        /// parameter array built once by inlist.
        /// </summary>
        public static DataTable delfile(string ids) {
            List<object> ps = new List<object>();
            string idparams = inlist(ids, ps);
            string sql = "select devicename from fileinfo where id in ("+idparams+") ";
            DataTable dt = QUERY(sql, ps.ToArray());
            sql = "delete from fileinfo where id in (" + idparams + ") ";
            ADE(sql, ps.ToArray());
            return dt;
        }
        public static void delfilebyname(string name)
        {
            string sql = "delete from fileinfo where devicename = @p0 ";
            ADE(sql, name);
        }

        public static string editfile(string ids,string note) {
            // note takes @p0, so inlist numbers the ids from @p1: for ids "4,9" the clause becomes
            // id in (@p1,@p2). Returns "success" when at least one row changed, otherwise "error".
            List<object> ps = new List<object> { note };
            string sql = "update fileinfo set note=@p0 where id in ("+inlist(ids, ps)+")";
            return ADE(sql, ps.ToArray()) > 0 ? "success" : "error";
        }

        public static List<mfile> queryfile(string st, string et, string keyword)
        {
            List<mfile> lf = new List<mfile>();
            // The createtime range is compared as text, so st and et need the same format that
            // addfile wrote. One pattern @p2 serves both LIKE tests; an empty keyword becomes %%
            // and matches any non-null name or type.
            string sql = "select * from fileinfo where (createtime>=@p0 and createtime<=@p1) and (devicename like @p2 or devicetype like @p2)";
            DataTable dt = QUERY(sql, st, et, "%" + keyword + "%");
            if (dt != null && dt.Rows.Count > 0)
            {
                mfile m = null;
                foreach (DataRow dr in dt.Rows)
                {
                    m = new mfile();
                    m.ID = Util.o2i(dr["ID"]);
                    m.devicetype = Util.o2s(dr["devicetype"]);
                    // The devicename column maps back to filename, mirroring addfile.
                    m.filename = Util.o2s(dr["devicename"]);
                    m.begintime = Util.o2s(dr["begintime"]);
                    m.endtime = Util.o2s(dr["endtime"]);
                    m.recordcount = Util.o2i(dr["recordcount"]);
                    m.td1tjinfo = Util.o2s(dr["td1tjinfo"]);
                    m.td2tjinfo = Util.o2s(dr["td2tjinfo"]);
                    m.note = Util.o2s(dr["note"]);
                    lf.Add(m);
                } 
            }
            return lf;
        }

        public static List<string> gutfile() {
            // Returns the stored file names; an empty table gives an empty list.
            DataTable dt = QUERY("select devicename from fileinfo");
            List<string> lf = new List<string>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    lf.Add(Util.o2s(dr["devicename"]));
                }
            }
            return lf;
        }


        public static void deltemplate(string name) {
            string sql = "delete from template where chname=@p0";
            ADE(sql, name);
        }
        /// <summary>
        /// add template
        /// </summary>
        /// <param name="m"></param>
        public static void addtemplate(mtemplate m) {

            // Deleting by chname first turns the insert into a replace keyed on chname.
            deltemplate(m.chname);
            
            string sql = "insert into template (typeid,chname,enname,storage,shorttransport,longtransport) values(@p0,@p1,@p2,@p3,@p4,@p5)";
            ADE(sql,
                m.typeid,
                m.chname,
                m.enname,
                m.storage,
                m.shorttransport,
                m.longtransport);
        }

        public static List<mtemplate> querytemplate(string tj="") {
            List<mtemplate> lt = new List<mtemplate>();
            // tj is placed verbatim between the table name and ORDER BY, so it must be a complete
            // clause such as a WHERE; the empty default lists every template sorted by typeid.
            string sql = "select * from template "+tj+" order by typeid";
            DataTable dt = QUERY(sql);
            if (dt != null && dt.Rows.Count > 0) {
                mtemplate m = null;
                foreach (DataRow dr in dt.Rows) {
                    m = new mtemplate();
                    m.typeid = Util.o2i(dr["typeid"]);
                    m.chname = Util.o2s(dr["chname"]);
                    m.enname = Util.o2s(dr["enname"]);
                    m.storage = Util.o2s(dr["storage"]);
                    m.shorttransport = Util.o2s(dr["shorttransport"]);
                    m.longtransport = Util.o2s(dr["longtransport"]);
                    lt.Add(m);
                }
            }
            return lt;
        }

        public static void saveconfig(string k,object v) {
            // Delete followed by insert keeps at most one row per key written through this method;
            // v is stored as its Convert.ToString text.
            string sql = "delete from config where k=@p0";
            ADE(sql, k);
            sql = "insert into config(k,v) values(@p0,@p1)";
            ADE(sql, k, Convert.ToString(v));
        }

        public static string getconfig(string k) {
            string sql = "select *  from config where k=@p0";
            // A missing key yields an empty string; when several rows share a key, the first one
            // returned wins.
            string v = "";
            DataTable dt = QUERY(sql, k);
            if (dt != null && dt.Rows.Count > 0)
                v = Util.o2s(dt.Rows[0]["v"]);
            return  v;
        }

        public static int editpassword(string name,string old,string np,string sp) {
            // Codes: 2 when the new or confirmation password is empty, 3 when they differ, 5 when
            // the old password does not verify through getuser, otherwise the number of rows
            // updated. Unlike the two-argument overload, editpasswordtime is left unchanged.
            if (np == "" || sp == "") {
                return 2;
            }

            if (np != sp) {
                return 3;
            }

            if (getuser(name, old).Rows.Count == 0) {
                return 5;
            }

            string sql = "update user set password =@p0 where name=@p1";
            return ADE(sql, hashpassword(np), name);
           
        }

        #region 用户
        public static DataTable getuser(string u,string p)
        {
            // Rows are picked by name in SQL and then filtered in memory, because a salted hash
            // can only be checked by recomputing it; an empty result means the name or the
            // password did not match.
            string sql = "select * from user where name=@p0";
            DataTable dt = QUERY(sql, u);
            // Select() returns a separate array of rows, which lets the loop remove rows from dt
            // while iterating.
            foreach (DataRow dr in dt.Select())
                if (!checkpassword(p, Util.o2s(dr["password"]))) dt.Rows.Remove(dr);
            return dt;
        }
        public static DataTable getuser()
        {
            // rolestr and zt turn role and status into localized text; values outside the listed
            // cases give NULL in those columns.
            string sql = "select a.*,case when a.role='gly' then '"+Language.GetMessage("gly","管理员")+"' when a.role='zg' then '"+Language.GetMessage("zg","主管")+"'  when a.role='user' then '"+Language.GetMessage("user","用户")+"' end as rolestr,case when a.status=0 then '"+Language.GetMessage("normal","正常")+"' when a.status=1 then '"+Language.GetMessage("lock","锁定")+"' end as zt from user a order by a.id ";
            return QUERY(sql);
        }
        public static int newuser(string name,string truthname, string np, string sp,string zhiwei,string role)
        {
            // Codes: 2 for any empty field, 3 when the passwords differ, 4 when the name is taken,
            // otherwise the inserted row count. role is not checked for empty.
            if (name == "" || truthname =="" || np == "" || sp == "" || zhiwei=="")
            {
                return 2;
            }

            if (np != sp)
            {
                return 3;
            }

            string sql = "select count(*) from user where name=@p0";
            if (COUNT(sql, name) > 0) return 4;

            // One timestamp fills both createtime and editpasswordtime, so a new account's
            // password-change time equals its creation time.
            string sj = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sql = "insert into user(name,truthname,password,zhiwei,role,createtime,editpasswordtime) values(@p0,@p1,@p2,@p3,@p4,'"+sj+"','"+sj+"')";
            return ADE(sql, name, truthname, hashpassword(np), zhiwei, role);

        }
        public static int edituser(string name,string np,string sp, string zhiwei, string role)
        {
            // Uses the same 2 and 3 codes as newuser. Otherwise the password is replaced and
            // editpasswordtime refreshed together with zhiwei and role; the result is the updated
            // row count, 0 for an unknown name.
            if (name == "" || np == "" || sp == "" || zhiwei=="")
            {
                return 2;
            }

            if (np != sp)
            {
                return 3;
            }

            string sql = "update user set password=@p0,editpasswordtime='"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"',zhiwei=@p1,role=@p2 where name=@p3";
            return ADE(sql, hashpassword(np), zhiwei, role, name);

        }

        public static int lockuser(string name)
        {
            // Status 1 is the state getuser() shows as locked in zt; unlockuser sets it back to 0.
            string sql = "update user set status=1 where name=@p0";
            return ADE(sql, name);
        }
        public static int unlockuser(string name)
        {
            string sql = "update user set status=0 where name=@p0";
            return ADE(sql, name);
        }

        public static int editpassword(string name,string p)
        {
            // Performs no empty or match checks: any p is hashed and stored, and editpasswordtime
            // is refreshed.
            string sql = "update user set password =@p0,editpasswordtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where name=@p1";
            return ADE(sql, hashpassword(p), name);
        }

        public static string resetpassword(string name)
        {
            // Only the hash is stored, so the returned plain value is the one place the new
            // password is available.
            string np = GenerateRandomString();
            string sql = "update user set password =@p0,editpasswordtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where name=@p1";
            ADE(sql, hashpassword(np), name);
            return np;
        }

        /// <summary>Salted PBKDF2 (SHA-256) of a password: "pbkdf2:salt:hash" in base64.</summary>
        private static string hashpassword(string p, string salt = null)
        {
            // A fresh 16-byte salt is drawn when none is given; checkpassword passes the stored
            // salt back in, so the same password reproduces the same string.
            byte[] s = new byte[16];
            if (salt == null)
                using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) rng.GetBytes(s);
            else
                s = Convert.FromBase64String(salt);
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(p, s, 10000, HashAlgorithmName.SHA256))
                return "pbkdf2:" + Convert.ToBase64String(s) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
        }

        private static bool checkpassword(string p, string stored)
        {
            // Base64 uses no colon, so a value from hashpassword splits into exactly three parts,
            // and anything else, such as a plain-text password, fails the length test. The whole
            // recomputed string is compared, prefix and salt included.
            string[] a = stored.Split(':');
            return a.Length == 3 && hashpassword(p, a[1]) == stored;
        }

        public static string GenerateRandomString()
        {
            // Builds six letters from the 52 ASCII letters, each picked by a random 32-bit value
            // modulo 52: a drawn value of 105 gives 105 % 52 = 1, the letter B.
            string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            StringBuilder sb = new StringBuilder(6);
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                byte[] buf = new byte[4];
                for (int i = 0; i < 6; i++)
                {
                    rng.GetBytes(buf);
                    sb.Append(chars[(int)(BitConverter.ToUInt32(buf, 0) % (uint)chars.Length)]);
                }
            }
            return sb.ToString();
        }
        #endregion

        #region 签注
        public static DataTable getqianzhu()
        {
            string sql = "select * from qianzhu";
            return QUERY(sql);
        }
        public static int newqianzhu(string qz)
        {
            // Codes: 2 for an empty value, 3 when it already exists, otherwise the inserted row
            // count.
            if (qz == "") return 2;

            string sql = "select count(*) from qianzhu where qz=@p0";
            if (COUNT(sql, qz) > 0) return 3;

            sql = "insert into qianzhu(qz) values(@p0)";
            return ADE(sql, qz);
        }
        public static int editqianzhu(string oldqz,string newqz)
        {
            // The duplicate test is on the new value, so renaming an entry to itself returns 3;
            // every row holding oldqz is renamed.
            if (newqz == "") return 2;

            string sql = "select count(*) from qianzhu where qz=@p0";
            if (COUNT(sql, newqz) > 0) return 3;

            sql = "update qianzhu set qz=@p0 where qz=@p1";
            return ADE(sql, newqz, oldqz);
        }
        public static int delqianzhu(string qz)
        {
            string sql = "delete from qianzhu where qz=@p0";
            return ADE(sql, qz);
        }

        public static int edituserqianzhu(string name,string qzs)
        {
            // qzs is stored as given in the user's qianzhu column, without checking it against the
            // qianzhu table.
            string sql = "update user set qianzhu=@p0 where name=@p1";
            return ADE(sql, qzs, name);
        }

        public static int addfileqianzhu(string filename,string userid,string qianzhu)
        {
            // Returns 2 when the same file, user and qianzhu triple is already recorded, otherwise
            // the inserted row count; sj records when it was added.
            string sql = "select count(*) from fileqianzhu where filename=@p0 and userid=@p1 and qianzhu=@p2";
            if (COUNT(sql, filename, userid, qianzhu) > 0) return 2;

            sql = "insert into fileqianzhu(filename,userid,qianzhu,sj) values(@p0,@p1,@p2,'"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"')";
            return ADE(sql, filename, userid, qianzhu);
        }

        public static DataTable getfileqianzhu(string filename)
        {
            // The left join keeps entries whose userid matches no user, with null qm1 and qm2;
            // columns are aliased qm1 to qm4 for the caller.
            string sql = "select b.name as qm1,b.truthname as qm2,a.qianzhu as qm3,a.sj as qm4 from fileqianzhu a left join user b on a.userid=b.id where a.filename=@p0 ";
            return QUERY(sql, filename);
        }
        #endregion

        #region 操作记录
        public static int  addlog(string option,string detail)
        {
            // Logging depends on the encfr config value: anything that does not convert to 1 skips
            // the insert and returns 0. The user name comes from the first row of
            // Program.loginuserdatatable, so that table must already hold the logged-in user.
            if (Util.o2i(getconfig("encfr")) == 1)
            {
                string sj = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                DataRow dr = Program.loginuserdatatable.Rows[0];
                string user = string.Format("{0}", dr["name"]);  
                string sql = "insert into log(sj,user,option,detail) values('"+sj+"',@p0,@p1,@p2)";
                return ADE(sql, user, option, detail);
            }
            else
                return 0;
        }

        public static DataTable getlog(string st,string et,string option,string user,string other)
        {
            List<object> ps = new List<object> { st, et };
            // addlog writes sj as yyyy-MM-dd HH:mm:ss, whose text order matches time order, so st
            // and et need that same format.
            string sql = "select * from log where sj>=@p0 and sj<=@p1  ";
            // Placeholders are numbered from ps.Count before each Add, keeping names and values in
            // step: with both filters set, option binds @p2 and user @p3. The localized
            // all-operations text, or an empty user, drops that filter.
            if (option != Language.GetMessage("alloption", "所有操作"))
            {
                sql += " and option=@p" + ps.Count;
                ps.Add(option);
            }
            if (user !="")
            {
                sql += " and user=@p" + ps.Count;
                ps.Add(user);
            }
            return QUERY(sql, ps.ToArray());
        }
        #endregion


        private static string inlist(string ids, List<object> ps) {
            List<string> names = new List<string>();
            foreach (string s in (ids ?? "").Split(','))
            {
                string t = s.Trim().Trim('\'').Trim();
                if (t == "") continue;
                names.Add("@p" + ps.Count);
                ps.Add(long.Parse(t));
            }
            return string.Join(",", names);
        }

        private static SQLiteCommand getCommand(string sql, params object[] args) {
            // Opens the shared connection on first use or whenever it is not open, then binds args
            // by position as @p0, @p1 and so on, so SQL placeholders must follow that numbering. A
            // null argument is bound as an empty string, not NULL.
            if (conn == null)
                conn = new SQLiteConnection(connectstr);
            if (conn.State != ConnectionState.Open)
                conn.Open();
            SQLiteCommand command = new SQLiteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                command.Parameters.AddWithValue("@p" + i, args[i] ?? "");
            return command;
        }
        /// <summary>
        /// Returns the row count from ExecuteNonQuery; the command is disposed while the shared
        /// connection stays open.
        /// </summary>
        private static int ADE(string sql, params object[] args) {
            using (SQLiteCommand command = getCommand(sql, args))
                return command.ExecuteNonQuery();
        }
        /// <summary>
        /// Loads the full result into a new DataTable; with no rows the table is empty, not null.
        /// </summary>
        private static DataTable QUERY(string sql, params object[] args) {
            using (SQLiteCommand command = getCommand(sql, args))
            using (SQLiteDataAdapter sda = new SQLiteDataAdapter(command))
            {
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
        }
        /// <summary>
        /// Returns the first column of the first row through Util.o2i, which serves the select
        /// count(*) duplicate checks.
        /// </summary>
        private static int COUNT(string sql, params object[] args) {
            using (SQLiteCommand command = getCommand(sql, args))
                return Util.o2i(command.ExecuteScalar());
        }

        
        
    }
}
