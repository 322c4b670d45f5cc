/*
 * Keeps one shared user-and-group store backed by the tb_User and tb_Group tables, using the
 * DBAccess handed to the first GetInstance call. The GetAll methods clear and refill the cached
 * lists held by the base class and return those same list objects, so a list a caller already
 * holds changes on the next reload. The record-based Add and Edit methods build SQL text, run it,
 * and on success reload the matching cache. Their private overloads return -1 when there is no
 * database access, 0 when the statement failed or threw, and a positive value on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL;

namespace SmartSet.Forms.Opal
{
    public class OpalUserClass : IUser
    {
        /// <summary>
        /// Double-checked locking: the outer test avoids taking the lock once the instance exists,
        /// and the inner test stops two threads that both saw null from each building an instance.
        /// Only the first call's _dbaccess is used, and later arguments are ignored.
        /// </summary>
        public static IUser GetInstance(DBAccess _dbaccess)
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new OpalUserClass(_dbaccess);
                    }
                }
            }
            return instance;
        }
        /// <summary>
        /// Private, so instances come only from GetInstance; the DBAccess goes straight to the base
        /// constructor.
        /// </summary>
        private OpalUserClass(DBAccess _dbaccess)
            : base(_dbaccess)
        {
        }
        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, turning it's
        /// into it''s. Null stays null, and string.Format writes null as nothing, so a null field
        /// is stored as ''.
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }
        /// <summary>
        /// Returns null when there is no database access or when any row fails to convert, such as
        /// a GroupLevel above 255, which Convert.ToByte rejects. In that case grouplist keeps the
        /// rows added before the failure. A null DataSet yields an empty list.
        /// </summary>
        public override List<GroupRecord> GetAllGroup()
        {
            DataSet ds;
            GroupRecord grouprec;
            if (dbaccess == null)
            {
                return null;
            }
            try
            {
                if (grouplist == null)
                {
                    grouplist = new List<GroupRecord>();
                }
                grouplist.Clear();
                ds = dbaccess.GetDataSetBySQL("Select * from tb_Group", "tb_Group");
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        grouprec = new GroupRecord();
                        grouprec.GroupID = Convert.ToInt32(row["ID"]);
                        grouprec.GroupName = row["GroupName"].ToString();
                        grouprec.GroupDescrip = row["GroupMemo"].ToString();
                        grouprec.UserLevel = Convert.ToByte(row["GroupLevel"]);
                        // The group's Ext01 column supplies ClientMacAddress.
                        grouprec.ClientMacAddress = row["Ext01"].ToString();
                        grouplist.Add(grouprec);
                    }
                }
            }
            catch (Exception err)
            {
                Utils.LoggingService.Error("GetAllGroup:" + err.Message);
                return null;
            }
            return grouplist;
        }
        /// <summary>
        /// Uses the same clear-and-refill pattern as GetAllGroup, reading tb_User. Users in a group
        /// whose level lookup succeeds take both level and client MAC address from that group.
        /// Users without such a group use the row's own userlevel and Ext01 values.
        /// </summary>
        public override List<UserRecord> GetAllUser()
        {
            DataSet ds;
            UserRecord userrec;
            string groupname;
            if (dbaccess == null)
            {
                return null;
            }
            try
            {
                if (userlist == null)
                {
                    userlist = new List<UserRecord>();
                }
                userlist.Clear();
                ds = dbaccess.GetDataSetBySQL("Select * from tb_User", "tb_User");
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        userrec = new UserRecord();
                        userrec.UserID = Convert.ToInt32(row["userid"]);
                        userrec.UserName = row["username"].ToString();
                        userrec.UserDescrip = row["usermemo"].ToString();
                        // Only an IsSuper value of exactly 1 marks a super user; 0, 2 or any other
                        // number gives false.
                        userrec.IsSuper = (Convert.ToInt32(row["IsSuper"]) == 1);
                        // A DBNull or empty password becomes an empty string and is never passed
                        // to the decryptor.
                        if (row["userpwd"] != DBNull.Value && !String.IsNullOrEmpty(row["userpwd"].ToString()))
                        {
                            userrec.UserPass = EncryDecryLib.EncryDecry.DecryptStrToStr(row["userpwd"].ToString());
                        }
                        else
                        {
                            userrec.UserPass = "";
                        }
                        userrec.GroupID = Convert.ToInt32(row["usergroup"]);
                        // UserLevel is filled through out, so it is a field on UserRecord.
                        // Short-circuit evaluation skips GetGroupLevel for a group id of 0 or
                        // below.
                        if (userrec.GroupID > 0 && GetGroupLevel(userrec.GroupID, out groupname, out userrec.UserLevel))
                        {
                            // The bool result is not checked. If the group row is missing,
                            // ClientMacAddress keeps the method's preset value instead of the
                            // user's Ext01. Each group-linked user costs one more query here.
                            GetGroupClientMacAddr(userrec.GroupID, out userrec.ClientMacAddress);
                        }
                        else
                        {
                            userrec.UserLevel = Convert.ToByte(row["userlevel"]);
                            userrec.ClientMacAddress = row["Ext01"].ToString();
                        }
                        userlist.Add(userrec);
                    }
                }
            }
            catch (Exception err)
            {
                Utils.LoggingService.Error("GetAllUser:" + err.Message);
                return null;
            }
            return userlist;
        }
        /// <summary>
        /// The out value is set before the try because C# requires it on every return path,
        /// including the false ones. Returns true whenever the query ran, even with no matching
        /// row, and the preset value then stays unchanged.
        /// </summary>
        private bool GetGroupClientMacAddr(int groupId, out string clientMacAddr)
        {
            clientMacAddr = "16";
            try
            {
                if (dbaccess != null)
                {
                    string sql = string.Format("Select * from tb_Group where ID={0}", groupId);
                    DataSet ds = dbaccess.GetDataSetBySQL(sql, "tb_Group");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        clientMacAddr = ds.Tables[0].Rows[0]["Ext01"].ToString();
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A positive result from the private overload reloads the group cache before returning
        /// true. A result of 0 or -1 returns false and leaves the cache as it was.
        /// </summary>
        internal override bool EditGroup(GroupRecord grouprec)
        {
            if (this.EditGroup(grouprec.GroupID, grouprec.GroupName, grouprec.UserLevel, grouprec.GroupDescrip, grouprec.ClientMacAddress) > 0)
            {
                this.GetAllGroup();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Only a negative ExecuteSQL result counts as failure, so an update that matches no ID
        /// still returns 1.
        /// </summary>
        int EditGroup(int groupid, string groupname, byte level, string memo, string clientMacAddr)
        {
            if (dbaccess != null)
            {
                string sql = "Update tb_Group set GroupName='{0}',GroupLevel={1},GroupMemo='{2}',Ext01='{3}' where ID={4}";
                sql = string.Format(sql, EscapeSqlText(groupname), level, EscapeSqlText(memo), EscapeSqlText(clientMacAddr), groupid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        Utils.LoggingService.Error(string.Format("Update group {0} failed", groupname));
                        return 0;
                    }
                }
                catch (Exception err)
                {
                    Utils.LoggingService.Error(err.Message);
                    return 0;
                }
                return 1;
            }
            return -1;
        }
        /// <summary>
        /// Passes through the new group ID, 0 or -1; only a positive value triggers a reload.
        /// </summary>
        internal override int AddGroup(GroupRecord grouprec)
        {
            int ret = this.AddGroup(grouprec.GroupName, grouprec.UserLevel, grouprec.GroupDescrip, grouprec.ClientMacAddress);
            if (ret > 0)
            {
                GetAllGroup();
            }
            return ret;
        }
        int AddGroup(string groupname, byte level, string memo, string clientMacAddr)
        {
            if (dbaccess != null)
            {
                string sql = "Insert into tb_Group(GroupName,GroupLevel,GroupMemo,Ext01)Values('{0}',{1},'{2}','{3}')";
                sql = string.Format(sql, EscapeSqlText(groupname), level, EscapeSqlText(memo), EscapeSqlText(clientMacAddr));
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        Utils.LoggingService.Error(string.Format("Add group {0} failed", groupname));
                        return 0;
                    }
                }
                catch (Exception err)
                {
                    Utils.LoggingService.Error(err.Message);
                    return 0;
                }
                // After the insert succeeds, GetMaxGroupID's result is returned as the new group's
                // ID.
                return GetMaxGroupID();
            }
            return -1;
        }
        /// <summary>
        /// Works like AddGroup: a positive new user ID reloads the user cache through GetAllUser.
        /// </summary>
        internal override int AddUser(UserRecord userrecord)
        {
            int ret = this.AddUser(userrecord.UserName, userrecord.UserPass, userrecord.UserLevel, userrecord.UserDescrip, userrecord.GroupID, userrecord.ClientMacAddress);
            if (ret > 0)
            {
                GetAllUser();
            }
            return ret;
        }
        int AddUser(string username, string password, byte level, string memo, int groupid, string clientMacAddr)
        {
            if (dbaccess != null)
            {
                string sql = "Insert into tb_User(username,userpwd,userlevel,usermemo,usergroup,Ext01)Values('{0}','{1}',{2},'{3}',{4},'{5}')";
                // The password is encrypted first and the ciphertext is then escaped, because the
                // ciphertext is what sits inside the quoted literal.
                sql = string.Format(sql, EscapeSqlText(username), EscapeSqlText(EncryDecryLib.EncryDecry.EncryptStrToStr(password)), level, EscapeSqlText(memo), groupid, EscapeSqlText(clientMacAddr));
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        Utils.LoggingService.Error(string.Format("Save user {0} failed", username));
                        return 0;
                    }
                }
                catch (Exception err)
                {
                    Utils.LoggingService.Error(err.Message);
                    return 0;
                }
                // After the insert succeeds, GetMaxUserID's result is returned as the new user's
                // ID.
                return GetMaxUserID();
            }
            return -1;
        }
        /// <summary>
        /// Reloads the user list only when the private overload returns 1.
        /// </summary>
        internal override bool EditUser(UserRecord userrecord)
        {
            if (this.EditUser(userrecord.UserID, userrecord.UserName, userrecord.UserPass, userrecord.UserLevel, userrecord.UserDescrip, userrecord.GroupID, userrecord.ClientMacAddress) > 0)
            {
                this.GetAllUser();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns -1 without database access, 0 when ExecuteSQL is negative or throws, and 1
        /// otherwise.
        /// </summary>
        int EditUser(int userid, string username, string password, byte level, string memo, int groupid, string clientMacAddr)
        {
            if (dbaccess != null)
            {
                string sql = "Update tb_User set username='{0}',userlevel={1},usermemo='{2}',usergroup={3},Ext01='{4}' where userid={5}";
                sql = string.Format(sql, EscapeSqlText(username), level, EscapeSqlText(memo), groupid, EscapeSqlText(clientMacAddr), userid);
                try
                {
                    if (dbaccess.ExecuteSQL(sql) < 0)
                    {
                        Utils.LoggingService.Error(string.Format("Update user {0} failed", username));
                        return 0;
                    }

                }
                catch (Exception err)
                {
                    Utils.LoggingService.Error(err.Message);
                    return 0;
                }
                return 1;
            }
            return -1;
        }
    }
}
