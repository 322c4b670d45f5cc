/*
 * Holds DataItem lists for two twelve-entry tariff tables on a meter, and reads them through a
 * DLMS operator. Each table has six DateTime times and six Unsigned rates. Two further single
 * items hold a scheduled activation time and a commit package. The meter constructor fills both
 * lists, and each list-read method refills the lists when its own list exists but is empty. Every
 * read asks each DataItem to read itself and counts a Result of "--" or Const.S_ReadNullValue as a
 * failure, so the returned bool says whether every item got a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SmartSet.Forms.Read;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms;//为了使用该命名空间下的一些公共方法，这个必需要引入的

namespace SmartSet.Forms.Tallenor.ClassLib
{
    public class TallenorTariffClass:BaseClass
    {
         private MeterClass meterClass;
        /// <summary>
        /// Left null by the parameterless constructor; until FillDataItems runs, ReadCurrentTariff
        /// returns false without reading anything.
        /// </summary>
        private List<DataItem> currentTariffList;
        public List<DataItem> CurrentTariffList
        {
            get { return currentTariffList; }
            set { currentTariffList = value; }
        }

        /// <summary>
        /// Unlike currentTariffList, this starts as an empty list, so the first ReadScheduleTariff
        /// after the parameterless constructor calls FillDataItems.
        /// </summary>
        private List<DataItem> scheduleTariffList = new List<DataItem>();
        public List<DataItem> ScheduleTariffList
        {
            get { return scheduleTariffList; }
            set { scheduleTariffList = value; }
        }
        public DataItem tariffActivateTime = new DataItem("Scheduled Tariff Activation Date&Time", "1.65.94.65.24.255", 1, 2, RegisterType.DateTime, "--");
        public DataItem commitScheduledPackage = new DataItem("Commit Scheduled Package", "1.65.94.65.25.255", 1, 2, RegisterType.OctetString, "--");

        #region 构造函数
        public TallenorTariffClass()
        {

        }
        public TallenorTariffClass(MeterClass meter)
        {
            this.meterClass = meter;
            FillDataItems();
        }
        #endregion

        #region 赋初始化值
        /// <summary>
        /// 初始化array对象中数据
        /// </summary>
        private void FillCurrentTariffList()
        {
            // Appends to scheduleTariffList the twelve items whose codes use 0.100 for the times
            // and 0.101 for the rates, creating the list first if it is null. Each call appends
            // another twelve, even when the list is already filled.
            if (scheduleTariffList == null)
            {
                scheduleTariffList = new List<DataItem>();
            }
            scheduleTariffList.Add(new DataItem("Time1", "1.65.0.100.1.255", 1, 2, RegisterType.DateTime, "--"));
            scheduleTariffList.Add(new DataItem("Time2", "1.65.0.100.2.255", 1, 2, RegisterType.DateTime, "--"));
            scheduleTariffList.Add(new DataItem("Time3", "1.65.0.100.3.255", 1, 2, RegisterType.DateTime, "--"));
            scheduleTariffList.Add(new DataItem("Time4", "1.65.0.100.4.255", 1, 2, RegisterType.DateTime, "--"));
            scheduleTariffList.Add(new DataItem("Time5", "1.65.0.100.5.255", 1, 2, RegisterType.DateTime, "--"));
            scheduleTariffList.Add(new DataItem("Time6", "1.65.0.100.6.255", 1, 2, RegisterType.DateTime, "--"));
            scheduleTariffList.Add(new DataItem("Rate1", "1.65.0.101.1.255", 3, 2, RegisterType.Unsigned, "--"));
            scheduleTariffList.Add(new DataItem("Rate2", "1.65.0.101.2.255", 3, 2, RegisterType.Unsigned, "--"));
            scheduleTariffList.Add(new DataItem("Rate3", "1.65.0.101.3.255", 3, 2, RegisterType.Unsigned, "--"));
            scheduleTariffList.Add(new DataItem("Rate4", "1.65.0.101.4.255", 3, 2, RegisterType.Unsigned, "--"));
            scheduleTariffList.Add(new DataItem("Rate5", "1.65.0.101.5.255", 3, 2, RegisterType.Unsigned, "--"));
            scheduleTariffList.Add(new DataItem("Rate6", "1.65.0.101.6.255", 3, 2, RegisterType.Unsigned, "--"));
        }
        /// <summary>
        /// Appends to currentTariffList the twelve items whose codes use 0.102 for the times and
        /// 0.103 for the rates, creating the list first if it is null.
        /// </summary>
        private void FillScheduleTariffList()
        {
            if (currentTariffList == null)
            {
                currentTariffList = new List<DataItem>();
            }
            currentTariffList.Add(new DataItem("Time1", "1.65.0.102.1.255", 1, 2, RegisterType.DateTime, "--"));
            currentTariffList.Add(new DataItem("Time2", "1.65.0.102.2.255", 1, 2, RegisterType.DateTime, "--"));
            currentTariffList.Add(new DataItem("Time3", "1.65.0.102.3.255", 1, 2, RegisterType.DateTime, "--"));
            currentTariffList.Add(new DataItem("Time4", "1.65.0.102.4.255", 1, 2, RegisterType.DateTime, "--"));
            currentTariffList.Add(new DataItem("Time5", "1.65.0.102.5.255", 1, 2, RegisterType.DateTime, "--"));
            currentTariffList.Add(new DataItem("Time6", "1.65.0.102.6.255", 1, 2, RegisterType.DateTime, "--"));
            currentTariffList.Add(new DataItem("Rate1", "1.65.0.103.1.255", 3, 2, RegisterType.Unsigned, "--"));
            currentTariffList.Add(new DataItem("Rate2", "1.65.0.103.2.255", 3, 2, RegisterType.Unsigned, "--"));
            currentTariffList.Add(new DataItem("Rate3", "1.65.0.103.3.255", 3, 2, RegisterType.Unsigned, "--"));
            currentTariffList.Add(new DataItem("Rate4", "1.65.0.103.4.255", 3, 2, RegisterType.Unsigned, "--"));
            currentTariffList.Add(new DataItem("Rate5", "1.65.0.103.5.255", 3, 2, RegisterType.Unsigned, "--"));
            currentTariffList.Add(new DataItem("Rate6", "1.65.0.103.6.255", 3, 2, RegisterType.Unsigned, "--"));
        }

        /// <summary>
        /// Fills both lists in one pass. It is called from the meter constructor and from each
        /// list-read method when that method's list is present but empty.
        /// </summary>
        private void FillDataItems()
        {
            FillCurrentTariffList();
            FillScheduleTariffList();
        }
        #endregion

        #region 对象派生必需实现的方法
        /// <summary>
        /// Import, export and comparison from BaseClass are not implemented for this class and
        /// throw when called.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region 操作方法

        internal bool ReadCurrentTariff(DLMSOperator dlmsOper)
        {
            // Refills only when the list exists and is empty; a null list stays null and the
            // method returns false below. FillDataItems appends to both lists, not just this one.
            if (currentTariffList != null && currentTariffList.Count <= 0)
            {
                FillDataItems();
            }
            if (dlmsOper != null && currentTariffList != null)
            {
                Boolean flag = true;
                // Every item is read even after one fails, so all results are refreshed. The flag
                // only records whether any item came back as "--" or the null-value text.
                foreach (DataItem item1 in currentTariffList)
                {
                    item1.Read(dlmsOper, true);
                    if (item1.Result.CompareTo("--") == 0 || item1.Result.CompareTo(Const.S_ReadNullValue) == 0)
                    {
                        flag = false;
                    }
                }

                return flag;
            }
            return false;
        }

        internal bool ReadScheduleTariff(DLMSOperator dlmsOper)
        {
            if (scheduleTariffList != null && scheduleTariffList.Count <= 0)
            {
                FillDataItems();
            }

            if (dlmsOper != null && scheduleTariffList != null)
            {
                Boolean flag = true;
                foreach (DataItem item1 in scheduleTariffList)
                {
                    item1.Read(dlmsOper, true);
                    if (item1.Result.CompareTo("--") == 0 || item1.Result.CompareTo(Const.S_ReadNullValue) == 0)
                    {
                        flag = false;
                    }
                }

                return flag;
            }
            return false;
        }

        internal bool ReadOther(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The && short-circuits, so the commit package is read only if the activation time
                // read succeeded.
                return ReadTariffActivateTime(dlmsOper) && ReadCommitSchedulePage(dlmsOper);
            }
            return false;
        }
        /// <summary>
        ///  读取 Commit Scheduled Package
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public Boolean ReadCommitSchedulePage(DLMSOperator dlmsOper)
        {
            commitScheduledPackage.Read(dlmsOper, true);

            // Success means the Result left by the read is neither "--" nor Const.S_ReadNullValue.
            if (commitScheduledPackage.Result.CompareTo("--") != 0 &&
                    commitScheduledPackage.Result.CompareTo(Const.S_ReadNullValue) != 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 读取 Scheduled Tariff Activation Date&amp;Time
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public Boolean ReadTariffActivateTime(DLMSOperator dlmsOper)
        {
            // Same success test as ReadCommitSchedulePage, applied to the activation date-and-time
            // item.
            tariffActivateTime.Read(dlmsOper, true);

            if (tariffActivateTime.Result.CompareTo("--") != 0 &&
                    tariffActivateTime.Result.CompareTo(Const.S_ReadNullValue) != 0)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
