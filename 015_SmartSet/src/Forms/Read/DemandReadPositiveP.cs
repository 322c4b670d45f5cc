/*
 * Builds a fixed table of DLMS register reads for thirteen demand quantities across ColumnNum
 * columns. It then reads them from the meter either one at a time (ReadDemandValues) or in two
 * batched list reads (ReadDemandList), and ShowDemandList pushes entries to the
 * onDelegateDemandValue callback. The constructor must set ColumnNum before IniDemandItems fills
 * aLists, because every later method walks that list. The batched path matches results purely by
 * position across four lists: aLists, the requests built from it, the attribute-2-only scaler
 * slots and their attribute-3 requests. After a successful batch, values are scaled by 10^scaler
 * with a unit name appended, and attribute-5 results are formatted as date-time text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;

using SmartSet.Common;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// 正向有功组合有功总电能
    /// </summary>
    public class DemandReadPositiveP : DemandAccmulation
    {
        /// <summary>
        /// The default of 9 is always replaced in the constructor by Global.DemandTariffNum before
        /// any entry is built; it sets how many OBIS codes per quantity are requested, with E
        /// fields 0 to ColumnNum - 1.
        /// </summary>
        protected readonly int ColumnNum = 9;
        /// <summary>
        /// Holds every request in build order: for each quantity group, for each column j, the
        /// attribute-2 entry immediately followed by the attribute-5 entry with the same OBIS code.
        /// The batch read maps results back by this position, so reordering or inserting entries
        /// would give entries the wrong values.
        /// </summary>
        protected List<DemandEntity> aLists = new List<DemandEntity>();

        /// <summary>
        /// Field initializers, including the empty aLists, run before the base constructor; the
        /// body then fixes ColumnNum and only afterwards fills aLists. Calling IniDemandItems a
        /// second time would append a second full copy of every entry.
        /// </summary>
        public DemandReadPositiveP(BLL.DLMSOperator dlms) : base(dlms)
        {
            ColumnNum = Global.DemandTariffNum;
            IniDemandItems();
        }

        /// <summary>
        /// Appends 2 × 13 × ColumnNum entries. Each loop index i maps to one OBIS C value (1 to 10,
        /// then 15, 128, 129) and produces two grid rows: row 2i with attribute 2 and row 2i+1 with
        /// attribute 5, in columns 1 to ColumnNum. Example: i = 3, j = 2 gives ReadItem
        /// 1.0.4.6.2.255 at rows 6 and 7, column 3; with ColumnNum = 9 the list ends with 234
        /// entries.
        /// </summary>
        public override void IniDemandItems()
        {
            // The bound 13 has to match the cases 0 to 12; each case adds one OBIS group and two
            // rows, so a new group needs both a new case and a larger bound.
            for (int i = 0; i < 13; i++)
            {
                switch (i)
                {
                    case 0: //1.0.1.6.X.255  正向有功
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            // Each column yields a pair sharing ReadItem and ColumnIndex; this
                            // first one targets attribute 2 of class 4, which the batch path
                            // stores as plain text and later scales. Value starts empty until a
                            // read fills it.
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            // The zero-based column counter j becomes the OBIS E field, so grid
                            // column 1 reads E = 0 and column ColumnNum reads E = ColumnNum - 1.
                            demandValue.ReadItem = "1.0.1.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);

                            // Second entry of the pair, same OBIS code but attribute 5;
                            // SetDlmsObjValueToDemandEntityList treats attribute-5 results as
                            // CustomDateTime, and GetDemandScalerFromEntityList leaves it out of
                            // scaling.
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.1.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    case 1: //"1.0.2.6.X.255 反向有功 "
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.2.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);

                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.2.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    case 2: //1.0.3.6.X.255  组合无功(1) 
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.3.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.3.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    case 3: //1.0.4.6.X.255  组合无功(2)
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.4.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.4.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    case 4: //1.0.5.6.X.255  第(1)象限无功
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.5.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.5.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    case 5: //1.0.6.6.X.255  第(2)象限无功
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.6.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.6.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    case 6: //1.0.7.6.X.255 第(3)象限无功
                        for (int j = 0; j < ColumnNum; j++ )
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.7.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.7.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }break;
                    case 7: //1.0.8.6.X.255 第(4)象限无功
                        for (int j = 0; j < ColumnNum; j++ )
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.8.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.8.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }break;
                    case 8: //1.0.9.6.X.255 视在功率
                        for (int j = 0; j < ColumnNum; j++ )
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.9.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.9.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }break;
                    case 9: //1.0.10.6.X.255 视在功率(km·var·h)
                        for (int j = 0; j < ColumnNum; j++ )
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.10.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.10.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    // Rows are numbered by i, not by the OBIS C field, and from here on the two
                    // differ: i = 10 reads C = 15 into rows 20 and 21.
                    case 10: //1.0.15.6.X.255 正向视在功率
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.15.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.15.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }break;
                    case 11: //1.0.128.6.X.255 2、3象限
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.128.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.128.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }break;
                    case 12: //1.0.129.6.X.255 1、4象限
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2;
                            demandValue.AttributeID = 2;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.129.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                            demandValue = new DemandEntity();
                            demandValue.ColumnIndex = j + 1;
                            demandValue.Value = "";
                            demandValue.RowIndex = i * 2 + 1;
                            demandValue.AttributeID = 5;
                            demandValue.ClassID = 4;
                            demandValue.ReadItem = "1.0.129.6." + j.ToString() + ".255";
                            aLists.Add(demandValue);
                        }
                        break;
                    default: break;
                }
            }

        }

        /// <summary>
        /// Reads every entry with its own request in list order, writing each returned Result into
        /// Value and raising onDelegateDemandValue right after it. A null result leaves the entry's
        /// Value unchanged and raises no callback. Nothing happens when dlmsoper is null. No scaler
        /// is applied on this path, so values are the raw Result text.
        /// </summary>
        public override void ReadDemandValues()
        {
            if (dlmsoper != null)
            {
                // The count is taken once; the loop does not add to or remove from aLists.
                int iCount = aLists.Count;
                for (int i = 0; i < iCount; i++)
                {
                    try
                    {
                        // ReadItem is converted to its hex OBIS form and ClassID is passed as
                        // text, while AttributeID goes through as a number.
                        Utils.SingleRegisterData result = dlmsoper.GetDLMSService.Read(Common.Common.OBISCode2Hex(aLists[i].ReadItem), aLists[i].ClassID.ToString(), aLists[i].AttributeID);
                        if (result != null)
                        {
                            string val = result.Result;
                            aLists[i].Value = val;
                            // The callback is optional; the entry is updated even when no handler
                            // is attached.
                            if (onDelegateDemandValue != null)
                            {
                                onDelegateDemandValue(aLists[i]);
                            }
                        }
                    }
                    catch (Melsazo.DLMS.HDLCException ex)
                    {
                        // An HDLC link error is logged and rethrown, which ends the loop so the
                        // remaining entries are not tried.
                        Utils.LoggingService.Error(ex.Message);
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is only logged, and the loop moves on to the next
                        // entry with this one's Value left unchanged.
                        Utils.LoggingService.Error(ex.Message);
                    }
                }
            }
        }//end method

        /// <summary>
        /// Reads the whole table in two batched list requests and returns true only when both
        /// return 0. Otherwise, or when dlmsoper is null, it returns false and no entry's Value is
        /// changed. Unlike ReadDemandValues it raises no callback; ShowDemandList pushes the
        /// results separately.
        /// </summary>
        public override bool ReadDemandList()
        {
            if (dlmsoper != null)
            {
                // One request per entry in aLists order, so result i belongs to aLists[i].
                List<DlmsObjectInstantce> dlmsObjList = ConvertDemandEntityToDlmsObjList(aLists);
                // One scaler slot per attribute-2 entry, so this list is half the length of
                // aLists.
                List<DemandEntityScalerUnit> demandScalerList = GetDemandScalerFromEntityList(aLists);
                // Attribute-3 requests for the same OBIS codes, index-aligned with
                // demandScalerList.
                List<DlmsObjectInstantce> dlmsScalerUnitList = GetDlmsScalerUnitList(demandScalerList);
                // Both batches are sent before either result code is checked, so the scaler read
                // still goes out when the value read fails.
                int res1 = dlmsoper.GetDLMSService.ReadValueWithList(dlmsObjList);
                int res2 = dlmsoper.GetDLMSService.ReadValueWithList(dlmsScalerUnitList);
                // Values are copied before scaling because ParseScaleUnit multiplies the text
                // already written into each entity and skips entries the copy step marked
                // S_ReadNullValue.
                if (res1 == 0 && res2 == 0)
                {
                    // 设置值list
                    SetDlmsObjValueToDemandEntityList(aLists, dlmsObjList);
                    // 设置值
                    SetDlmsScalerValueToDemandScalerList(demandScalerList, dlmsScalerUnitList);
                    // 解析数据
                    ParseScaleUnit(demandScalerList);
                    return true;
                }
            }
            return false;
        }

        protected virtual void ParseScaleUnit(List<DemandEntityScalerUnit> demandScalerList)
        {
            if (demandScalerList != null)
            {
                foreach (DemandEntityScalerUnit demandScaler in demandScalerList)
                {
                    if ((demandScaler.Value != null) && (demandScaler.demandEntity != null) && (demandScaler.demandEntity.Value != Const.S_ReadNullValue))
                    {
                        ScalerUnit scalerUnitValue = (ScalerUnit)demandScaler.Value;
                        demandScaler.demandEntity.Value = Convert.ToDouble(demandScaler.demandEntity.Value) * Math.Pow(10, Convert.ToDouble(scalerUnitValue.Scaler)) + " " + DbAcsClass.GetUnit(scalerUnitValue.Unit.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Copies scaler-unit results into the scaler slots by index. A null result leaves that
        /// slot's Value untouched, which makes ParseScaleUnit skip it, and results past the end of
        /// demandScalerList are ignored.
        /// </summary>
        private void SetDlmsScalerValueToDemandScalerList(List<DemandEntityScalerUnit> demandScalerList, List<DlmsObjectInstantce> dlmsScalerUnitList)
        {
            if ((demandScalerList != null) && (dlmsScalerUnitList != null))
            {
                for (int i = 0; i < dlmsScalerUnitList.Count; i++)
                {
                    if ((demandScalerList.Count > i) && (dlmsScalerUnitList[i].Value != null))
                    {
                        demandScalerList[i].Value = dlmsScalerUnitList[i].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Copies batch results into the aLists parameter by index; it shadows the field of the
        /// same name. Attribute-5 results become year-month-day hour:minute:seconds text with no
        /// zero padding, then pass through Global.ParseDateII. Other results use ToString, and a
        /// null result becomes S_ReadNullValue so ParseScaleUnit skips it.
        /// </summary>
        private void SetDlmsObjValueToDemandEntityList(List<DemandEntity> aLists, List<DlmsObjectInstantce> dlmsObjectList)
        {
            if ((aLists != null) && (dlmsObjectList != null))
            {
                for (int i = 0; i < dlmsObjectList.Count; i++)
                {
                    if (aLists.Count > i)
                    {
                        if (dlmsObjectList[i].Value != null)
                        {
                            // The attribute id comes from the request object, which was built from
                            // the same entity, so it always agrees with aLists[i].AttributeID.
                            if (dlmsObjectList[i].AttributeId == 5)
                            {
                                // The cast expects every non-null attribute-5 result to be a
                                // CustomDateTime; any other type throws InvalidCastException out
                                // through ReadDemandList.
                                CustomDateTime customdatetime = (CustomDateTime)dlmsObjectList[i].Value;
                                aLists[i].Value = customdatetime.Year + "-" + customdatetime.Month + "-" + customdatetime.Dayofmonth + " " + customdatetime.Hour + ":" + customdatetime.Minute + ":" + customdatetime.Seconds;
                                aLists[i].Value = Global.ParseDateII(aLists[i].Value);
                            }
                            else
                            {
                                aLists[i].Value = dlmsObjectList[i].Value.ToString();
                            }
                        }
                        else
                        {
                            aLists[i].Value = Const.S_ReadNullValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one attribute-3 request per scaler slot, keeping the same order and count so
        /// results align by index.
        /// </summary>
        private List<DlmsObjectInstantce> GetDlmsScalerUnitList(List<DemandEntityScalerUnit> demandScalerList)
        {
            List<DlmsObjectInstantce> ret = new List<DlmsObjectInstantce>();
            if (demandScalerList != null)
            {
                foreach (DemandEntityScalerUnit demandentity in demandScalerList)
                {
                    DlmsObjectInstantce dlmsobj = ConvertDemandUtilityScalerUnitToDlmsObj(demandentity);
                    ret.Add(dlmsobj);
                }
            }
            return ret;
        }

        /// <summary>
        /// A null slot or entity still yields an object built from (0, "", 0) instead of being
        /// dropped, so the positional match with demandScalerList holds.
        /// </summary>
        private DlmsObjectInstantce ConvertDemandUtilityScalerUnitToDlmsObj(DemandEntityScalerUnit demandentityscalerunit)
        {
            DlmsObjectInstantce ret = new DlmsObjectInstantce(0, "", 0);
            if ((demandentityscalerunit != null) && (demandentityscalerunit.demandEntity != null))
            {
                ret.ClassId = (ushort)demandentityscalerunit.demandEntity.ClassID;
                ret.Obis = Common.Common.OBISCode2Hex(demandentityscalerunit.demandEntity.ReadItem);
                // Attribute 3 is requested instead of the entity's own attribute 2; ParseScaleUnit
                // casts its result to ScalerUnit.
                ret.AttributeId = 3;
            }
            return ret;
        }

        /// <summary>
        /// Only attribute-2 entries get a scaler slot; attribute-5 entries hold time stamps and are
        /// never scaled. Each slot wraps its entity, and ParseScaleUnit writes the scaled text
        /// through it.
        /// </summary>
        private List<DemandEntityScalerUnit> GetDemandScalerFromEntityList(List<DemandEntity> aLists)
        {
            // 满足属性Id = 2
            List<DemandEntityScalerUnit> ret = new List<DemandEntityScalerUnit>();
            if (aLists != null)
            {
                foreach (DemandEntity demandentity in aLists)
                {
                    if (demandentity.AttributeID == 2)
                    {
                        DemandEntityScalerUnit demandEntityScaler = new DemandEntityScalerUnit(demandentity);
                        ret.Add(demandEntityScaler);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// One request per entry, in order, with the same placeholder handling as the scaler list,
        /// so result i matches aLists[i].
        /// </summary>
        private List<DlmsObjectInstantce> ConvertDemandEntityToDlmsObjList(List<DemandEntity> aLists)
        {
            List<DlmsObjectInstantce> ret = new List<DlmsObjectInstantce>();
            if (aLists != null)
            {
                foreach (DemandEntity demandentity in aLists)
                {
                    DlmsObjectInstantce dlmsobj = ConvertDemandUtilityToDlmsObj(demandentity);
                    ret.Add(dlmsobj);
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies the class, the hex OBIS code and the attribute id; the attribute is narrowed to
        /// byte, which holds the values 2 and 5 used in this table.
        /// </summary>
        private DlmsObjectInstantce ConvertDemandUtilityToDlmsObj(DemandEntity demandentity)
        {
            DlmsObjectInstantce ret = new DlmsObjectInstantce(0, "", 0);
            if (demandentity != null)
            {
                ret.ClassId = (ushort)demandentity.ClassID;
                ret.Obis = Common.Common.OBISCode2Hex(demandentity.ReadItem);
                ret.AttributeId = (byte)demandentity.AttributeID;
            }
            return ret;
        }


        /// <summary>
        /// Raises onDelegateDemandValue for every entry in list order, including entries that still
        /// hold the initial empty Value, so every cell receives whatever is current. Nothing is
        /// raised when no handler is attached.
        /// </summary>
        public override void ShowDemandList()
        {
            if (aLists != null)
            {
                foreach (DemandEntity demand in aLists)
                {
                    if (onDelegateDemandValue != null)
                    {
                        onDelegateDemandValue(demand);
                    }
                }
            }
        }
    }
}
