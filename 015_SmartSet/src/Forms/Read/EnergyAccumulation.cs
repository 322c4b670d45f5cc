/*
 * Keeps a table of energy register readings and fetches them from a meter over DLMS. The base
 * class holds a list of EnergyUtility entries and a DLMSOperator. ReadEnergy1By1 reads each entry
 * separately and reports it at once through onDelegateValue. ReadEnergyList instead sends two
 * batch reads, one for values and one for scaler-unit pairs, copies the values into the entries by
 * index, then scales them and appends units. ShowEnergyList replays the stored entries through the
 * same callback. EnergyAccumulation is a lazily created single instance that fills the list with
 * twelve rows of OBIS-style codes, with the column count taken from Global.tariffnum.
 */
using System;
using System.Collections.Generic;
using BLL;
using Utils;
using Licence;
using Melsazo.DLMS;
using CommonForm = SmartSet.Common.Forms;
using SmartSet.Forms.DbAcs;
using System.Windows.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Every method matches aList, the batch request lists and the callback by position, so entry i
    /// of aList must stay aligned with entry i of each batch list.
    /// </summary>
    class EneryAccumBase
    {
        protected List<EnergyUtility> aList; //保存能量数据项的列表
        protected DLMSOperator dloper;    //dlms 操作类

        /// <summary>
        /// Called with each updated or replayed entry; when left null, reads still store values but
        /// nothing is reported.
        /// </summary>
        public DelegateRealValue onDelegateValue;
        /// <summary>
        /// Reads entries one at a time with arguments "3" and 2 and stores the raw result text,
        /// unscaled and without a unit, unlike ReadEnergyList. A null result leaves that entry
        /// unchanged and skips the callback. An exception from any read is thrown on, stopping the
        /// loop so later entries keep their old values. dloper must be set before calling.
        /// </summary>
        public void ReadEnergy1By1()
        {
            for (int i = 0; i < aList.Count; i++)
            {
                try
                {
                   SingleRegisterData srd= dloper.GetDLMSService.Read(Common.Common.OBISCode2Hex(aList[i].ReadItem), "3", 2);
                   if (srd != null)
                   {
                       string strAccu = srd.Result;
                       aList[i].Value = strAccu;
                       if (onDelegateValue != null)
                       {
                           onDelegateValue(aList[i]);
                       }
                   }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                
            }
        }

        
        /// <summary>
        /// 读取能量列表
        /// </summary>
        /// <returns>
        ///     返回true 表示读取成功
        ///     返回false 表示读取失败
        /// </returns>
        internal bool ReadEnergyList()
        {
            // Without an operator nothing is read and the entries are left as they were.
            if (dloper != null)
            {
                List<DlmsObjectInstantce> dlmsObjectList = ConvertEnergyUtilityToDlmsObjList(aList);
                List<DlmsObjectInstantce> dlmsScalerUnitList = GetDlmsScalerUnitList(aList);

                // Both batch reads run before either result is checked, so the scaler-unit request
                // is sent even when the value read has already failed. Zero from both counts as
                // success; any other return leaves aList unchanged.
                int ret_energy = dloper.GetDLMSService.ReadValueWithList(dlmsObjectList);
                int ret_scalerUnit = dloper.GetDLMSService.ReadValueWithList(dlmsScalerUnitList);
                if (ret_energy == 0 && ret_scalerUnit == 0)
                {
                    // Values must be copied before scaling: ParseScaleUnit parses each Value as a
                    // number and would otherwise work on whatever text the entry held before.
                    SetDlmsObjValueToEnergyUtilityList(aList, dlmsObjectList);
                    ParseScaleUnit(aList, dlmsScalerUnitList);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void ParseScaleUnit(List<EnergyUtility> aList, List<DlmsObjectInstantce> dlmsScalerUnitList)
        {
            if (aList != null && dlmsScalerUnitList != null)
            {
                for (int i = 0; i < aList.Count; i++)
                {
                    if (aList[i].Value.CompareTo(Const.S_ReadNullValue) != 0 && dlmsScalerUnitList.Count > i && dlmsScalerUnitList[i].Value != null)
                    {
                        Melsazo.DLMS.ScalerUnit su = (Melsazo.DLMS.ScalerUnit)dlmsScalerUnitList[i].Value;

                        aList[i].Value = (Convert.ToDouble(aList[i].Value) * Math.Pow(10, Convert.ToDouble(su.Scaler))).ToString() + " " + DbAcsClass.GetUnit(su.Unit.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Builds the scaler-unit requests in the same order as aList so ParseScaleUnit can match
        /// them by index; the list is empty when aList is null.
        /// </summary>
        private List<DlmsObjectInstantce> GetDlmsScalerUnitList(List<EnergyUtility> aList)
        {
            List<DlmsObjectInstantce> sacleUnitDlmsObjectList = new List<DlmsObjectInstantce>();
            if (aList != null)
            {
                foreach (var item in aList)
                {
                    DlmsObjectInstantce dlmsObj = ConvertEnergyUtilityScalerUnitToDlmsObj(item);
                    sacleUnitDlmsObjectList.Add(dlmsObj);
                }
            }
            return sacleUnitDlmsObjectList;
        }

        /// <summary>
        /// A null entry still yields a placeholder request with class 0 and an empty code, keeping
        /// later requests aligned with aList. Attribute 3 is the one whose result ParseScaleUnit
        /// casts to ScalerUnit.
        /// </summary>
        private DlmsObjectInstantce ConvertEnergyUtilityScalerUnitToDlmsObj(EnergyUtility energyUtility)
        {
            DlmsObjectInstantce dlmsObj = new DlmsObjectInstantce((ushort)0, "", 0);
            if (energyUtility != null)
            {
                //240v2版本的classid已经改成class_id 3
                dlmsObj.ClassId = 3;
                dlmsObj.Obis = Common.Common.OBISCode2Hex(energyUtility.ReadItem);
                dlmsObj.AttributeId = 3;
            }
            return dlmsObj;

        }
        /// <summary>
        /// Copies each batch result into the entry at the same index. Const.S_ReadNullValue is used
        /// where the meter returned nothing, so ParseScaleUnit can skip that entry. Requests beyond
        /// the length of aList are ignored.
        /// </summary>
        private void SetDlmsObjValueToEnergyUtilityList(List<EnergyUtility> aList, List<DlmsObjectInstantce> dlmsObjectList)
        {
            if (aList != null && dlmsObjectList != null)
            {
                for (int i = 0; i < dlmsObjectList.Count; i++)
                {
                    if (aList.Count > i)
                    {
                        if (dlmsObjectList[i].Value != null)
                        {
                            aList[i].Value = dlmsObjectList[i].Value.ToString();
                        }
                        else
                        {
                            aList[i].Value = Const.S_ReadNullValue;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// One request per entry in aList order; null entries still add a placeholder so the
        /// indices match.
        /// </summary>
        private List<DlmsObjectInstantce> ConvertEnergyUtilityToDlmsObjList(List<EnergyUtility> aList)
        {
            List<DlmsObjectInstantce> dlmsObjectList = new List<DlmsObjectInstantce>();
            if (aList != null)
            {
                foreach (var item in aList)
                {
                    DlmsObjectInstantce dlmsObj = ConvertEnergyUtilityToDlmsObj(item);
                    dlmsObjectList.Add(dlmsObj);
                }
            }
            return dlmsObjectList;

        }
        /// <summary>
        /// Same shape as the scaler-unit request but asking for attribute 2, whose result
        /// SetDlmsObjValueToEnergyUtilityList copies back into Value.
        /// </summary>
        private DlmsObjectInstantce ConvertEnergyUtilityToDlmsObj(EnergyUtility energyUtility)
        {
            DlmsObjectInstantce dlmsObj = new DlmsObjectInstantce((ushort)0, "", 0);
            if (energyUtility != null)
            {
                //240v2版本的classid已经改成class_id 3
                dlmsObj.ClassId = 3;
                dlmsObj.Obis = Common.Common.OBISCode2Hex(energyUtility.ReadItem);
                dlmsObj.AttributeId = 2;
            }
            return dlmsObj;
        }

        /// <summary>
        /// 展示当前能量列表 ，界面显示刷新
        /// </summary>
        internal void ShowEnergyList()
        {
            // Replays stored values without contacting the meter; does nothing if no callback is
            // set.
            if (aList != null)
            {
                foreach (var item in aList)
                {
                    if (onDelegateValue != null)
                    {
                        onDelegateValue(item);
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Single shared table; its size is fixed by Global.tariffnum at the moment the instance is
    /// first created.
    /// </summary>
    class EnergyAccumulation : EneryAccumBase
    {
        static EnergyAccumulation instance = null;
        static object obj = new object();
        public CommonForm.DelegateProgress onDelegateProgress;
        /// <summary>
        /// The 9 is replaced by Global.tariffnum in the constructor before InitialTable uses it.
        /// </summary>
        int ColumnNum = 9;// 费率数
        private EnergyAccumulation(DLMSOperator _dloper)
        {
            ColumnNum = Global.tariffnum;

            dloper = _dloper;
            aList = new List<EnergyUtility>();
            InitialTable();
        }

        /// <summary>
        /// Double-checked locking creates the instance once; the _dloper passed on later calls is
        /// ignored and the first operator stays in use.
        /// </summary>
        public static EnergyAccumulation GetInstance(DLMSOperator _dloper)
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new EnergyAccumulation(_dloper);
                    }
                }
            }
            return instance;
        }
        /// <summary> 
        /// 能量表初始化
        /// </summary>
        private void InitialTable()
        {

            // Builds 12 × ColumnNum entries row by row, so row r, column c sits at aList index r ×
            // ColumnNum + (c − 1), the order that both batch reads and callbacks follow. With
            // ColumnNum 5, row 2 column 3 gets "1.0.2.8.2.255" at index 12. Rows 1 to 10 put the
            // row number in the third code group; row 0 uses 15 there, and row 11 uses 15 with 9
            // in the fourth group.
            for (int rowCount = 0; rowCount < 12; rowCount++)
            {
                switch (rowCount)
                {
                    case 0:
                        {
                            // ColumnIndex starts at 1 while the code's fifth group starts at 0, so
                            // column 1 holds code group 0.
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.15.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 1:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.1.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 2:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.2.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 3:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.3.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 4:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.4.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 5:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.5.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 6:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.6.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 7:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.7.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 8:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.8.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 9:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.9.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    case 10:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ReadItem = "1.0.10.8." + j.ToString() + ".255";
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ColumnIndex = j + 1;

                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    // Same layout as the other rows with a different code pattern; the fields are
                    // assigned in another order with the same effect.
                    case 11:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                EnergyUtility energyUtility = new EnergyUtility();
                                energyUtility.ColumnIndex = j + 1;
                                energyUtility.Value = "";
                                energyUtility.RowIndex = rowCount;
                                energyUtility.ReadItem = "1.0.15.9." + j.ToString() + ".255";
                                aList.Add(energyUtility);
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
        }

    }
}
