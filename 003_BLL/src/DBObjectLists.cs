/*
 * Provides one shared access point to a meter configuration database: OBIS code definitions, class
 * and use-type lists, object lists per version, event and unit lookups, and per-meter security
 * keys. Every instance method sends its SQL through the DBAccess held by the one object that
 * GetInstance hands out. The connection string, the open state and Aes256EncryptKey are therefore
 * shared by all callers. Text values are spliced into SQL after EscapeSql doubles their quotes,
 * and values spliced without quotes must first pass IsSqlNumber. The key readers fetch a
 * tb_MeterKey row by meter number, optionally narrowed by client MAC address, and decode the
 * stored text with an RFC 3394 unwrap or else with DecryptStrToStr; GetMeterCurrentKey chains
 * these readers to fill a security parameter object, and a static routine copies one meter's key
 * row from a SQLite file into the Access database.
 */
using System;
using System.Data;
using DAL;
using System.Collections.Generic;
using Utils.DBUtility;
using Utils;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteDataAdapter = Mono.Data.Sqlite.SqliteDataAdapter;
using OleDbSqlite;
using System.IO;
using EncryDecryLib;

namespace BLL
{
	/// <summary>
	/// 解析XML各字段对象列表，方便操作或查询数据库
	/// </summary>
	public class DBObjectLists
	{
		/// <summary>
		/// Every query method here uses this object. ChangeDBConnString repoints it, Open and Close
		/// drive it, and several key readers close and reopen it themselves before querying.
		/// </summary>
		public DBAccess dbAccess;
		/// <summary>
		/// Holds the result of the last Open call that actually tried to open the database. Close
		/// does not reset it, so it can still read true after the database has been closed.
		/// </summary>
		public bool connected;

		//lock object
		static object obj = new object();
        /// <summary>
        /// Empty by default, and while it is empty every key reader skips the RFC 3394 unwrap and
        /// decodes with DecryptStrToStr. Once it is set, the unwrap is tried first, and the other
        /// decoder is used only when the unwrap returns an empty string.
        /// </summary>
        public string Aes256EncryptKey = "";
		
		/// <summary>
		/// The constructor is private, so the only way to get an instance is through GetInstance.
		/// It builds the DBAccess but does not open it.
		/// </summary>
		private DBObjectLists() 
		{
            dbAccess = new DBAccess();
		}

		//singleton
		static DBObjectLists instance = null;
		/// <summary>
		/// The outer null test skips the lock once the instance exists. The inner test, inside the
		/// lock, stops two threads that both saw null from each building an instance, so all
		/// callers share one DBAccess.
		/// </summary>
		public static DBObjectLists GetInstance() 
		{
			if (instance == null) 
			{
				lock (obj) 
				{
					if (instance == null) 
					{
						instance = new DBObjectLists();
					}
				}
			}
			
			return instance;
		}
		
		//改变ObisCodes.mdb的连接字符串
		public void ChangeDBConnString(string connstr)
		{
			// Does nothing when dbAccess is null. Otherwise it stores the new connection string
			// and attaches a fresh connection built from it to the command. The connection
			// previously on the command is not closed here, and isOpened is not changed.
			if (dbAccess != null)
			{
				dbAccess.connectString = connstr;
				OleDbConnection conn=new OleDbConnection(connstr);
				dbAccess.cmd.Connection=conn;
			}
		}
		//open db
		public bool Open() 
		{		
			// Opens only when DBAccess reports that it is closed. Otherwise the stored connected
			// flag is returned unchanged, so it reflects the last open attempt rather than a new
			// one.
			if (!dbAccess.isOpened) 
			{
				connected = dbAccess.Open();
			}

			return connected;
		}

		//close db
		public bool Close() 
		{
			// Closes only if the last Open succeeded. It returns true in every case, even when
			// nothing was closed.
			if (connected) 
			{
				dbAccess.Close();
			}
			return true;
		}

		//SQL字符串转义
		private static string EscapeSql(string value)
		{
			// Doubles single quotes so a value stays inside its quoted SQL literal; for example,
			// a'b becomes a''b. A null input is returned as null, and string concatenation then
			// turns it into an empty literal ''.
			if (value == null)
				return null;
			return value.Replace("'", "''");
		}

		//判断是否为可直接拼入SQL的数值
		private static bool IsSqlNumber(string value)
		{
			// Guards values that callers splice into SQL without quotes. It returns true for any
			// invariant-culture number, such as 12, -3.5 or 1e3, and for True or False. Text such
			// as 12a, or an empty string, fails, and the caller then returns its empty result
			// without running a query.
			double number;
			bool boolean;
			return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number)
				|| bool.TryParse(value, out boolean);
		}


		//对OBIS码表的操作
		public bool InsertTest(string obis, int classid, string obisdescription)
		{
			//先检查数据库中是否存在这个OBIS码，存在就更新，不存在就添加
			int flag=-1;
			// Looks up the OBIS code first to choose between an update and an insert. The flag
			// becomes 1 only when a row is found; a failed lookup leaves it at -1, so an insert is
			// attempted.
			string sqltext = "select * from tb_obis_definition where obis='"+EscapeSql(obis)+"'" ;
			DataSet ds = null;
			try
			{
				ds = dbAccess.GetDataSetBySQL(sqltext,"tb_obis_definition");
				if(ds!=null && ds.Tables[0].Rows.Count>0)
				{
					string tmpcls=Convert.ToString(ds.Tables[0].Rows[0][0]);
					flag=1;
				}
			}
			catch (Exception ex)
			{
				flag=-1;
			}
			finally
			{
				if(ds!=null)
				{
					ds.Dispose();
					ds=null;
				}
			}

			// When a row matches, the description and both class columns are overwritten. Any
			// error during execution is caught and reported as false.
			if(flag==1)//update
			{
				sqltext = "update tb_obis_definition set ";
				sqltext += " obj_name='"+ EscapeSql(obisdescription)+"'," ;
				// The int class id is written as a quoted literal, and the same value goes into
				// both pro_class_id and pro_alt_class_id, so the two columns always match after
				// this method runs.
				sqltext += " pro_class_id='"+classid+"'," ;
				sqltext += " pro_alt_class_id='"+classid+"' where obis='"+ EscapeSql(obis)+"'";
				try
				{
					dbAccess.ExecuteSQL(sqltext);
					return true;
				}
				catch (Exception e)
				{
					return false;
				}

			}
			else//insert
			{
				// The insert supplies only these four columns. The same quoting rules as the
				// update apply, and an execution error gives false.
				sqltext = "insert into tb_obis_definition(obis,obj_name,pro_class_id,pro_alt_class_id) ";
				sqltext +=" values ('"+EscapeSql(obis)+"'" ;
				sqltext +=",'"+EscapeSql(obisdescription)+"'" ;
				sqltext +=",'"+classid+"'" ;
				sqltext +=",'"+classid+"')" ;
				try
				{
					dbAccess.ExecuteSQL(sqltext);
					return true;
				}
				catch (Exception e)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// The WHERE condition on t_objectlist.obj_set_ver drops every class that has no joined
		/// object in that version, so only classes used by the version are returned, each once
		/// because of DISTINCT. Errors are swallowed. Rows converted before an error stay in the
		/// collection, so an empty result can mean either no match or a failure.
		/// </summary>
		public ClassCollection GetClasses(string obj_set_ver)
		{
			ClassCollection classes = new ClassCollection();;
			string sqltext = "SELECT DISTINCT class_id, class_name FROM tb_class " +
				"LEFT JOIN t_objectlist ON t_objectlist.impl_class_id=tb_class.class_id " +
				"WHERE t_objectlist.obj_set_ver='"+ EscapeSql(obj_set_ver) +"'" ;
			DataSet ds = null;
			try
			{
				ds = dbAccess.GetDataSetBySQL(sqltext,"tb_class");
				if(ds!=null)
				{
					foreach(DataRow dataRow in ds.Tables[0].Rows)
					{
						ObjectClassUtil cls = new ObjectClassUtil();
						cls.ClassID = Convert.ToInt32(dataRow["class_id"]);
						cls.ClassDiscription = Convert.ToString(dataRow["class_name"]);
						classes.Add(cls);
					}
				}
			}
			catch (Exception e)
			{
			}
			finally
			{
				if(ds!=null)
				{
					ds.Dispose();
				}
			}
			return classes;
		}

		/// <summary>
		/// metertype is spliced without quotes, so it must pass IsSqlNumber; otherwise the empty
		/// string is returned without a query. eventid is compared as quoted text. Unlike most
		/// readers here, database errors are rethrown to the caller. Only the description from the
		/// first matching row is used.
		/// </summary>
		public string GetEventCodeDescription(string eventid,string metertype)
		{
			string Descriptions="";
			if (!IsSqlNumber(metertype))
				return Descriptions;
			string sqltext = "select descriptions from tb_eventlog where eventid='"+EscapeSql(eventid)+"' and dlmsmeter="+metertype;
			DataSet ds = null;
			try
			{
				ds=dbAccess.GetDataSetBySQL(sqltext,"tb_eventlog");
				if(ds!=null && ds.Tables[0].Rows.Count > 0)
				{
					Descriptions=ds.Tables[0].Rows[0]["descriptions"].ToString();
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(ds!=null)
				{
					ds.Dispose();
					ds=null;
				}
				
			}

			return Descriptions;
		}

		/// <summary>
		/// classid is an int, so it is spliced without quotes. When no row matches, reading Rows[0]
		/// throws; the catch then returns the empty string, and the finally block still disposes
		/// the DataSet.
		/// </summary>
		public string GetClassNameByClsID(int classid)
		{
			string clsname="";
			string sqltext = "select class_name from tb_class where class_id="+classid;
			DataSet ds = null;
			try
			{
				ds = dbAccess.GetDataSetBySQL(sqltext,"tb_class");
				if(ds!=null)
				{
					clsname = Convert.ToString(ds.Tables[0].Rows[0]["class_name"]);
				}
			}
			catch (Exception e)
			{
				return "";
			}
			finally
			{
				if(ds!=null)
				{
					ds.Dispose();
					ds=null;
				}
			}

			return clsname;
		}

		/// <summary>
		/// Maps the current reader row to a class entry. Any column holding DBNull is skipped, so
		/// that field keeps whatever the new ObjectClassUtil was created with.
		/// </summary>
		private ObjectClassUtil Convert2ClassUtil(OleDbDataReader oledr) 
		{
			ObjectClassUtil cls = new ObjectClassUtil();

			if (oledr["class_id"] != DBNull.Value) 
			{
				cls.ClassID = Convert.ToInt32(oledr["class_id"]);
			}

			if (oledr["class_name"] != DBNull.Value) 
			{
				cls.ClassDiscription = Convert.ToString(oledr["class_name"]);
			}
			return cls;
		}
		//通过单位ID获取单位
		public string GetUnitByEnumID(string enumid)
		{
			string unitname="";
			// enumid is compared without quotes, so it must pass IsSqlNumber; otherwise the empty
			// unit is returned and no query runs.
			if (!IsSqlNumber(enumid))
				return unitname;

			string sqltext = "select ui_notation from tb_unit_definition where enum_id="+enumid ;

            OleDbDataReader oledr = null;
			try
			{
				oledr = dbAccess.GetOleDataReader(sqltext);
				// Read returns false on an empty result, so the first row's notation is read only
				// when a row exists. Errors are swallowed, which leaves the empty string as the
				// result.
				if (oledr.Read() && oledr.HasRows) 
				{
					unitname = oledr["ui_notation"].ToString();
				}
			}
			catch (Exception e)
			{
			}
			finally 
			{
				if (oledr != null) 
				{
					// The reader is closed in the finally block, so it is released even after an
					// exception.
					oledr.Close();
				}
			}

			return unitname;
		}

		//清空表t_objectlist
		public bool DeleteTObjectlist()
		{
			int flag=-1;
			string sqltext = "delete from t_objectlist";

			try
			{
				flag = dbAccess.ExecuteSQL(sqltext);
			}
			catch (Exception e)
			{
			}
			// The result depends on the count that ExecuteSQL returns. Deleting from an already
			// empty table gives 0 and therefore false, and a swallowed error leaves the flag at
			// -1, which also gives false. Only a positive count gives true.
			if(flag<=0)
				return false;
			else
				return true;
		}

        /// <summary>
        /// Returns null when no row matches or when any error occurs. Otherwise it returns a record
        /// built from the first row only, with ClassID and Description set and OBISCode left as the
        /// new SingleRegisterData holds it.
        /// </summary>
        public SingleRegisterData GetKeyAndValueByOBIS(string obis, string obj_set_ver)
		{
            SingleRegisterData obis_code = null;
			string sqltext = "select distinct(impl_class_id),obj_name from v_objlist_obis_detail where obis='"+EscapeSql(obis)+ "' and obj_set_ver='" + EscapeSql(obj_set_ver) + "'";

			OleDbDataReader oledr = null;
			try 
			{
				oledr = dbAccess.GetOleDataReader(sqltext);
				if (oledr.Read() && oledr.HasRows) 
				{
                    obis_code = new SingleRegisterData();
                    obis_code.ClassID = Convert.ToInt32(oledr["impl_class_id"]);
                    obis_code.Description = Convert.ToString(oledr["obj_name"]);
				}
			} 
			catch (Exception e) 
			{
			}
			finally 
			{
				if (oledr != null) 
				{
					oledr.Close();
				}
			}

            return obis_code;
		}

        /// <summary>
        /// 给搜索通道列表使用
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classid"></param>
        /// <returns></returns>
		public string GetOBISDescription(string obis, string classid)
		{
            string obis_Description = "";
            // Both keys are matched as quoted text, so classid must be passed in the same textual
            // form that pro_class_id stores. No match, or an error, gives the empty string.
            string sqltext = "select obj_name from tb_obis_definition where obis='" + EscapeSql(obis) + "' and pro_class_id='"+EscapeSql(classid)+"'";

            DataSet ds = null;
            try
            {
                ds = dbAccess.GetDataSetBySQL(sqltext, "tb_obis_definition");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    obis_Description = Convert.ToString(ds.Tables[0].Rows[0]["obj_name"].ToString());
                    return obis_Description;
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                }
            }

            return obis_Description;
            
		}

        /// <summary>
        /// Returns true only when at least one t_objectlist row carries this version. A null
        /// DataSet, zero rows or an exception all leave the flag at or below 0, and the result is
        /// false.
        /// </summary>
        public bool IsExistObjSetVer(string obj_set_ver)
        {
            int flag = -1;
            string sqltext = "select obj_set_ver from t_objectlist where obj_set_ver='" + EscapeSql(obj_set_ver) + "'";
            
            DataSet ds = null;
            try
            {
                ds = dbAccess.GetDataSetBySQL(sqltext, "t_objectlist");
                if (ds == null)
                {
                    flag = -1;
                }
                else if (ds.Tables[0].Rows.Count > 0)
                {
                    flag = 1;
                }
            }
            catch (Exception e)
            {
                flag = -1;
            }

            if (flag <= 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 给视图调用
        /// </summary>
        /// <param name="classid">类ID</param>
		public RegisterUtil GetOBISInfo(string classid)
		{
			// Never returns null. When classid is not numeric, when no row matches, or when an
			// error is swallowed, the result is an empty RegisterUtil. When several rows match,
			// only the first row read is converted.
			RegisterUtil obis_code = new RegisterUtil();
			if (!IsSqlNumber(classid))
				return obis_code;
			string sqltext = "select * from v_objlist_obis_detail where impl_class_id=" + classid;

			OleDbDataReader oledr = null;
			try 
			{
				oledr = dbAccess.GetOleDataReader(sqltext);
				if (oledr.Read()) 
				{
					obis_code = Convert2OBIS(oledr);
				}
			} 
			catch (Exception e) 
			{
			}
			finally 
			{
				if (oledr != null) 
				{
					oledr.Close();
				}
			}

			return obis_code;
		}

        /// <summary>
        /// 给视图调用
        /// </summary>
        /// <param name="obj_set_ver">对象集版本号</param>
		public OBISCollection GetAllOBIS(string obj_set_ver)
		{
			OBISCollection obis_collection = new OBISCollection();
			// Each row in the view for this version is mapped through Convert2OBIS. An error
			// part-way through stops the loop, and the rows already added are still returned.
			string sqltext = "select * from v_objlist_obis_detail where obj_set_ver='" + EscapeSql(obj_set_ver) + "'";

			OleDbDataReader oledr = null;
			try 
			{
				oledr = dbAccess.GetOleDataReader(sqltext);
				while (oledr.Read()) 
				{
					obis_collection.Add(Convert2OBIS(oledr));
				}
			} 
			catch (Exception e) 
			{
			}
			finally 
			{
				if (oledr != null) 
				{
					oledr.Close();
				}
			}

			return obis_collection;
		}

        /// <summary>
        /// 根据类ID获取OBIS码集合
        /// </summary>
        /// <param name="classid"></param>
        /// <param name="obj_set_ver"></param>
        /// <returns></returns>
        public OBISCollection GetCollectionOBISByClsID(int classid, string obj_set_ver)
        {
            OBISCollection collectionObis = new OBISCollection();
            // The LEFT JOIN keeps object list entries whose OBIS code has no definition. For those
            // entries obj_name is DBNull, which Convert.ToString turns into an empty Name.
            // DISTINCT removes repeated combinations of OBIS code, class and name.
            string sqltext = " SELECT DISTINCT (t_objectlist.obis) AS obis, " +
                            "t_objectlist.impl_class_id, " +
                            "tb_obis_definition.obj_name "+
                            " FROM t_objectlist" +
                            " LEFT JOIN tb_obis_definition" +
                            " ON t_objectlist.obis=tb_obis_definition.obis where impl_class_id=" + classid + " and obj_set_ver='"+ EscapeSql(obj_set_ver) + "'";
            
            DataSet ds = null;
            try
            {
                ds = dbAccess.GetDataSetBySQL(sqltext, "v_objlist_obis_detail");
                if (ds != null)
                {
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        RegisterUtil register = new RegisterUtil();
                        register.OBISCode = Convert.ToString(dataRow["obis"]);
                        register.ClassID = Convert.ToInt32(dataRow["impl_class_id"]);
                        register.Name = Convert.ToString(dataRow["obj_name"]);
                        collectionObis.Add(register);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                }
            }

            return collectionObis;
        }

		/// <summary>
		/// Takes an IDataRecord, so the same mapping can serve any data reader row. Each DBNull
		/// column is skipped and leaves the matching RegisterUtil field at its initial value.
		/// </summary>
		private RegisterUtil Convert2OBIS(IDataRecord dr) 
		{
			RegisterUtil obis_code = new RegisterUtil();
			if (dr["obis"] != DBNull.Value) 
			{
				obis_code.OBISCode = Convert.ToString(dr["obis"]);
			}

			if (dr["impl_class_id"] != DBNull.Value)
			{
				obis_code.ClassID = Convert.ToInt32(dr["impl_class_id"]);
			}

			if (dr["obj_name"] != DBNull.Value) 
			{
				obis_code.Name = Convert.ToString(dr["obj_name"]);
			}

			return obis_code;
		}

        /// <summary>
        /// Reuses ObjectClassUtil as a pair holder: ClassID carries usetypeid and ClassDiscription
        /// carries usetypename. Errors are swallowed and can leave a partial list.
        /// </summary>
        public ClassCollection GetAllUseTypes()
        {
            ClassCollection useTypeCollection = new ClassCollection();
            string sqltext = "SELECT DISTINCT usetypeid, usetypename FROM tb_usetype";
            
            DataSet ds = null;
            try
            {
                ds = dbAccess.GetDataSetBySQL(sqltext, "tb_usetype");
                if (ds != null)
                {
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        ObjectClassUtil useType = new ObjectClassUtil();
                        useType.ClassID = Convert.ToInt32(dataRow["usetypeid"]);
                        useType.ClassDiscription = Convert.ToString(dataRow["usetypename"]);
                        useTypeCollection.Add(useType);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                }
            }

            return useTypeCollection;
        }

        public OBISCollection GetCollectionOBISByTypeID(int usetypeid, string obj_set_ver)
        {
            OBISCollection collectionObis = new OBISCollection();
            // usetypeid is an int and is spliced without quotes. The version is quoted and
            // escaped.
            string sqltext = "select obis,impl_class_id,obj_name from v_objlist_obis_detail where usetypeid=" + usetypeid.ToString()+ " and obj_set_ver='"+ EscapeSql(obj_set_ver) + "'";
            
            DataSet ds = null;
            try
            {
                ds = dbAccess.GetDataSetBySQL(sqltext, "v_objlist_obis_detail");
                if (ds != null)
                {
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        RegisterUtil register = new RegisterUtil();
                        register.OBISCode = Convert.ToString(dataRow["obis"]);
                        register.ClassID = Convert.ToInt32(dataRow["impl_class_id"]);
                        register.Name = Convert.ToString(dataRow["obj_name"]);
                        collectionObis.Add(register);
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the sibling list readers, this one logs the failure. The partial
                // collection is still returned.
                LoggingService.Error("获取全部OBIS码出错，原因：" + e.Message);
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                }
            }

            return collectionObis;
        }

        /// <summary>
        /// This wrapper and the two after it all call the shared channel reader and differ only in
        /// the fixed funcid they pass.
        /// </summary>
        public List<SingleRegisterData> GetEnergyProfileChannels(string obj_set_ver)
        {
            return GetLoadProfileChannels(obj_set_ver, 20);
        }

        public List<SingleRegisterData> GetPowerQualityChannels(string obj_set_ver)
        {
            return GetLoadProfileChannels(obj_set_ver, 30);
        }

        public List<SingleRegisterData> GetBillingChannels(string obj_set_ver)
        {
            return GetLoadProfileChannels(obj_set_ver, 40);
        }
      
        /// <summary>
        /// The result has three states. It is null when the query fails or returns no DataSet, an
        /// empty list when the version has no rows for this funcid, and otherwise one entry per
        /// row. funcid is quoted as text, so 20, for example, is compared as '20'.
        /// </summary>
        private List<SingleRegisterData> GetLoadProfileChannels(string obj_set_ver, int funcid)
        {
            {
                List<SingleRegisterData> ret = null;
                try
                {
                    string sql = "select obis,impl_class_id,obj_name from v_objlist_obis_detail where obj_set_ver='" + EscapeSql(obj_set_ver) + "' and funcid='" + funcid.ToString() + "'";
                    DataSet ds = dbAccess.GetDataSetBySQL(sql, "v_objlist_obis_detail");
                    if (ds != null)
                    {
                        ret = new List<SingleRegisterData>();
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            SingleRegisterData data = new SingleRegisterData();
                            data.ClassID = Convert.ToInt32(dr["impl_class_id"]);
                            data.OBISCode = Convert.ToString(dr["obis"]);
                            data.Description = Convert.ToString(dr["obj_name"]);
                            ret.Add(data);
                        }
                    }
                }
                catch (Exception e)
                {
                    return null;
                }
                return ret;
            }
        }

        /// <summary>
        /// 插入生成的OBIS码列表
        /// </summary>
        /// <param name="objlists"></param>
        /// <returns></returns>
        public bool Insert(List<ObjectListUtil> objlists, string obj_set_ver)
        {
            //先获取已有记录数，新记录的id在此基础上递增
            int rowCount=-1;
            // The existing row count is the id offset. With 5 rows already in t_objectlist, an
            // entry with SerialNumber 1 gets id 6 and SerialNumber 2 gets id 7. New ids stay
            // distinct from old ones only while no existing id is larger than the row count.
            try
            {
                string sqltext = "select id from t_objectlist";
                DataSet ds = dbAccess.GetDataSetBySQL(sqltext,"t_objectlist");
                if(ds!=null)
                {
                    rowCount=ds.Tables[0].Rows.Count;
                    ds.Dispose();
                }
                // rowCount stays -1 when no DataSet comes back, and in that case the method
                // returns false without inserting anything.
                if(rowCount>=0)
                {
                    // All statements are built first and handed to ExecuteSQL as one list, so the
                    // batch runs in a single call. Its return value is the only success signal
                    // checked.
                    List<string> sqlall = new List<string>();
                    foreach (ObjectListUtil objlist in objlists)
                    {
                        sqltext = "insert into t_objectlist(id,impl_class_id,class_version,obis,short_name,is_attribute,seq_no,access_mode,obj_set_ver) ";
                        // Numeric and flag fields are spliced without quotes in their default
                        // string form. The OBIS code, short name and version are quoted and
                        // escaped, and Convert.ToString turns a null value into an empty literal.
                        sqltext += "values ("+ (objlist.SerialNumber + rowCount) +"";
                        sqltext += "," + objlist.ClassID + "";
                        sqltext += "," + objlist.ClassVersion + "";
                        sqltext += ",'" + EscapeSql(Convert.ToString(objlist.OBISCodeNumber)) + "'";
                        sqltext += ",'" + EscapeSql(Convert.ToString(objlist.ShortName)) + "'";
                        sqltext += "," + objlist.IsAttribute + "";
                        sqltext += "," + objlist.AttributeID + "";
                        sqltext += "," + objlist.AccessModeRights + "";
                        sqltext += ",'" + EscapeSql(obj_set_ver) + "')";
                        sqlall.Add(sqltext);
                    }
                    try
                    {
                        // A failure of the batch insert or of the id count gives false.
                        if (dbAccess.ExecuteSQL(sqlall) < 0)
                            return false;
                    }
                    catch (Exception e)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch(Exception ex)
            {
                // An error in the row count query or in building the statements also ends in
                // false.
                return false;
            }
        }

        /// <summary>
        /// 获取表2020[meter_key]的数据集
        /// </summary>
        /// <returns></returns>
        public bool GetMeterUpgradeKey(string meterno, out string key,string ClientMacAddress="")
        {
            key = "";
            try
            {
                string mfurStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                // The MAC address filter is added only when an address is given. When several rows
                // match, only the first row's UpgradeKey is read.
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    mfurStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(mfurStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    object obj = mkds.Tables[0].Rows[0]["UpgradeKey"];
                    // A DBNull or other non-string column fails this test and gives false. An
                    // empty string also gives false. In both cases the key stays empty.
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            // When the unwrap returns an empty result, control falls through to
                            // DecryptStrToStr, so a value stored in either form can be read. An
                            // exception from either decoder is logged and gives false.
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            mkds.Dispose();
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Works on rows that were already selected, for example by GetMeterKeyRow, instead of
        /// querying. A null or empty array gives false.
        /// </summary>
        public bool GetMeterUpgradeKey(DataRow[] dr, string meterno, out string key)
        {
            key = "";
            try
            {
                if (dr != null && dr.Length > 0)
                {
                    object obj = dr[0]["UpgradeKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        // Like the query overload, an empty unwrap result falls back to
                        // DecryptStrToStr. Both overloads must be kept in line if the fallback
                        // rule changes.
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取表2020[meter_key]的数据集
        /// </summary>
        /// <returns></returns>
        public bool GetMeterHlsUnicastKey(string meterno, out string key, string ClientMacAddress = "")
        {
            key = "";
            try
            {
                string mfurStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    mfurStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(mfurStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    // Uses the same lookup and decoding as GetMeterUpgradeKey, but reads the
                    // HLSKey_Unicast column. GetMeterCurrentKey chooses between the two according
                    // to upgradeUser.
                    object obj = mkds.Tables[0].Rows[0]["HLSKey_Unicast"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            mkds.Dispose();
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        public bool GetMeterHlsUnicastKey(DataRow[] dr,string meterno, out string key)
        {
            key = "";
            try
            {
                // A null or empty row array gives false before any column is read. The decoding
                // order then follows the query overload.
                if (dr != null && dr.Length > 0)
                {
                    object obj = dr[0]["HLSKey_Unicast"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取表2020[meter_key]的数据集
        /// </summary>
        /// <returns></returns>
        public bool GetMeterKek_IVY(string meterno, out string key)
        {
            key = "";
            try
            {
                // Closes and reopens the shared connection, pausing 100 ms after each step, before
                // running the query. This affects every other user of the singleton's dbAccess at
                // that moment.
                dbAccess.Close();
                System.Threading.Thread.Sleep(100);
                dbAccess.Open();
                System.Threading.Thread.Sleep(100);
                DataSet mkds = dbAccess.GetDataSetBySQL(string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno)), "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    object obj = mkds.Tables[0].Rows[0]["m_key"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        // Decodes only with DecryptStrToStr and ignores Aes256EncryptKey. This
                        // reader also offers no MAC address filter.
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        public bool GetMeterKek(string meterno, out string key,string ClientMacAddress="")
        {
            key = "";
            try
            {
                // The MAC address filter is added only when an address is given; otherwise the
                // first row for the meter number supplies the KEK.
                string mkekStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    mkekStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(mkekStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    object obj = mkds.Tables[0].Rows[0]["KEK"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            mkds.Dispose();
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        public bool GetMeterKek(DataRow[] dr, string meterno, out string key)
        {
            key = "";
            try
            {
                if (dr != null && dr.Length > 0)
                {
                    // Reads the KEK column from the first preselected row, using the same
                    // unwrap-then-fallback rule as the other readers.
                    object obj = dr[0]["KEK"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// 获取表2020[meter_key]的数据集
        /// </summary>
        /// <returns></returns>
        public bool GetMeterEKey(string meterno, out string key,string ClientMacAddress="")
        {
            key = "";
            try
            {
                string ekeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    ekeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(ekeyStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    // Reads the EKey column using the same empty-string, non-string and fallback
                    // rules as the other single-key readers.
                    object obj = mkds.Tables[0].Rows[0]["EKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            mkds.Dispose();
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   //解密密钥
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        public bool GetMeterEKey(DataRow[] dr, string meterno, out string key)
        {
            key = "";
            try
            {
                if (dr != null && dr.Length > 0)
                {
                    object obj = dr[0]["EKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   //解密密钥
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取表2020[meter_key]的数据集
        /// </summary>
        /// <returns></returns>
        public bool GetMeterAKey(string meterno, out string key, string ClientMacAddress = "")
        {
            key = "";
            try
            {
                string akeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    akeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(akeyStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    // Reads the AKey column using the same rules. In GetMeterCurrentKey its result
                    // fills UsingAuthenticationKey.
                    object obj = mkds.Tables[0].Rows[0]["AKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            mkds.Dispose();
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        public bool GetMeterAKey(DataRow[] dr, string meterno, out string key)
        {
            key = "";
            try
            {
                if (dr != null && dr.Length > 0)
                {
                    object obj = dr[0]["AKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            key = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            if (!string.IsNullOrEmpty(key))
                                return true;
                        }
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
     
        /// <summary>
        /// 获取表2020[meter_key]的数据集
        /// </summary>
        /// <returns></returns>
        public bool GetMeterBKey(string meterno, out string key, string ClientMacAddress = "")
        {
            key = "";
            try
            {
                // Reopens the connection with the same 100 ms pauses before the query, like
                // GetMeterKek_IVY.
                dbAccess.Close();
                System.Threading.Thread.Sleep(100);
                dbAccess.Open();
                System.Threading.Thread.Sleep(100);
                string bkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    bkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(bkeyStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    object obj = mkds.Tables[0].Rows[0]["BKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        // Uses DecryptKey, which applies the same unwrap-then-fallback rule as the
                        // other single-key readers in a single call.
                        key = DecryptKey(obj.ToString());   // 解密密钥
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        public bool GetMeterKeyAll(out DataSet ds)
        {
            ds = null;
            try
            {
                dbAccess.Close();
                System.Threading.Thread.Sleep(100);
                dbAccess.Open();
                System.Threading.Thread.Sleep(100);
                // Loads the whole tb_MeterKey table after the close and reopen sequence. The
                // DataSet is handed to the caller even when the result is false because the table
                // is empty. GetMeterCurrentKey's DataSet overload and GetMeterKeyRow can then
                // search it in memory without further queries.
                ds = dbAccess.GetDataSetBySQL(string.Format("Select * from tb_MeterKey"), "tb_MeterKey");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取表2020[meter_key]的数据集
        /// </summary>
        /// <returns></returns>
        public bool GetMeterHlsGlobalKey(string meterno, out string key, string ClientMacAddress = "")
        {
            key = "";
            try
            {
                // Reopens the connection with 100 ms pauses before the query, like the other
                // readers that reset dbAccess.
                dbAccess.Close();
                System.Threading.Thread.Sleep(100);
                dbAccess.Open();
                System.Threading.Thread.Sleep(100);
                string hlsgKeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    hlsgKeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(hlsgKeyStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    object obj = mkds.Tables[0].Rows[0]["HLSKey_Global"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        // Like GetMeterKek_IVY, this reader decodes only with DecryptStrToStr,
                        // even when Aes256EncryptKey is set. Unlike that reader, it honours the
                        // MAC address filter.
                        key = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥
                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Decodes a stored key as the single-key readers do: RFC 3394 unwrapped with Aes256EncryptKey
        /// when that is set and the unwrap gives a key, else with DecryptStrToStr.
        /// </summary>
        private string DecryptKey(string storedKey)
        {
            // Exceptions from either decoder are not caught here, so the calling method's catch
            // block logs them and returns false.
            string key = string.IsNullOrEmpty(Aes256EncryptKey) ? "" : Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(storedKey, Aes256EncryptKey);
            return !string.IsNullOrEmpty(key) ? key : EncryDecry.DecryptStrToStr(storedKey);
        }
        public bool GetMeterKey(string meterno, out string EKey, out string AKey, out string HLSKey, string ClientMacAddress="")
        {
            EKey = ""; AKey = ""; HLSKey = "";
            try
            {
                dbAccess.Close();
                System.Threading.Thread.Sleep(100);
                dbAccess.Open();
                System.Threading.Thread.Sleep(100);
                string allkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    allkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(allkeyStr, "tb_MeterKey");
                // Returns true whenever a row is found, even if every key column is empty or null.
                // Each out value stays empty when its column is missing, so callers must test each
                // string separately.
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    object obj = mkds.Tables[0].Rows[0]["EKey"];
                    // HLSKey always comes from HLSKey_Unicast, because this overload has no
                    // upgrade-user switch.
                    if (obj is string && obj.ToString().Length > 0)
                        EKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["AKey"];
                    if (obj is string && obj.ToString().Length > 0)
                        AKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["HLSKey_Unicast"];
                    if (obj is string && obj.ToString().Length > 0)
                        HLSKey = DecryptKey(obj.ToString());
                    mkds.Dispose();
                    return true;
                }
                else 
                {
                    // Also reached when the DataSet is null. Calling Dispose on it then throws,
                    // and the catch logs the error and returns false.
                    mkds.Dispose();
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        public bool GetMeterKey(string meterno, out string MasterKey, out string LlsKey, out string EKey, out string AKey, out string HLSKey, out string BKey, out string UpgradeKey, string ClientMacAddress="")
        {
            MasterKey = ""; LlsKey = ""; EKey = ""; AKey = ""; HLSKey = ""; BKey = ""; UpgradeKey = "";
            try
            {
                dbAccess.Close();
                System.Threading.Thread.Sleep(100);
                dbAccess.Open();
                System.Threading.Thread.Sleep(100);
                string allkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    allkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(allkeyStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    // The KEK column is returned as MasterKey.
                    object obj = mkds.Tables[0].Rows[0]["KEK"];
                    if (obj is string && obj.ToString().Length > 0)
                        MasterKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["LLSKey"];
                    if (obj is string && obj.ToString().Length > 0)
                        LlsKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["EKey"];
                    if (obj is string && obj.ToString().Length > 0)
                        EKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["AKey"];
                    if (obj is string && obj.ToString().Length > 0)
                        AKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["HLSKey_Unicast"];
                    if (obj is string && obj.ToString().Length > 0)
                        HLSKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["BKey"];
                    if (obj is string && obj.ToString().Length > 0)
                        BKey = DecryptKey(obj.ToString());
                    obj = mkds.Tables[0].Rows[0]["UpgradeKey"];
                    if (obj is string && obj.ToString().Length > 0)
                        UpgradeKey = DecryptKey(obj.ToString());
                    mkds.Dispose();
                    return true;
                }
                else
                {
                    mkds.Dispose();
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Each of the five lookups runs its own query, so a full call makes five queries. A key
        /// property on secInfo is overwritten only when its lookup succeeds; otherwise it keeps
        /// whatever the caller set. For example, if only EKey is stored, the result is true and
        /// only UsingEncryptionKey changes.
        /// </summary>
        public bool GetMeterCurrentKey(string meterno,string ClientMacAddress,bool upgradeUser, ref Melsazo.DLMS.SecurityInfoParameters secInfo)
        {
            bool anyKeyFound = false;
            bool isEqi = false;
            string keyStr = "";

            isEqi = this.GetMeterLowKey(meterno, out keyStr, ClientMacAddress);
            if (isEqi)
                secInfo.UsingLlsKey = keyStr;
            // The result is the OR of all five lookups, so a single key found is enough for true.
            anyKeyFound = anyKeyFound || isEqi;

            isEqi = this.GetMeterKek(meterno, out keyStr, ClientMacAddress);
            if (isEqi)
                secInfo.UsingMasterKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;

            // upgradeUser picks the column that fills UsingHlsKey: UpgradeKey when it is true,
            // HLSKey_Unicast otherwise.
            if (!upgradeUser)
                isEqi = this.GetMeterHlsUnicastKey(meterno, out keyStr, ClientMacAddress);
            else
                isEqi = this.GetMeterUpgradeKey(meterno, out keyStr, ClientMacAddress);
            if (isEqi)
                secInfo.UsingHlsKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;

            isEqi = this.GetMeterEKey(meterno, out keyStr, ClientMacAddress);
            if (isEqi)
                secInfo.UsingEncryptionKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;

            isEqi = this.GetMeterAKey(meterno, out keyStr, ClientMacAddress);
            if (isEqi)
                secInfo.UsingAuthenticationKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;
            return anyKeyFound;
        }

        /// <summary>
        /// 从MeterKey数据集获取表计信息
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="secInfo"></param>
        /// <returns></returns>
        public bool GetMeterCurrentKey(DataSet ds, string meterno, string ClientMacAddress, bool upgradeUser, ref Melsazo.DLMS.SecurityInfoParameters secInfo)
        {
            // Selects the matching rows once with GetMeterKeyRow and passes them to every reader,
            // so no queries run. A null ds or no match gives null or an empty array. Every reader
            // then returns false, so the result is false and secInfo is left untouched.
            DataRow[] dr = GetMeterKeyRow(ds, meterno, ClientMacAddress);
            bool anyKeyFound = false;
            bool isEqi = false;
            string keyStr = "";

            isEqi = this.GetMeterLowKey(dr, meterno, out keyStr);
            if (isEqi)
                secInfo.UsingLlsKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;

            isEqi = this.GetMeterKek(dr, meterno, out keyStr);
            if (isEqi)
                secInfo.UsingMasterKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;

            // The same upgradeUser switch as the query overload chooses between the UpgradeKey and
            // HLSKey_Unicast columns.
            if (!upgradeUser)
                isEqi = this.GetMeterHlsUnicastKey(dr, meterno, out keyStr);
            else
                isEqi = this.GetMeterUpgradeKey(dr, meterno, out keyStr);
            if (isEqi)
                secInfo.UsingHlsKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;

            isEqi = this.GetMeterEKey(dr, meterno, out keyStr);
            if (isEqi)
                secInfo.UsingEncryptionKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;

            isEqi = this.GetMeterAKey(dr, meterno, out keyStr);
            if (isEqi)
                secInfo.UsingAuthenticationKey = keyStr;
            anyKeyFound = anyKeyFound || isEqi;
            return anyKeyFound;
        }

        /// <summary>
        /// 获取表计低级密钥
        /// </summary>
        /// <param name="meterno"></param>
        /// <param name="meterLowKey"></param>
        /// <returns></returns>
        public bool GetMeterLowKey(string meterno, out string meterLowKey,string ClientMacAddress="")
        {
            meterLowKey = "";
            try
            {
                string lowkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}'", EscapeSql(meterno));
                if (!string.IsNullOrEmpty(ClientMacAddress))
                {
                    lowkeyStr = string.Format("Select * from tb_MeterKey where MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
                }
                DataSet mkds = dbAccess.GetDataSetBySQL(lowkeyStr, "tb_MeterKey");
                if (mkds != null && mkds.Tables[0].Rows.Count > 0)
                {
                    // Reads the LLSKey column using the same rules as the other single-key
                    // readers. In GetMeterCurrentKey its result fills UsingLlsKey.
                    object obj = mkds.Tables[0].Rows[0]["LLSKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            meterLowKey = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            mkds.Dispose();
                            if (!string.IsNullOrEmpty(meterLowKey))
                                return true;
                        }
                        meterLowKey = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥

                        mkds.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        public System.Data.DataRow[] GetMeterKeyRow(System.Data.DataSet ds, string meterno, string ClientMacAddress)
        {
            System.Data.DataRow[] dr = null;
            // Builds a DataTable.Select filter rather than SQL. Doubling quotes with EscapeSql
            // also keeps values inside the filter's string literals.
            string whereStr = string.Format("MeterNo='{0}'", EscapeSql(meterno));
            if (!string.IsNullOrEmpty(ClientMacAddress))
            {
                whereStr = string.Format("MeterNo='{0}' and ClientMacAddress='{1}'", EscapeSql(meterno), EscapeSql(ClientMacAddress));
            }
            // Only Tables[0] is searched. The result is null when ds is null or that table is
            // empty, and an empty array when rows exist but none match.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
                dr = ds.Tables[0].Select(whereStr);
            return dr;
        }

        public bool GetMeterLowKey(System.Data.DataRow[] dr, string meterno, out string meterLowKey)
        {
            meterLowKey = "";
            try
            {
                // A null or empty row array gives false. Only the first row's LLSKey is decoded.
                if (dr != null && dr.Length > 0)
                {
                    object obj = dr[0]["LLSKey"];
                    if (obj is string)
                    {
                        if (obj.ToString().Length == 0)
                            return false;
                        if (!string.IsNullOrEmpty(Aes256EncryptKey))
                        {
                            meterLowKey = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(obj.ToString(), Aes256EncryptKey);
                            if (!string.IsNullOrEmpty(meterLowKey))
                                return true;
                        }
                        meterLowKey = EncryDecry.DecryptStrToStr(obj.ToString());   // 解密密钥
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 将SQLite数据库里的表计密钥写入access
        /// </summary>
        /// <param name="meterNo"></param>
        public static void FromSQLiteWriteMeterKeyToAccess(string meterNo, string macAddress)
        {
            // Looks for the SQLite file in the DB folder under the application base directory, and
            // returns silently when it is missing, so the caller sees no error in that case.
            string dbPath = AppDomain.CurrentDomain.BaseDirectory + "DB\\SmartSet.db";
            if (!File.Exists(dbPath))
                return;
            FromSQLiteWriteMeterKeyToAccess(meterNo, macAddress, dbPath);
        }

        
        /// <summary>
        /// 将SQLite数据库里的表计密钥写入access
        /// </summary>
        /// <param name="meterNo"></param>
        private static void FromSQLiteWriteMeterKeyToAccess(string meterNo, string macAddress, string path)
        {
            try
            {
                string connectionString = "Provider=SQLOLEDB;Data Source=" + path + ";Initial Catalog=Record;User ID=sa;Password=DB_PASSWORD;";
                // The SQLite rows are read into dtSource and that connection is closed before the
                // Access database is opened, so the two connections are never open at the same
                // time.
                DataTable dtSource = new DataTable();
                using (var connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();  //连接数据库
                    string cmdStr = "";
                    if (string.IsNullOrEmpty(macAddress))
                    {
                        cmdStr = string.Format(@"SELECT *FROM [tb_MeterKey] WHERE [MeterNo]='{0}'"
                        , EscapeSql(meterNo));
                    }
                    else
                    {
                        cmdStr = string.Format(@"SELECT *FROM [tb_MeterKey] WHERE [MeterNo]='{0}' AND [ClientMacAddress]='{1}'"
                        , EscapeSql(meterNo), EscapeSql(macAddress));
                    }

                    using (var cmd = new SQLiteDataAdapter(cmdStr, connection))
                    {
                        cmd.Fill(dtSource);
                    }
                }
                // When no SQLite row matches, nothing is written and Access is not opened. When
                // several rows match, only the first is copied.
                if (dtSource.Rows.Count == 0)
                    return;
                DataRow drSource = dtSource.Rows[0];

                using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "DB\\SmartSet.mdb;User ID=admin;Password=;Jet OLEDB:Database Password=DB_PASSWORD;"))
                {
                    // The copy is done as count, delete, then insert. Afterwards Access holds one
                    // row matching the same meter and, when given, MAC address filter, taken from
                    // SQLite. Without a MAC address, the delete removes every row for the meter.
                    conn.Open();
                    //1先检查Access数据库中是否已经存在此表计的密钥，已有则先删除
                    string testExist = "";
                    if (string.IsNullOrEmpty(macAddress))
                    {
                        testExist = string.Format(@"SELECT COUNT(*) FROM [tb_MeterKey] WHERE [MeterNo]='{0}'", EscapeSql(meterNo));
                    }
                    else
                    {
                        testExist = string.Format(@"SELECT COUNT(*) FROM [tb_MeterKey] WHERE [MeterNo]='{0}' AND [ClientMacAddress]='{1}'", EscapeSql(meterNo), EscapeSql(macAddress));
                    }
                    DataTable dtTestExist = new DataTable();
                    using (var cmd = new OleDbDataAdapter(testExist, conn))
                        cmd.Fill(dtTestExist);
                    // COUNT(*) returns one row even when nothing matches, so Rows[0] exists and
                    // holds 0 in that case.
                    int testResult = Convert.ToInt32(dtTestExist.Rows[0].ItemArray[0]);
                    //若已存在，则先删除
                    if (testResult != 0)
                    {
                        string del = "";
                        if (string.IsNullOrEmpty(macAddress))
                        {
                            del = string.Format(@"DELETE FROM [tb_MeterKey] WHERE [MeterNo]='{0}'", EscapeSql(meterNo));
                        }
                        else
                        {
                            del = string.Format(@"DELETE FROM [tb_MeterKey] WHERE [MeterNo]='{0}' AND [ClientMacAddress]='{1}'", EscapeSql(meterNo), EscapeSql(macAddress));
                        }
                        using (var cmd = new OleDbCommand(del, conn))
                            cmd.ExecuteNonQuery();  //删除已经存在的行
                    }

                    // Only MeterNo, HLSKey_Unicast, AKey, EKey, KEK and, when given,
                    // ClientMacAddress are written; other columns of the SQLite row are not
                    // copied. The key values pass through in their stored, still encoded form,
                    // because no decoder is called.
                    using (OleDbCommand cmd = new OleDbCommand())
                    {
                        cmd.Connection = conn;
                        if (string.IsNullOrEmpty(macAddress))
                        {
                            //3然后以插入语句方式追加只Access中
                            cmd.CommandText = "INSERT INTO [tb_MeterKey]([MeterNo],[HLSKey_Unicast],[AKey],[EKey],[KEK]) VALUES(@MeterNo,@HLSKey_Unicast,@AKey,@EKey,@KEK)";
                        }
                        else
                        {
                            cmd.CommandText = "INSERT INTO [tb_MeterKey]([MeterNo],[HLSKey_Unicast],[AKey],[EKey],[KEK],[ClientMacAddress]) VALUES(@MeterNo,@HLSKey_Unicast,@AKey,@EKey,@KEK,@ClientMacAddress)";
                        }
                        // Parameters are added in the same order as the VALUES list. Keep the two
                        // in step when columns change, because OleDb-style commands bind
                        // parameters by position.
                        cmd.Parameters.AddWithValue("@MeterNo", meterNo);
                        cmd.Parameters.AddWithValue("@HLSKey_Unicast", drSource["HLSKey_Unicast"]);
                        cmd.Parameters.AddWithValue("@AKey", drSource["AKey"]);
                        cmd.Parameters.AddWithValue("@EKey", drSource["EKey"]);
                        cmd.Parameters.AddWithValue("@KEK", drSource["KEK"]);
                        // Without a MAC address, the ClientMacAddress column is not written and no
                        // parameter is added for it.
                        if (!string.IsNullOrEmpty(macAddress))
                        {
                            cmd.Parameters.AddWithValue("@ClientMacAddress", macAddress);
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
