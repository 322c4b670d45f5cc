/*
 * Manages user accounts, user groups, per-meter keys and function access rights, all stored in
 * database tables reached through one shared DBAccess. A single instance is created through
 * GetInstance; its constructor loads the group and user tables into the cached grouplist and
 * userlist. Login either matches against those caches (FindUserFromList) or queries tb_User
 * directly (FindUser), then copies the matched user's name, group, level and client MAC into the
 * instance fields. Key getters read one column of the tb_MeterKey row for a meter and decrypt it.
 * Add, edit and delete methods write to the tables, and the internal record-based wrappers reload
 * the caches after a successful write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using OleDbSqlite;
using DAL;
using Utils;
using AccessRight;
namespace SmartSet
{
    /// <summary>
    /// Holds both the current login state and the cached user and group lists, so every caller of
    /// GetInstance shares one set of fields; changing the logged-in user's fields affects all of
    /// them.
    /// </summary>
    public class IUser
    {
        /// <summary>
        /// Created lazily by GetInstance; once set it is never replaced, so the DBAccess given on
        /// the first call is the one used for the whole process.
        /// </summary>
        protected static IUser instance = null;
        /// <summary>
        /// Only GetInstance locks on this object; the other methods, including the ones that clear
        /// and refill the cached lists, take no lock.
        /// </summary>
        protected static readonly object obj = new object(); // 定义一个静态变量来保证线程同步

        /// <summary>
        /// Every database method checks this for null first and then returns -1, 0, false, null or
        /// an empty list instead of querying, depending on the method.
        /// </summary>
        protected DBAccess dbaccess;
        private string username;
        /// <summary>
        /// Set from the group's level when the user belongs to a group found in the cache,
        /// otherwise from the user's own level; a failed group lookup leaves it 0.
        /// </summary>
        private byte userlevel;
        /// <summary>
        /// A value of 0 or below means the user has no group, and the level then comes from the
        /// user record rather than from the group.
        /// </summary>
        private int groupid;
        private string groupname = string.Empty;
        /// <summary>
        /// Filled by GetAllUser, which clears and refills the same List object, so a reference
        /// taken through UserList sees every later reload.
        /// </summary>
        protected List<UserRecord> userlist;

        public List<UserRecord> UserList { get { return userlist; } }

        /// <summary>
        /// Filled by GetAllGroup the same way; GetGroupInf also re-sorts it in place by GroupID
        /// before each search.
        /// </summary>
        protected List<GroupRecord> grouplist;
        public List<GroupRecord> GroupList { get { return grouplist; } }

        /// <summary>
        /// 正常用户表示为0，超级用户表示为1
        /// </summary>
        public bool isSuper;

        public byte UserLevel { get { return userlevel; } set { userlevel = value; } }
        public string UserName { get { return username; } set { username = value; } }

        /// <summary>
        /// Set only by FindUserFromList; the other login path through InituserbyUserconfigLogin
        /// leaves it at its previous value.
        /// </summary>
        public int userID;
        /// <summary>
        /// 用于保存绑定的客户端的MAC地址
        /// </summary>
        public string clientMacAddr;
        /// <summary>
        /// Holds a plaintext password: either the argument given at config login or the decrypted
        /// value that GetAllUser placed in the matching UserRecord.
        /// </summary>
        public string UserPass;
        public bool IsTestUser = false;
        /// <summary>
        /// Read-only to callers; it is written only through the login methods and FindUser, and it
        /// stays empty when the user has no group.
        /// </summary>
        public string GroupName { get { return groupname; } }

        //以用户方式登陆成功后保存用户信息,不需要输入用户名和密码时使用此方法
        public void InituserbyUserconfigLogin(string username,string password ,string clientmacaddress, byte userlevel, int groupid = 0,bool issuper = false)
        {
            // Copies the given login details into the instance fields without any database or list
            // lookup, so the caller must already have checked the password; userID is not changed
            // here.
            this.username = username;
            this.groupid = groupid;
            isSuper = issuper;
            clientMacAddr = clientmacaddress;
            UserPass = password;
            // A positive group overrides the passed level: GetGroupInf searches the cached
            // grouplist, and if the group is not there both outputs stay at their defaults,
            // leaving userlevel 0 and groupname empty.
            if (this.groupid > 0)
            {
                GetGroupInf(groupid, out this.userlevel, out this.groupname);
            }
            else
            {
                this.userlevel = userlevel;
                groupname = string.Empty;
            }
        }

        /// <summary>
        /// Any later call returns the existing instance and ignores its argument, even when that
        /// argument is a different DBAccess or null.
        /// </summary>
        public static IUser GetInstance(DBAccess _dbaccess)
        {
            if (instance == null)
            {
                // The second null check inside the lock stops two threads that both passed the
                // first check from each building an instance and running the constructor's
                // database loads twice.
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new IUser(_dbaccess);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Protected, so the only way to build one from outside a subclass is GetInstance; if
        /// either load fails it logs the error and the constructor still completes with whatever
        /// list state was reached.
        /// </summary>
        protected IUser(DBAccess _dbaccess)
        {
            dbaccess = _dbaccess;
            // Groups are loaded before users; GetAllUser itself reads group levels from tb_Group
            // directly, so both caches are populated once construction returns.
            GetAllGroup();
            GetAllUser();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal built with
        /// string.Format, for example it's becomes it''s; a null stays null, and string.Format
        /// writes a null argument as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 通过查询密钥表得到相应的数据集
        /// </summary>
        /// <returns></returns>
        public DataSet GetMeterKeyTable()
        {
            // Returns the whole tb_MeterKey table only when it holds at least one row; a null
            // dbaccess, an empty table and an exception all give null, so callers cannot tell them
            // apart.
            DataSet ds = null;
            if (dbaccess == null)
            {
                return null;
            }
            try
            {
                // The second argument names the DataTable inside the returned set; the result is
                // read through Tables[0] everywhere in this class.
                ds = dbaccess.GetDataSetBySQL("Select * from tb_MeterKey", "tb_MeterKey");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return null;
            }
            return null;
        }
        /// <summary>
        /// Reads the KEK column of the first row that GetKeyDataSetByMeterNo returns for the meter
        /// and decrypts it into key; returns false, with key empty, when there is no row, the value
        /// is not a string, it is empty, or any step throws.
        /// </summary>
        public bool GetMeterKek(string meterno, out string key)
        {
            key = "";
            if (dbaccess == null)
            {
                return false;
            }
            try
            {
                // Which row comes back depends on Global.IsLoadKeyByUser, so the same meter number
                // can have a key in one mode and none in the other.
                DataSet ds = GetKeyDataSetByMeterNo(meterno);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    Object url = ds.Tables[0].Rows[0]["KEK"];

                    // A NULL column arrives as DBNull, which fails this type test, so a missing
                    // key falls to the false return instead of being decrypted.
                    if (url is string)
                    {
                        if (url.ToString().Length == 0)
                        {
                            return false;
                        }
                        // The stored value is ciphertext; only the result of DecryptStrToStr is
                        // handed back to the caller.
                        key = EncryDecryLib.EncryDecry.DecryptStrToStr((url.ToString()));
                        // The DataSet is disposed only on the success path; the false returns
                        // leave it to the garbage collector.
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 得到一个表,有关密钥信息
        /// </summary>
        /// <param name="meterno"></param>
        /// <returns></returns>
        private DataSet GetKeyDataSetByMeterNo(string meterno)
        {
            // The MAC is read from Global.userman, not from this instance's own field, so the
            // filter follows whatever user that global holds when the query runs.
            string clientmac = Global.userman.clientMacAddr;
            // A parameterized query is used here, unlike most of this class, so the meter number
            // needs no quote escaping; a null meter number becomes an empty string.
            string sql = "Select * from tb_MeterKey where MeterNo=@MeterNo";
            List<OleDbParameter> dataParams = new List<OleDbParameter>();
            dataParams.Add(new OleDbParameter("@MeterNo", OleDbType.VarWChar));
            dataParams[0].Value = meterno ?? string.Empty;
            // When keys are loaded per user, the query is narrowed to rows whose ClientMacAddress
            // equals the logged-in client's MAC; with no match, every key getter then returns
            // false.
            if (Global.IsLoadKeyByUser == true)
            {
                sql = "Select * from tb_MeterKey where MeterNo=@MeterNo and ClientMacAddress=@ClientMac";
                // OleDb binds parameters by position, not by name, so @ClientMac must be added
                // after @MeterNo to match the order of the placeholders in the SQL text.
                dataParams.Add(new OleDbParameter("@ClientMac", OleDbType.VarWChar));
                dataParams[1].Value = clientmac ?? string.Empty;
            }
            return dbaccess.GetDataSetBySQL(sql, "tb_MeterKey", dataParams.ToArray());
        }
        /// <summary>
        /// 得到A的密钥
        /// </summary>
        /// <param name="meterno"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool GetMeterAKey(string meterno, out string key)
        {
            // Same lookup and checks as GetMeterKek, reading the AKey column instead.
            key = "";
            if (dbaccess == null)
            {
                return false;
            }
            try
            {
                DataSet ds = GetKeyDataSetByMeterNo(meterno);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read; if several rows match the meter, the others are
                    // ignored.
                    Object url = ds.Tables[0].Rows[0]["AKey"];
                    if (url is string)
                    {
                        if (url.ToString().Length == 0)
                        {
                            return false;
                        }
                        key = EncryDecryLib.EncryDecry.DecryptStrToStr((url.ToString()));
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 得到B的密钥
        /// </summary>
        /// <param name="meterno"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool GetMeterBKey(string meterno, out string key)
        {
            // Same lookup and checks as GetMeterKek, reading the BKey column.
            key = "";
            if (dbaccess == null)
            {
                return false;
            }
            try
            {
                DataSet ds = GetKeyDataSetByMeterNo(meterno);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // As with the other getters, an empty string in BKey counts as no key and
                    // returns false before any decryption is tried.
                    Object url = ds.Tables[0].Rows[0]["BKey"];
                    if (url is string)
                    {
                        if (url.ToString().Length == 0)
                        {
                            return false;
                        }
                        key = EncryDecryLib.EncryDecry.DecryptStrToStr((url.ToString()));
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }
        public bool GetMeterEKey(string meterno, out string key)
        {
            // Same lookup and checks as GetMeterKek, reading the EKey column.
            key = "";
            if (dbaccess == null)
            {
                return false;
            }
            try
            {
                DataSet ds = GetKeyDataSetByMeterNo(meterno);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Any exception, including a missing EKey column in the returned table, is
                    // logged and turned into a false return.
                    Object url = ds.Tables[0].Rows[0]["EKey"];
                    if (url is string)
                    {
                        if (url.ToString().Length == 0)
                        {
                            return false;
                        }
                        key = EncryDecryLib.EncryDecry.DecryptStrToStr((url.ToString()));
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }

        public bool GetMeterHlsGlobalKey(string meterno, out string key) {
            // Same lookup and checks as GetMeterKek, reading the HLSKey_Global column.
            key = "";
            if (null == dbaccess) {
                return false;
            }
            try {
                var ds = GetKeyDataSetByMeterNo(meterno);
                if (null != ds && 0 < ds.Tables[0].Rows.Count) {
                    var url = ds.Tables[0].Rows[0]["HLSKey_Global"];
                    if (url is string) {
                        if (0 == url.ToString().Length) {
                            return false;
                        }
                        key = EncryDecryLib.EncryDecry.DecryptStrToStr(url.ToString());
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex) {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }

        public bool GetMeterHlsUnicastKey(string meterno, out string key) {
            // Same lookup and checks as GetMeterKek, reading the HLSKey_Unicast column.
            key = "";    
            if (null == dbaccess) {
                return false;
            }
            try {
                var ds = GetKeyDataSetByMeterNo(meterno);
                if (null != ds && 0 < ds.Tables[0].Rows.Count) {
                    var url = ds.Tables[0].Rows[0]["HLSKey_Unicast"];
                    if (url is string) {
                        if (0 == url.ToString().Length) {
                            return false;
                        }
                        key = EncryDecryLib.EncryDecry.DecryptStrToStr(url.ToString());
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex) {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }

        public bool GetMeterLowKey(string meterno, out string meterLowKey)
        {
            // Same lookup and checks as GetMeterKek, reading the LLSKey column into meterLowKey.
            meterLowKey = "";
            if (dbaccess == null)
            {
                return false;
            }
            try
            {
                DataSet ds = GetKeyDataSetByMeterNo(meterno);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    Object url = ds.Tables[0].Rows[0]["LLSKey"];
                    if (url is string)
                    {
                        if (url.ToString().Length == 0)
                        {
                            return false;
                        }
                        meterLowKey = EncryDecryLib.EncryDecry.DecryptStrToStr((url.ToString()));
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }
        public bool GetMeterUpgradeKey(string meterno, out string key)
        {
            // Same lookup and checks as GetMeterKek, reading the UpgradeKey column.
            key = "";
            if (dbaccess == null)
            {
                return false;
            }
            try
            {
                DataSet ds = GetKeyDataSetByMeterNo(meterno);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    Object url = ds.Tables[0].Rows[0]["UpgradeKey"];
                    if (url is string)
                    {
                        if (url.ToString().Length == 0)
                        {
                            return false;
                        }
                        key = EncryDecryLib.EncryDecry.DecryptStrToStr((url.ToString()));
                        ds.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return false;
        }

        #region 添加、修改和删除用户
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="level"></param>
        /// <param name="memo"></param>
        /// <param name="clientAddress"></param>
        /// <returns>新增的用户ID,0表示失败</returns>
        public int AddUser(string username, string password, byte level, string memo, int groupid, string clientAddress)
        {
            // Inserts a user and stores clientAddress in the Ext01 column; the password is
            // encrypted with EncryptStrToStr and then quote-escaped. Returns -1 with no dbaccess,
            // 0 when the insert reports a negative result or throws, and otherwise the ID read
            // back by GetMaxUserID.
            if (dbaccess != null)
            {
                string sql = "Insert into tb_User(username,userpwd,userlevel,usermemo,usergroup,Ext01)Values('{0}','{1}',{2},'{3}',{4},'{5}')"; 
                // Level and group are numbers and go in unquoted; every text value passes through
                // SqlText because it is placed between single quotes.
                sql = string.Format(sql, SqlText(username), SqlText(EncryDecryLib.EncryDecry.EncryptStrToStr(password)), level, SqlText(memo), groupid, SqlText(clientAddress));
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Save user {0} failed", username));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                // The ID is read outside the try block, so an exception rethrown by GetMaxUserID
                // reaches the caller instead of becoming 0.
                return GetMaxUserID();
            }
            // Returns -1 only when no dbaccess is set, which is distinct from the 0 returned when
            // the insert itself fails.
            return -1;
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="level"></param>
        /// <param name="memo"></param>
        /// <returns>新增的用户ID,0表示失败</returns>
        public int AddUser(string username, string password, byte level, string memo, int groupid)
        {
            // Same as the six-argument AddUser, but leaves Ext01 unset; the record-based AddUser
            // wrapper uses this overload.
            if (dbaccess != null)
            {
                string sql = "Insert into tb_User(username,userpwd,userlevel,usermemo,usergroup)Values('{0}','{1}',{2},'{3}',{4})";
                sql = string.Format(sql, SqlText(username), SqlText(EncryDecryLib.EncryDecry.EncryptStrToStr(password)), level, SqlText(memo), groupid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Save user {0} failed", username));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                return GetMaxUserID();
            }
            return -1;
        }

        /// <summary>
        /// Takes the largest userid in tb_User as the newest user's ID. On an empty table MAX
        /// yields one row holding DBNull, Convert.ToInt32 then throws, and the catch passes that
        /// exception on to the caller.
        /// </summary>
        protected int GetMaxUserID()
        {
            if (dbaccess != null)
            {
                try
                {
                    string sql = "Select Max(userid) as ID from tb_User";
                    DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_User");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return 0;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="level"></param>
        /// <param name="memo"></param>
        /// <param name="clientAddress"></param>
        /// <returns></returns>
        public int EditUser(int userid, string username, string password, byte level, string memo, int groupid, string clientAddress)
        {
            // Updates name, level, memo, group and Ext01 for one userid; the password column is
            // not part of this statement and changes only through EditPassword. Any non-negative
            // ExecuteSQL result counts as success and gives 1.
            if (dbaccess != null)
            {
                string sql = "Update tb_User set username='{0}',userlevel={1},usermemo='{2}',usergroup={3},Ext01='{4}' where userid={5}";
                sql = string.Format(sql, SqlText(username), level, SqlText(memo), groupid, SqlText(clientAddress), userid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Update user {0} failed", username));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="level"></param>
        /// <param name="memo"></param>
        /// <returns></returns>
        public int EditUser(int userid, string username, string password, byte level, string memo, int groupid)
        {
            if (dbaccess != null)
            {
                // The five-argument form writes the same columns except Ext01, so a stored client
                // address is kept.
                string sql = "Update tb_User set username='{0}',userlevel={1},usermemo='{2}',usergroup={3} where userid={4}";
                sql = string.Format(sql, SqlText(username), level, SqlText(memo), groupid, userid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Update user {0} failed", username));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Adds one tb_GroupUser link row; a negative ExecuteSQL result gives false, and exceptions
        /// are rethrown rather than logged.
        /// </summary>
        private bool InsertGroupUserRight(int userid, int groupid)
        { 
            if (dbaccess != null)
            {
                string sql = string.Format("Insert into tb_GroupUser(GroupID, UserID)values({0},{1})", groupid, userid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces a user's group links: the &amp;&amp; stops the insert when the delete fails, so
        /// a failed delete leaves the old links unchanged. Exceptions from either step reach the
        /// caller.
        /// </summary>
        public bool UpdateGroupUserRight(int userid, int groupid)
        { 
            return DeleteGroupUserRight(userid) && InsertGroupUserRight(userid, groupid);
        }

        /// <summary>
        /// Removes every tb_GroupUser row for the user, so after a successful UpdateGroupUserRight
        /// exactly one link row exists for that user.
        /// </summary>
        private bool DeleteGroupUserRight(int userid)
        { 
            if (dbaccess != null)
            {
                string sql = "Delete from tb_GroupUser where UserID=" + userid;
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int DelUser(int userid)
        {
            // Deletes the tb_User row and, only on success, reloads userlist so the cache no
            // longer holds the user.
            if (dbaccess != null)
            {
                string sql = "Delete from tb_User where userid={0}";
                sql = string.Format(sql, userid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Delete user {0} failed", userid));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                GetAllUser();
                return 1;
            }
            return -1;
        }
        #endregion

        #region 查找用户列表中是否存在
        /// <summary>
        /// Orders UserRecords by ascending UserID, giving the order that FindUserID's binary search
        /// relies on.
        /// </summary>
        private int CompareByUserID(UserRecord x, UserRecord y)
        {
            if (x.UserID > y.UserID) return 1;
            if (x.UserID < y.UserID) return -1;
            return 0;
        }
        /// <summary>
        /// Binary search over userlist that is correct only if the list is sorted by ascending
        /// UserID. For IDs [1,3,7] and i=7: low=0, high=2, middle=1 (3&lt;7) so low=2; middle=2
        /// matches and it returns true.
        /// </summary>
        private bool FindUserID(int i)
        {
            int low = 0;
            int high = userlist.Count - 1;
            while (low <= high)
            {
                int middle = (low + high) / 2;
                if (userlist[middle].UserID > i)
                    high = middle - 1;
                else if (userlist[middle].UserID < i)
                    low = middle + 1;
                else
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 在用户列表中查找用户名和密码
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool FindUserFromList(string username, string password)
        {
            // Checks the cached list, not the database. Names are compared case-insensitively with
            // the stored name trimmed, while the password must exactly equal the trimmed decrypted
            // stored password; a null username or password throws.
            if (userlist != null)
            {
                foreach (UserRecord usertemp in userlist)
                {
                    if (usertemp.UserName.Trim().ToLower().CompareTo(username.ToLower()) == 0 &&
                        usertemp.UserPass.Trim().CompareTo(password) == 0)
                    {
                        // Stores the name as typed rather than the stored spelling, so a login as
                        // ADMIN keeps ADMIN as UserName.
                        this.username = username;
                        groupid = usertemp.GroupID;
                        isSuper = usertemp.IsSuper;
                        userID = usertemp.UserID;
                        clientMacAddr = usertemp.ClientMacAddress;
                        UserPass = usertemp.UserPass;
                        // The group's level replaces the user's own level; if the group is not in
                        // grouplist, GetGroupInf leaves userlevel 0 and groupname empty.
                        if (groupid > 0)
                        {
                            GetGroupInf(groupid, out userlevel, out groupname);
                        }
                        else
                        {
                            userlevel = usertemp.UserLevel;
                            groupname = string.Empty;
                        }
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 得到组的信息
        /// </summary>
        /// <param name="groupid"></param>
        /// <param name="grouplevel"></param>
        /// <param name="groupname"></param>
        /// <returns></returns>
        public bool GetGroupInf(int groupid, out byte grouplevel, out string groupname)
        {
            // The out values are set to 0 and empty before the search, so a miss or a null
            // grouplist still leaves them defined when false is returned.
            grouplevel = 0;
            groupname = string.Empty;
            if (grouplist != null)
            {
                // The sort is needed because FindGroupID is a binary search; it reorders the
                // shared grouplist, so GroupList readers see it sorted afterwards.
                grouplist.Sort(new Comparison<GroupRecord>(CompareByGroupID));//比较排序
                int p = FindGroupID(groupid);
                // FindGroupID returns -1 or a valid index, so the upper bound check only guards
                // against the list changing between the two calls.
                if (p > -1 && p < grouplist.Count)
                {
                    grouplevel = grouplist[p].UserLevel;
                    groupname = grouplist[p].GroupName;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Orders GroupRecords by ascending GroupID for the sort in GetGroupInf.
        /// </summary>
        private int CompareByGroupID(GroupRecord x, GroupRecord y)
        {
            if (x.GroupID > y.GroupID) return 1;
            if (x.GroupID < y.GroupID) return -1;
            return 0;
        }
        /// <summary>
        /// Returns the index of the matching group or -1. With IDs [2,5,9] and groupid=5: low=0,
        /// high=2, middle=1 matches and 1 is returned; with groupid=4, high drops to 0, then low
        /// rises to 1 and the loop ends with -1.
        /// </summary>
        private int FindGroupID(int groupid)
        {
            int low = 0;
            int high = grouplist.Count - 1;
            while (low <= high)
            {
                int middle = (low + high) / 2;
                if (grouplist[middle].GroupID > groupid)
                    high = middle - 1;
                else if (grouplist[middle].GroupID < groupid)
                    low = middle + 1;
                else
                    return middle;
            }
            return -1;
        }
        #endregion
        #region 查找数据库中是否存在用户

        /// <summary>
        /// 查找用户名和密码是否正确
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns>-1错误,0未找到,大于0找到此用户</returns>
        public int FindUser(string username, string password)
        {
            // Checks credentials against tb_User itself. Returns -1 with no dbaccess or on an
            // exception, 0 when no row matches, and otherwise the userid; on a match it also
            // updates the userlevel, groupid and possibly groupname fields.
            if (dbaccess != null)
            {
                try
                {
                    #region 使用数据库里面的加密代码
                    string sql = "Select * from tb_User where username=@UserName and userpwd=@Data";
                    OleDbParameter[] dataParams = new OleDbParameter[] {
                                            new OleDbParameter("@UserName", OleDbType.VarWChar),
                                            new OleDbParameter("@Data", OleDbType.VarBinary)};
                    dataParams[0].Value = username ?? string.Empty;
                    // The password is matched as binary data produced by Global.EncryptString, a
                    // different call from the EncryptStrToStr used when users are added or their
                    // passwords are edited.
                    dataParams[1].Value = Global.EncryptString(password);
                    DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_User", dataParams);
                    #endregion

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        username = ds.Tables[0].Rows[0]["username"].ToString();
                        userlevel = Convert.ToByte(ds.Tables[0].Rows[0]["userlevel"]);
                        groupid = Convert.ToInt32(ds.Tables[0].Rows[0]["usergroup"]);
                        // When the user has a group and the group row exists, the group's level
                        // overwrites the level just read from the user row; a missing group row
                        // keeps the user's own level.
                        if (groupid != 0)
                        {
                            sql = string.Format("Select * from tb_Group where ID={0}", groupid);
                            DataSet group = dbaccess.GetDataSetBySQL(sql, "tb_Group");
                            if (group != null && group.Tables[0].Rows.Count > 0)
                            {
                                groupname = group.Tables[0].Rows[0]["GroupName"].ToString();
                                userlevel = Convert.ToByte(group.Tables[0].Rows[0]["GroupLevel"]);                                
                            }
                        }
                        // Only the first matching row is used; the returned userid is not stored
                        // in the userID field by this method.
                        return Convert.ToInt32(ds.Tables[0].Rows[0]["userid"]);
                    }
                    return 0;
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        #endregion
        #region 添加、修改和删除用户组
        /// <summary>
        /// 添加用户组
        /// </summary>
        /// <param name="groupname"></param>
        /// <param name="level"></param>
        /// <param name="memo"></param>
        /// <returns></returns>
        public int AddGroup(string groupname, byte level, string memo)
        {
            // Inserts a group and returns its new ID through GetMaxGroupID, 0 on a failed insert,
            // or -1 without dbaccess; grouplist is refreshed only by the record-based wrapper.
            if (dbaccess != null)
            {
                string sql = "Insert into tb_Group(GroupName,GroupLevel,GroupMemo)Values('{0}',{1},'{2}')";
                sql = string.Format(sql, SqlText(groupname), level, SqlText(memo));
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Add group {0} failed", groupname));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                // As in AddUser, this call is outside the try block, so an exception from
                // GetMaxGroupID reaches the caller.
                return GetMaxGroupID();
            }
            return -1;
        }
        /// <summary>
        /// Takes the largest ID in tb_Group as the newest group's ID; on an empty table the DBNull
        /// result makes Convert.ToInt32 throw, and the exception is rethrown.
        /// </summary>
        protected int GetMaxGroupID()
        {
            if (dbaccess != null)
            {
                try
                {
                    string sql = "Select Max(ID) as ID from tb_Group";
                    DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_Group");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return 0;
        }

        /// <summary>
        /// Updates name, level and memo of one group; 1 means ExecuteSQL gave a non-negative
        /// result. grouplist is not reloaded here.
        /// </summary>
        public int EditGroup(int groupid, string groupname, byte level, string memo)
        {
            if (dbaccess != null)
            {
                string sql = "Update tb_Group set GroupName='{0}',GroupLevel={1},GroupMemo='{2}' where ID={3}";
                sql = string.Format(sql, SqlText(groupname), level, SqlText(memo), groupid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Update group {0} failed", groupname));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                return 1;
            }
            return -1;
        }
        /// <summary>
        /// Deletes the group row, then switches off all of its rights through DelGroupRight; 1 is
        /// returned only if both steps succeed, after grouplist has been reloaded.
        /// </summary>
        public int DelGroup(int groupid)
        {
            if (dbaccess != null)
            {
                string sql = "Delete from tb_Group where ID={0}";
                sql = string.Format(sql, groupid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Delete group {0} failed", groupid));
                        return 0;
                    }
                    // Reached only with dbaccess set, so DelGroupRight returns 1 or 0 here; 0
                    // means the group row is already gone while its rights are still on.
                    if (DelGroupRight(groupid) < 1)
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {

                    LoggingService.Error(ex.Message);
                    return 0;
                }
                GetAllGroup();
                return 1;
            }
            return -1;
        }
        /// <summary>
        /// Does not delete tb_GroupRight rows; it sets Reserved1 to 0, which
        /// IsAccessableOfGroupRight reads as not granted. It also reloads grouplist, so DelGroup
        /// reloads it twice.
        /// </summary>
        private int DelGroupRight(int groupid)
        {
            if (dbaccess != null)
            {
                string sql ="Update tb_GroupRight set Reserved1=0 where GroupID={0}";
                sql = string.Format(sql, groupid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Delete group {0} failed", groupid));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                GetAllGroup();
                return 1;
            }
            return -1;
        }
        #endregion
        #region 读取列表

        /// <summary>
        /// Rebuilds userlist from tb_User and returns it. On an exception it logs and returns null,
        /// while the field keeps whatever rows were added before the failure.
        /// </summary>
        public virtual List<UserRecord> GetAllUser()
        {  
            if (dbaccess != null)
            {
                try
                {
                    if (userlist == null)
                    {
                        userlist = new List<UserRecord>();
                    }
                    userlist.Clear();
                    DataSet ds = dbaccess.GetDataSetBySQL("Select * from tb_User", "tb_User");
                    if (ds != null)
                    {
                        string groupname;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            UserRecord userrec = new UserRecord();
                            userrec.UserID = Convert.ToInt32(dr["userid"]);
                            userrec.UserName = dr["username"].ToString();
                            userrec.UserDescrip = dr["usermemo"].ToString();
                            // Only the value 1 in IsSuper counts as a super user; any other number
                            // gives false.
                            userrec.IsSuper = Convert.ToInt32(dr["IsSuper"]) == 1;
                            // A NULL or empty userpwd becomes an empty password rather than being
                            // decrypted, so such a user matches FindUserFromList only with an
                            // empty password.
                            if (dr["userpwd"] != DBNull.Value && !string.IsNullOrEmpty(dr["userpwd"].ToString()))
                            {
                                userrec.UserPass = EncryDecryLib.EncryDecry.DecryptStrToStr(dr["userpwd"].ToString());
                            }
                            else
                            {
                                userrec.UserPass = "";
                            }
                            userrec.GroupID = Convert.ToInt32(dr["usergroup"]);
                            // For a positive group, GetGroupLevel supplies the level; it returns
                            // true even when no group row exists, so a user in a missing group
                            // gets level 0. Only a query failure or a group of 0 or below falls
                            // back to the userlevel column.
                            if (userrec.GroupID <= 0 || !GetGroupLevel(userrec.GroupID, out groupname, out userrec.UserLevel))
                            {
                                userrec.UserLevel = Convert.ToByte(dr["userlevel"]);
                            }
                            // The Ext01 client address is copied only for the Mt_Mars and Mt_Amber
                            // meter types; for other types ClientMacAddress keeps the UserRecord
                            // default.
                            if (Global.metertype == EN_MeterType.Mt_Mars || Global.metertype == EN_MeterType.Mt_Amber)
                            {
                                userrec.ClientMacAddress = dr["Ext01"].ToString();
                            }


                            userlist.Add(userrec);
                        }
                    }

                    return userlist;
                }
                catch (Exception ex)
                {
                    LoggingService.Error("GetAllUser:" + ex.Message);
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// 得到用户组信息
        /// </summary>
        /// <param name="groupid"></param>
        /// <param name="groupname"></param>
        /// <param name="userlevel"></param>
        /// <returns></returns>
        protected bool GetGroupLevel(int groupid, out string groupname, out byte userlevel)
        {
            groupname = string.Empty;
            userlevel = 0;
            try
            {
                if (dbaccess != null)
                {
                    string sql = string.Format("Select * from tb_Group where ID={0}", groupid);
                    DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_Group");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        groupname = ds.Tables[0].Rows[0]["GroupName"].ToString();
                        userlevel = Convert.ToByte(ds.Tables[0].Rows[0]["GroupLevel"]);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds grouplist from tb_Group in table order; GetGroupInf sorts it later. On an
        /// exception it logs and returns null, leaving a partly filled list.
        /// </summary>
        public virtual List<GroupRecord> GetAllGroup()
        {
            if (dbaccess != null)
            {
                try
                {
                    if (grouplist == null)
                    {
                        grouplist = new List<GroupRecord>();
                    }
                    grouplist.Clear();
                    DataSet ds = dbaccess.GetDataSetBySQL("Select * from tb_Group", "tb_Group");
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            GroupRecord rec = new GroupRecord();
                            rec.GroupID = Convert.ToInt32(dr["ID"]);
                            rec.GroupName = dr["GroupName"].ToString();
                            rec.GroupDescrip = dr["GroupMemo"].ToString();
                            rec.UserLevel = Convert.ToByte(dr["GroupLevel"]);
                            grouplist.Add(rec);
                        }
                    }
                    return grouplist;
                }
                catch (Exception ex)
                {
                    LoggingService.Error("GetAllGroup:" + ex.Message);
                    return null;
                }
            }
            return null;
        }


        #endregion

        #region 另外的函数
        /// <summary>
        /// 查找是否存在用户名
        /// </summary>
        /// <param name="userid">0表示不存在此用户,其他表示当前的用户,除当前用户外其他用户名不能重复</param>
        /// <param name="username">用户名</param>
        /// <returns>是否存在</returns>
        public bool IsExistUserName(int userid, string username)
        {
            // Checks the cached list for a name clash, ignoring case and surrounding spaces in
            // stored names. Passing the edited user's ID skips that user, so renaming user 4 to
            // its own name gives false; pass 0 when adding a new user.
            if (userlist != null)
            {
                foreach (UserRecord userrec in userlist)
                {
                    if (userrec.UserName.Trim().ToLower().CompareTo(username.ToLower()) == 0 &&
                        userrec.UserID != userid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the five-argument AddUser, so the record's ClientMacAddress is not stored; userlist
        /// is reloaded only when a positive ID comes back.
        /// </summary>
        internal virtual int AddUser(UserRecord userrecord)
        {
            int retid = AddUser(userrecord.UserName, userrecord.UserPass, userrecord.UserLevel, userrecord.UserDescrip, userrecord.GroupID);
            if (retid > 0)
                GetAllUser();
            return retid;
        }

        /// <summary>
        /// Uses the six-argument EditUser, so Ext01 is not changed; a successful update reloads
        /// userlist.
        /// </summary>
        internal virtual bool EditUser(UserRecord userrecord)
        {
            if (EditUser(userrecord.UserID, userrecord.UserName, userrecord.UserPass, userrecord.UserLevel,
            userrecord.UserDescrip, userrecord.GroupID) > 0)
            {
                GetAllUser();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 查找是否存在用户组名
        /// </summary>
        /// <param name="groupid">0表示不存在此用户组,其他表示当前的用户组,除当前用户组外其他用户组名不能重复</param>
        /// <param name="groupname">用户组名</param>
        /// <returns>是否存在</returns>
        internal bool IsExistGroupName(int groupid, string groupname)
        {
            // Same rule as IsExistUserName, applied to group names in the cached grouplist.
            if (grouplist != null)
            {
                foreach (GroupRecord userrec in grouplist)
                {
                    if (userrec.GroupName.Trim().ToLower().CompareTo(groupname.ToLower()) == 0 &&
                        userrec.GroupID != groupid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the group and, on success, reloads grouplist so GetGroupInf sees the new name and
        /// level.
        /// </summary>
        internal virtual bool EditGroup(GroupRecord grouprec)
        {
            if (EditGroup(grouprec.GroupID, grouprec.GroupName, grouprec.UserLevel, grouprec.GroupDescrip) > 0)
            {
                GetAllGroup();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads grouplist only when AddGroup returned a positive ID; 0 and -1 leave the cache
        /// unchanged.
        /// </summary>
        internal virtual int AddGroup(GroupRecord grouprec)
        {
            int retid = AddGroup(grouprec.GroupName, grouprec.UserLevel, grouprec.GroupDescrip);
            if (retid > 0)
                GetAllGroup();
            return retid;
        }
        /// <summary>
        /// 查找是否使用指定的用户组
        /// </summary>
        /// <param name="groupid"></param>
        /// <returns></returns>
        internal bool IsUsedGroup(int groupid)
        {
            // Checks only the cached userlist, so the answer reflects the last GetAllUser reload
            // rather than the current table.
            if (userlist != null)
            {
                foreach (UserRecord userrec in userlist)
                {
                    if (userrec.GroupID == groupid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 编辑用户密码
        /// </summary>
        /// <param name="userrecord"></param>
        /// <returns></returns>
        internal bool EditPassword(UserRecord userrecord)
        {
            // The record's UserPass is plaintext; the private overload encrypts it, and a
            // successful write reloads userlist so the cache holds the new password.
            if (EditPassword(userrecord.UserID, userrecord.UserPass) > 0)
            {
                GetAllUser();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改用户密码
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private int EditPassword(int userid, string password)
        {
            // Encrypts with EncryptStrToStr and escapes quotes before storing; returns 1 on
            // success, 0 on failure, -1 without dbaccess.
            if (dbaccess != null)
            {
                string sql = "Update tb_User set userpwd='{0}' where userid={1}";
                sql = string.Format(sql, SqlText(EncryDecryLib.EncryDecry.EncryptStrToStr(password)), userid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        LoggingService.Error(string.Format("Update password {0} failed", userid));
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return 0;
                }
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Resolves the product from product and project code, then the enabled product function,
        /// and only then writes the group right; if either lookup yields 0 nothing is written and
        /// the caller is not told.
        /// </summary>
        internal void UpdateGroupRight(int groupid, int functionid, string productcode, int projectcode, bool ischecked)
        {
            int isrc = FindProductID(productcode, projectcode);
            if (isrc > 0)
            {
                int productfuncID = FindProductFuncID(isrc, functionid);
                if (productfuncID > 0)
                {
                    UpdateGroupRight(groupid, productfuncID, ischecked);
                }
            }
        }

        /// <summary>
        /// An existing right row is set to 1 or 0; a missing row is inserted only when checked,
        /// since a missing row already reads as not granted. The ExecuteSQL result is ignored and
        /// exceptions are rethrown.
        /// </summary>
        private void UpdateGroupRight(int groupid, int productfuncid, bool ischecked)
        {
            int grouprightId = FindGroupRightID(groupid, productfuncid);
            if (dbaccess != null)
            {
                string sql = "";
                if (grouprightId > 0)
                {
                    sql = "Update tb_GroupRight set Reserved1={0} where ID={1}";
                    sql = string.Format(sql, ischecked ? 1 : 0, grouprightId);
                }
                else
                {
                    if (ischecked)
                    {
                        sql = "Insert into tb_GroupRight(GroupID,ProductFuncID, Reserved1)values({0}, {1},1)";
                        sql = string.Format(sql, groupid, productfuncid);
                    }
                }
                try
                {
                    if (!string.IsNullOrEmpty(sql))
                        dbaccess.ExecuteSQL(sql);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns the ID of the first tb_GroupRight row for this group and product function, or 0
        /// if none exists; query errors are not caught here.
        /// </summary>
        private int FindGroupRightID(int groupid, int productfuncid)
        {
            if (dbaccess != null)
            {
                string sql = string.Format("Select ID from tb_GroupRight where GroupID={0} and ProductFuncID={1}", groupid, productfuncid);
                DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_GroupRight");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Only product functions whose Reserved1 is 1 are found, so a function switched off there
        /// cannot be granted or checked.
        /// </summary>
        private int FindProductFuncID(int productid, int functionid)
        {
            if (dbaccess != null)
            {
                string sql = string.Format("Select ID from tb_ProductFunc where ProductID={0} and FunctionID={1} and Reserved1=1", productid, functionid);
                DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_ProductFunc");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                }
            }
            return 0;
        }

        /// <summary>
        /// A parameterized lookup; the two parameters are added in the same order as their
        /// placeholders because OleDb binds by position.
        /// </summary>
        private int FindProductID(string productcode, int projectcode)
        {
            if (dbaccess != null)
            {
                string sql = "Select ID from tb_Product  where ProductCode=@ProductCode and ProjectCode=@ProjectCode";
                OleDbParameter[] dataParams = new OleDbParameter[] {
                                        new OleDbParameter("@ProductCode", OleDbType.VarWChar),
                                        new OleDbParameter("@ProjectCode", OleDbType.Integer)};
                dataParams[0].Value = productcode ?? string.Empty;
                dataParams[1].Value = projectcode;
                DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_Product", dataParams);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                }
            }
            return 0;
        }

        /// <summary>
        /// True only when the product, the enabled product function and a tb_GroupRight row all
        /// exist and that row's Reserved1 is 1; a missing row at any step gives false.
        /// </summary>
        internal bool IsAccessableOfGroupRight(int functionid, int groupid, string productcode, int projectcode)
        {
            int isrc = FindProductID(productcode, projectcode);
            if (isrc > 0)
            {
                int productfuncID = FindProductFuncID(isrc, functionid);
                if (productfuncID > 0)
                {
                    if (dbaccess != null)
                    {
                        string sql = string.Format("Select [Reserved1] from tb_GroupRight where GroupID={0} and ProductFuncID={1}",
                            groupid, productfuncID);
                        DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_GroupRight");
                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            return Convert.ToInt32(ds.Tables[0].Rows[0]["Reserved1"]) == 1;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same chain as IsAccessableOfGroupRight, reading tb_UserRight for one user instead of a
        /// group.
        /// </summary>
        internal bool IsAccessableOfUserRight(int functionid, int userid, string productcode, int projectcode)
        {
            int isrc = FindProductID(productcode, projectcode);
            if (isrc > 0)
            {
                int productfuncID = FindProductFuncID(isrc, functionid);
                if (productfuncID > 0)
                {
                    if (dbaccess != null)
                    {
                        string sql = string.Format("Select [Reserved1] from tb_UserRight where UserID={0} and ProductFuncID={1}",
                            userid, productfuncID);
                        DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_UserRight");
                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            return Convert.ToInt32(ds.Tables[0].Rows[0]["Reserved1"]) == 1;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as the public UpdateGroupRight, writing to tb_UserRight for one user.
        /// </summary>
        internal void UpdateUserRight(int userid, int functionid, string productcode, int projectcode, bool ischecked)
        {
            int isrc = FindProductID(productcode, projectcode);
            if (isrc > 0)
            {
                int productfuncID = FindProductFuncID(isrc, functionid);
                if (productfuncID > 0)
                {
                    UpdateUserRight(userid, productfuncID, ischecked);
                }
            }
        }

        /// <summary>
        /// Update-or-insert like the group version: an existing row is set to 1 or 0, and a new row
        /// is inserted only when granting.
        /// </summary>
        private void UpdateUserRight(int userid, int productfuncid, bool ischecked)
        {
            int userRightId = FindUserRightID(userid, productfuncid);
            if (dbaccess != null)
            {
                string sql = "";
                if (userRightId > 0)
                {
                    sql = "Update tb_UserRight set Reserved1={0} where ID={1}";
                    sql = string.Format(sql, ischecked ? 1 : 0, userRightId);
                }
                else
                {
                    if (ischecked)
                    {
                        sql = "Insert into tb_UserRight(UserID,ProductFuncID, Reserved1)values({0}, {1},1)";
                        sql = string.Format(sql, userid, productfuncid);
                    }
                }
                try
                {
                    if (!string.IsNullOrEmpty(sql))
                        dbaccess.ExecuteSQL(sql);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns the first matching tb_UserRight ID, or 0 when there is none or no dbaccess is
        /// set.
        /// </summary>
        private int FindUserRightID(int userid, int productfuncid)
        {
            if (dbaccess != null)
            {
                string sql = string.Format("Select ID from tb_UserRight where UserID={0} and ProductFuncID={1}", userid, productfuncid);
                DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_UserRight");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                }
            }
            return 0;
        }
        #endregion
        /// <summary>
        /// Lists the functions a user may use under one parent function code for a product and
        /// project, reading the v_GetAuthorizedUserFunction view. It never returns null: no
        /// dbaccess or no rows gives an empty list, and query errors propagate.
        /// </summary>
        internal List<FunctionClass> QueryAuthorizedUserFunction(int userid, string parentfunctioncode, string productcode, string projectcode)
        {
            List<FunctionClass> result = new List<FunctionClass>();
            if (dbaccess != null)
            {
                string sql = "Select FunctionID, FunctionCode, FunctionName,ParentFunctionCode,AccessLevel "
                    + "from v_GetAuthorizedUserFunction where UserID=@UserID and ProductCode=@ProductCode and ProjectCode=@ProjectCode and ParentFunctionCode=@ParentFunctionCode";
                // Bound by position, so this array order must match the order of the placeholders
                // in the SQL text; ProjectCode is bound as text here, while the product lookups
                // take it as an integer.
                OleDbParameter[] dataParams = new OleDbParameter[] {
                                        new OleDbParameter("@UserID", OleDbType.Integer),
                                        new OleDbParameter("@ProductCode", OleDbType.VarWChar),
                                        new OleDbParameter("@ProjectCode", OleDbType.VarWChar),
                                        new OleDbParameter("@ParentFunctionCode", OleDbType.VarWChar)};
                dataParams[0].Value = userid;
                dataParams[1].Value = productcode ?? string.Empty;
                dataParams[2].Value = projectcode ?? string.Empty;
                dataParams[3].Value = parentfunctioncode ?? string.Empty;
                DataSet ds = dbaccess.GetDataSetBySQL(sql, "v_GetAuthorizedUserFunction", dataParams);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        FunctionClass functionCls = new FunctionClass();
                        functionCls.functionID = Convert.ToInt32(dr["FunctionID"]);
                        functionCls.functionCode = dr["FunctionCode"].ToString();
                        functionCls.functionName = dr["FunctionName"].ToString();
                        functionCls.parentFunctionCode = dr["ParentFunctionCode"].ToString();
                        // The stored number is cast straight to AccessLevel; a value with no named
                        // member still converts without error.
                        functionCls.accessLevel = (AccessLevel)(Convert.ToInt32(dr["AccessLevel"]));
                        result.Add(functionCls);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the products a user has any authorized function in for one project. DISTINCT
        /// applies to all four selected columns together, so one product appears once as long as
        /// its code, name and project match across rows.
        /// </summary>
        public List<ProductClass> QueryAuthorizedUserProduct(int projectcode, int userid)
        {
            List<ProductClass> result = new List<ProductClass>();
            try
            {
                if (dbaccess != null)
                {
                    string sql = string.Format("Select distinct(ProductID), ProductCode, ProductName,ProjectCode "
                        + "from v_GetAuthorizedUserFunction where UserID={0} and ProjectCode={1}",
                        userid, projectcode);
                    DataSet ds = dbaccess.GetDataSetBySQL(sql, "v_GetAuthorizedUserFunction");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            ProductClass productCls = new ProductClass();
                            productCls.productID = Convert.ToInt32(dr["ProductID"]);
                            productCls.productCode = dr["ProductCode"].ToString();
                            productCls.productName = dr["ProductName"].ToString();
                            productCls.projectCode = Convert.ToInt32(dr["ProjectCode"]);
                            result.Add(productCls);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Query errors are rethrown to the caller rather than logged, unlike the user and
                // group edit methods.
                throw ex;
            }
            return result;
        }
    }
}
