/*
 * Saves meter keys through the MeterKey instance built on the shared Global.dbaccess, and reads
 * event-code descriptions and unit notations from database tables. The save overloads either take
 * an explicit client MAC address or, in their shorter forms, read Global.IsLoadKeyByUser to decide
 * whether to pass Global.userman.clientMacAddr. MeterClass overloads reduce the meter to its
 * SerialInMeter and then make the same call as the string overloads. The lookup methods create
 * Global.dbaccess through DAL.AccessDB.GetInstance when it is null, build SQL text with SqlText
 * and SqlNumber, and return the first row's column or an empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SmartSet.Forms.DbAcs
{
    public class DbAcsClass
    {
        /// <summary>
        /// 向数据库保存HLS密钥
        /// </summary>
        public static void SaveHLSKeyToDB(MeterClass meter, string key)
        {
            // The flag is read here and read again inside the two-argument string overload, so
            // both branches end in the same MeterKey call; the result of that call is dropped,
            // because this overload returns nothing.
            if (Global.IsLoadKeyByUser)
            {
                SaveHLSKeyToDB(meter.SerialInMeter, key, Global.userman.clientMacAddr);
            }
            else
            {
                SaveHLSKeyToDB(meter.SerialInMeter, key);
            }
        }

        /// <summary>
        /// Returns whatever SaveHLSKey reports, so false means that MeterKey did not save the key.
        /// </summary>
        public static bool SaveHLSKeyToDB(string meter, string key)
        {
            MeterKey meterkey = MeterKey.GetInstance(Global.dbaccess);
            bool result = false;

            if (Global.IsLoadKeyByUser)
            {
                result = meterkey.SaveHLSKey(meter, key, Global.userman.clientMacAddr);
            }
            else
            {
                result = meterkey.SaveHLSKey(meter, key);
            }

            return result;
        }

        /// <summary>
        /// The caller's MAC address is used as given, whatever Global.IsLoadKeyByUser says.
        /// </summary>
        public static bool SaveHLSKeyToDB(MeterClass meter, string key,
            string ClientMacAddress)
        {
            return SaveHLSKeyToDB(meter.SerialInMeter, key,
            ClientMacAddress);
        }

        public static bool SaveHLSKeyToDB(string meter, string key,
            string ClientMacAddress)
        {
            return MeterKey.GetInstance(Global.dbaccess).SaveHLSKey(meter,
            key, ClientMacAddress);
        }

        /// <summary>
        /// 向数据库保存密钥
        /// </summary>
        public static bool SaveKeyToDB(MeterClass meter, string key, EN_KeyType keytype)
        {
            // When Global.IsLoadKeyByUser is true, the key is stored with the logged-in user's
            // client MAC address; otherwise the overload without an address is used.
            MeterKey meterkey = MeterKey.GetInstance(Global.dbaccess);

            if (Global.IsLoadKeyByUser)
            {
                return meterkey.SaveKeyToDB(meter.SerialInMeter, key, keytype, Global.userman.clientMacAddr);
            }

            return meterkey.SaveKeyToDB(meter.SerialInMeter, key, keytype);
        }

        public static bool SaveKeyToDB(MeterClass meter, string key, EN_KeyType keytype,
            string ClientMacAddress)
        {
            return MeterKey.GetInstance(Global.dbaccess).SaveKeyToDB(meter.SerialInMeter, key, keytype,
                ClientMacAddress);
        }

        public static bool SaveKeyToDB(string meterSerial, string key, EN_KeyType keyType)
        {
            MeterKey meterkey = MeterKey.GetInstance(Global.dbaccess);

            if (Global.IsLoadKeyByUser)
            {
                return meterkey.SaveKeyToDB(meterSerial, key, keyType, Global.userman.clientMacAddr);
            }

            return meterkey.SaveKeyToDB(meterSerial, key, keyType);
        }

        public static bool SaveKeyToDB(string meterSerial, string key, EN_KeyType keyType,
            string ClientMacAddress)
        {
            return MeterKey.GetInstance(Global.dbaccess).SaveKeyToDB(meterSerial, key, keyType,
                ClientMacAddress);
        }

        /// <summary>
        /// Adds the Aes256EncryptKey argument and passes it straight to MeterKey.SaveKeyToDB; this
        /// overload never reads Global.IsLoadKeyByUser.
        /// </summary>
        public static bool SaveKeyToDB(string meterSerial, string key, EN_KeyType keyType,
            string ClientMacAddress, string Aes256EncryptKey)
        {
            return MeterKey.GetInstance(Global.dbaccess).SaveKeyToDB(meterSerial, key, keyType,
                ClientMacAddress, Aes256EncryptKey);
        }

        /// <summary>
        /// 向数据库保存LLS密钥
        /// </summary>
        public static void SaveLLSKeyToDB(MeterClass meter, string key)
        {
            // Like the HLS form, this picks the overload by the flag, which the string overload
            // then checks again before saving.
            if (Global.IsLoadKeyByUser)
            {
                SaveLLSKeyToDB(meter.SerialInMeter, key, Global.userman.clientMacAddr);
            }
            else
            {
                SaveLLSKeyToDB(meter.SerialInMeter, key);
            }
        }

        /// <summary>
        /// Unlike the other save paths, this one reports the outcome to the user itself, with a
        /// success or failure dialog, and returns nothing.
        /// </summary>
        public static void SaveLLSKeyToDB(string deviceNo, string key)
        {
            MeterKey meterkey = MeterKey.GetInstance(Global.dbaccess);
            bool result = false;

            if (Global.IsLoadKeyByUser)
            {
                result = meterkey.SaveLLSKey(deviceNo, key, Global.userman.clientMacAddr);
            }
            else
            {
                result = meterkey.SaveLLSKey(deviceNo, key);
            }

            if (!result)
            {
                SmartSet.Common.Forms.DialogForm.Msg("Save LLS key to database " + Const.S_Fail);
            }
            else
            {
                SmartSet.Common.Forms.DialogForm.Msg("Save LLS key to database " + Const.S_Succ);
            }
        }

        /// <summary>
        /// Returns the save result without showing any dialog, so the caller must report the
        /// outcome.
        /// </summary>
        public static bool SaveLLSKeyToDB(MeterClass meter, string key,
            string ClientMacAddress)
        {
            return SaveLLSKeyToDB(meter.SerialInMeter, key,
                ClientMacAddress);
        }

        public static bool SaveLLSKeyToDB(string deviceNo, string key,
            string ClientMacAddress)
        {
            return MeterKey.GetInstance(Global.dbaccess).SaveLLSKey(deviceNo, key,
                ClientMacAddress);
        }

        /// <summary>
        /// The return type is object, but the value is always the description string, or "" when no
        /// row matches.
        /// </summary>
        public static object GetEventCodeDescription(string eventid, string metertype)
        {
            string desp = "";

            // The event id is quoted with SqlText and the meter type is normalised with SqlNumber;
            // a non-numeric meter type turns into "dlmsmeter=NULL", which under SQL comparison
            // rules matches no row, so "" is returned.
            string sql = "select descriptions from tb_eventlog where eventid='" + SqlText(eventid) + "' and dlmsmeter=" + SqlNumber(metertype);

            DataSet ds = null;
            try
            {
                #region 获取日志事件的编码描述
                // Creates the shared database access on first use, so this lookup works even
                // before any save has run.
                if (Global.dbaccess == null)
                {
                    Global.dbaccess = DAL.AccessDB.GetInstance();
                }
                
               ds = Global.dbaccess.GetDataSetBySQL(sql, "tb_eventlog");
                // Only the first matching row is read; if there are duplicate rows, the others are
                // ignored.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    desp = ds.Tables[0].Rows[0]["descriptions"].ToString();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged; the finally block still disposes the
                // DataSet first.
                throw;
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                    ds = null;
                }
            }

            return desp;
        }

        /// <summary>
        /// Same lookup pattern, against tb_EventDescription, with the event logical name as a third
        /// quoted condition.
        /// </summary>
        public static object GetEventCodeDescription(string eventid, string metertype, string eventLogicalName)
        {
            string desp = "";

            string sql = "select Description from tb_EventDescription where EventId='" + SqlText(eventid) + "' and MeterType=" + SqlNumber(metertype)
                + " and EventLogicalName='" + SqlText(eventLogicalName) + "'";

            DataSet ds = null;
            try
            {
                #region 获取日志事件的编码描述
                if (Global.dbaccess == null)
                {
                    Global.dbaccess = DAL.AccessDB.GetInstance();
                }

                ds = Global.dbaccess.GetDataSetBySQL(sql, "tb_eventlog");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    desp = ds.Tables[0].Rows[0]["Description"].ToString();
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                    ds = null;
                }
            }

            return desp;
        }

        public static string GetUnit(string unitid)
        {
            try
            {
                // A null or empty unit id returns "" without touching the database.
                if (!string.IsNullOrEmpty(unitid))
                {
                    string sql = "select ui_notation from tb_unit_definition where enum_id=" + SqlNumber(unitid);

                    if (Global.dbaccess == null)
                    {
                        Global.dbaccess = DAL.AccessDB.GetInstance();
                    }

                    DataSet ds = Global.dbaccess.GetDataSetBySQL(sql, "tb_unit_definition");

                    // For example, unit id "30" becomes "enum_id=30" and returns the ui_notation
                    // from the first matching row.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        return ds.Tables[0].Rows[0]["ui_notation"].ToString();
                    }

                    return "";
                }

                return "";
            }
            catch (Exception ex)
            {
                // Unlike the event lookups, a failure here is logged and turned into "", so
                // callers never see the exception.
                Utils.LoggingService.Error("In GetUnit(" + unitid + "):" + ex.Message);
                return "";
            }
        }

        private static string SqlText(string value)
        {
            // Doubles every single quote, so O'Brien becomes O''Brien inside the quoted SQL
            // literal; null becomes "".
            return value == null ? "" : value.Replace("'", "''");
        }

        private static string SqlNumber(string value)
        {
            long number;
            // The text is accepted only if it parses as a long; it is then written back in
            // canonical form, so " 7" becomes "7" and "abc" becomes NULL.
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }
    }
}
