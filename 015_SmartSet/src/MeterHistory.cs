/*
 * Gives the program one shared entry point for meter reading history and for saved XML file paths.
 * Each add, delete and query is passed to the DBInterface supplied on the first GetInstance call.
 * That object stays fixed for the life of the process. Every method checks it for null first and
 * returns false or null instead of calling the database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SmartSet
{
    /// <summary>
    /// 服务端业务
    /// </summary>
    public class MeterHistory
    {
        /// <summary>
        /// Created lazily by GetInstance and never replaced afterwards.
        /// </summary>
        private static MeterHistory instance = null;
        /// <summary>
        /// Used only by GetInstance, so two threads making the first call cannot build two
        /// instances.
        /// </summary>
        private static readonly object obj = new object();

        private DBInterface DBAccess = null;

        /// <summary>
        /// Uses double-checked locking. The outer null test skips the lock once an instance exists,
        /// and the inner test stops a thread that waited on the lock from building a second one.
        /// Only the first call's dbaccess is kept and later arguments are ignored, so passing null
        /// first leaves every method returning false or null for good.
        /// </summary>
        public static MeterHistory GetInstance(DBInterface dbaccess)
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new MeterHistory(dbaccess);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private MeterHistory(DBInterface dbaccess)
        {
            DBAccess = dbaccess;
        }

        /// <summary>
        /// 追加记录
        /// </summary>
        /// <param name="meterData"></param>
        public bool Add(PublicClass.MeterData meterData)
        {
            if (DBAccess != null)
                return DBAccess.AddMeterHistory(meterData);
            return false;
        }


        /// <summary>
        /// 删除历史条目
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>删除结果</returns>
        public bool Delete(int ID)
        {
            if (DBAccess != null)
                return DBAccess.DeleteHistroy(ID);
            return false;
        }

        public bool DeleteXmlPath(int ID)
        {
            if (DBAccess != null)
                return DBAccess.DeleteXmlPath(ID);
            return false;
        }
        /// <summary>
        /// 通用查询功能
        /// </summary>
        /// <param name="meterno"></param>
        /// <param name="fromTime"></param>
        /// <param name="toTime"></param>
        /// <param name="isQueryTime">是否设查询时间</param>
        /// <param name="islike">是否模糊查询</param>
        /// <returns></returns>
        public List<MeterInf> Query(string meterno, DateTime fromTime, DateTime toTime, bool isQueryTime, bool islike)
        {
            // A null result here means there is no database object, so callers must test for null
            // separately from an empty result list.
            if (DBAccess != null)
                return DBAccess.QueryMeterHistroy(meterno, fromTime, toTime, isQueryTime, islike);
            return null;
        }
        public List<MeterInf> QueryXmlPath(string meterno, DateTime fromTime, DateTime toTime, bool isQueryTime, bool islike)
        {
            if (DBAccess != null)
                return DBAccess.QueryxmlPath(meterno, fromTime, toTime, isQueryTime, islike);
            return null;
        }

        public List<MeterInf> QueryLatestOne(string meterNo)
        {
          if(DBAccess != null)
             return  DBAccess.QueryLatestOne(meterNo);
            return null;
        }
        /// <summary>
        /// 把用户读取的XML数据文件 存储到库中
        /// </summary>
        /// <param name="meterData"></param>
        /// <returns></returns>
        public bool SaveXmlPath(PublicClass.MeterData meterData)
        {
            if (DBAccess != null)
                return DBAccess.SaveXmlPath(meterData);
            return false;
        }
    }
}
