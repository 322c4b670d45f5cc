/*
 * Holds a fixed catalogue of energy registers for a meter and groups them into ten lists that a
 * single read pass walks in order. Each register is a DataItem with a display name and a dotted
 * code. The constructor that takes a meter fills nine of those lists through the Fill methods. The
 * tenth, ActiveEnergyList, starts and stays empty unless a caller assigns one through its
 * property. A read pass hands the same DLMSOperator to every item of every non-null list, group
 * after group, and reports failure only when some item's Read throws.
 */
using System;
using System.Collections.Generic;
using SmartSet.Forms.Read;
using SmartSet.Forms;
using Melsazo.DLMS;
using SmartSet;
namespace SmartSet.Forms.Tallenor.ClassLib
{
    /// <summary>
    /// Every register and list is an instance field initializer, so each instance owns its own
    /// DataItem objects and two instances never share a register object; a list and the field it
    /// was filled from refer to the same object.
    /// </summary>
    public class TallenorElectricEnergyClass
    {
        /// <summary>
        /// Stays null under the parameterless constructor, and also when the given MeterClass is
        /// not a TallenorMeterClass.
        /// </summary>
        TallenorMeterClass meter;
        /// <summary>
        /// Unlike the other nine lists this one has no initializer, so it is null until CreateList
        /// or FillCumulativeEnergyList runs; each constructor runs one of them, so it is non-null
        /// once construction finishes.
        /// </summary>
        List<DataItem> cumulativeEnergyList;
        /// <summary>
        /// The setters on these list properties replace the whole list, so a caller can swap in its
        /// own items or assign null; a null list is skipped by the read pass rather than failing
        /// it.
        /// </summary>
        public List<DataItem> CumulativeEnergyList
        {
            get { return cumulativeEnergyList; }
            set { cumulativeEnergyList = value; }
        }
        /// <summary>
        /// The only group that carries the date-time register, placed first so the clock is read
        /// before this group's rates and total.
        /// </summary>
        public List<DataItem> ImportActiveEnergyList
        {
            get { return importActiveEnergyList; }
            set { importActiveEnergyList = value; }
        }
        /// <summary>
        /// No Fill method targets this list: after either constructor it is an empty list, which
        /// ReadList answers with false, and it holds items only if a caller assigns them.
        /// </summary>
        public List<DataItem> ActiveEnergyList
        {
            get { return activeEnergyList; }
            set { activeEnergyList = value; }
        }
        public List<DataItem> ExportActiveEnergyList
        {
            get { return exportActiveEnergyList; }
            set { exportActiveEnergyList = value; }
        }
        public List<DataItem> ImportReactiveEnergyList
        {
            get { return importReactiveEnergyList; }
            set { importReactiveEnergyList = value; }
        }
        public List<DataItem> ExportReactiveEnergyList
        {
            get { return exportReactiveEnergyList; }
            set { exportReactiveEnergyList = value; }
        }
        /// <summary>
        /// The Q1 to Q4 groups have the same shape as the import and export groups, with six rate
        /// registers followed by the total.
        /// </summary>
        public List<DataItem> ReactiveEnergyQ1List
        {
            get { return reactiveEnergyQ1List; }
            set { reactiveEnergyQ1List = value; }
        }
        public List<DataItem> ReactiveEnergyQ2List
        {
            get { return reactiveEnergyQ2List; }
            set { reactiveEnergyQ2List = value; }
        }
        public List<DataItem> ReactiveEnergyQ3List
        {
            get { return reactiveEnergyQ3List; }
            set { reactiveEnergyQ3List = value; }
        }
        public List<DataItem> ReactiveEnergyQ4List
        {
            get { return reactiveEnergyQ4List; }
            set { reactiveEnergyQ4List = value; }
        }
        /// <summary>
        /// These initializers run before any constructor body; CreateList then replaces them, or
        /// the Fill methods clear and refill them, so their lasting effect is only that
        /// activeEnergyList is an empty list under the meter constructor.
        /// </summary>
        List<DataItem> importActiveEnergyList = new List<DataItem>();
        List<DataItem> exportActiveEnergyList = new List<DataItem>();
        List<DataItem> activeEnergyList = new List<DataItem>();
        List<DataItem> importReactiveEnergyList = new List<DataItem>();
        List<DataItem> exportReactiveEnergyList = new List<DataItem>();
        List<DataItem> reactiveEnergyQ1List = new List<DataItem>();
        List<DataItem> reactiveEnergyQ2List = new List<DataItem>();
        List<DataItem> reactiveEnergyQ4List = new List<DataItem>();
        List<DataItem> reactiveEnergyQ3List = new List<DataItem>();

        /// <summary>
        /// The only register typed as DateTime; all the others below are Integer, and it is placed
        /// only in importActiveEnergyList, so it is read only when that list is read.
        /// </summary>
        DataItem dateTime = new DataItem("Date time", "0.0.1.0.0.255", 8, 2, RegisterType.DateTime, "--");
        /// <summary>
        /// Each group uses one dotted code per rate: the fifth field is 1 to 6 for Rate1 to Rate6
        /// and 0 for the unsuffixed total, for example 1.0.15.8.3.255 is Rate3 and 1.0.15.8.0.255
        /// the total; the remaining constructor arguments are the same for every Integer register
        /// here.
        /// </summary>
        DataItem cumulativeActiveEnergy = new DataItem("Cumulative Active Energy", "1.0.15.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem cumulativeActiveEnergyRate1 = new DataItem("Cumulative Active Energy Rate1", "1.0.15.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem cumulativeActiveEnergyRate2 = new DataItem("Cumulative Active Energy Rate2", "1.0.15.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem cumulativeActiveEnergyRate3 = new DataItem("Cumulative Active Energy Rate3", "1.0.15.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem cumulativeActiveEnergyRate4 = new DataItem("Cumulative Active Energy Rate4", "1.0.15.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem cumulativeActiveEnergyRate5 = new DataItem("Cumulative Active Energy Rate5", "1.0.15.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem cumulativeActiveEnergyRate6 = new DataItem("Cumulative Active Energy Rate6", "1.0.15.8.6.255", 3, 2, RegisterType.Integer, "--");
        /// <summary>
        /// The import, export, reactive and quadrant groups repeat that layout, differing only in
        /// the third field of the code, which runs from 1 for import active to 8 for Q4.
        /// </summary>
        DataItem importActiveEnergy = new DataItem("Cumulative Import Active Energy", "1.0.1.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem importActiveEnergyRate1 = new DataItem("Cumulative Import Active Energy Rate1", "1.0.1.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem importActiveEnergyRate2 = new DataItem("Cumulative Import Active Energy Rate2", "1.0.1.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem importActiveEnergyRate3 = new DataItem("Cumulative Import Active Energy Rate3", "1.0.1.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem importActiveEnergyRate4 = new DataItem("Cumulative Import Active Energy Rate4", "1.0.1.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem importActiveEnergyRate5 = new DataItem("Cumulative Import Active Energy Rate5", "1.0.1.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem importActiveEnergyRate6 = new DataItem("Cumulative Import Active Energy Rate6", "1.0.1.8.6.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportActiveEnergy = new DataItem("Cumulative Export Active Energy", "1.0.2.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportActiveEnergyRate1 = new DataItem("Cumulative Export Active Energy Rate1", "1.0.2.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportActiveEnergyRate2 = new DataItem("Cumulative Export Active Energy Rate2", "1.0.2.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportActiveEnergyRate3 = new DataItem("Cumulative Export Active Energy Rate3", "1.0.2.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportActiveEnergyRate4 = new DataItem("Cumulative Export Active Energy Rate4", "1.0.2.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportActiveEnergyRate5 = new DataItem("Cumulative Export Active Energy Rate5", "1.0.2.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportActiveEnergyRate6 = new DataItem("Cumulative Export Active Energy Rate6", "1.0.2.8.6.255", 3, 2, RegisterType.Integer, "--");
        DataItem importReactiveEnergy = new DataItem("Cumulative Import Reactive Energy", "1.0.3.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem importReactiveEnergyRate1 = new DataItem("Cumulative Import Reactive Energy Rate1", "1.0.3.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem importReactiveEnergyRate2 = new DataItem("Cumulative Import Reactive Energy Rate2", "1.0.3.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem importReactiveEnergyRate3 = new DataItem("Cumulative Import Reactive Energy Rate3", "1.0.3.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem importReactiveEnergyRate4 = new DataItem("Cumulative Import Reactive Energy Rate4", "1.0.3.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem importReactiveEnergyRate5 = new DataItem("Cumulative Import Reactive Energy Rate5", "1.0.3.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem importReactiveEnergyRate6 = new DataItem("Cumulative Import Reactive Energy Rate6", "1.0.3.8.6.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportReactiveEnergy = new DataItem("Cumulative Export Reactive Energy", "1.0.4.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportReactiveEnergyRate1 = new DataItem("Cumulative Export Reactive Energy Rate1", "1.0.4.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportReactiveEnergyRate2 = new DataItem("Cumulative Export Reactive Energy Rate2", "1.0.4.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportReactiveEnergyRate3 = new DataItem("Cumulative Export Reactive Energy Rate3", "1.0.4.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportReactiveEnergyRate4 = new DataItem("Cumulative Export Reactive Energy Rate4", "1.0.4.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportReactiveEnergyRate5 = new DataItem("Cumulative Export Reactive Energy Rate5", "1.0.4.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem exportReactiveEnergyRate6 = new DataItem("Cumulative Export Reactive Energy Rate6", "1.0.4.8.6.255", 3, 2, RegisterType.Integer, "--");
        /// <summary>
        /// Quadrant names put the quadrant in parentheses for the rates, for example "(Q1) Rate1",
        /// but not for the total; anything that matches on names must allow for both spellings.
        /// </summary>
        DataItem reactiveEnergyQ1 = new DataItem("Cumulative Reactive Energy Q1", "1.0.5.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ1Rate1 = new DataItem("Cumulative Reactive Energy(Q1) Rate1", "1.0.5.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ1Rate2 = new DataItem("Cumulative Reactive Energy(Q1) Rate2", "1.0.5.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ1Rate3 = new DataItem("Cumulative Reactive Energy(Q1) Rate3", "1.0.5.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ1Rate4 = new DataItem("Cumulative Reactive Energy(Q1) Rate4", "1.0.5.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ1Rate5 = new DataItem("Cumulative Reactive Energy(Q1) Rate5", "1.0.5.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ1Rate6 = new DataItem("Cumulative Reactive Energy(Q1) Rate6", "1.0.5.8.6.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ2 = new DataItem("Cumulative Reactive Energy Q2", "1.0.6.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ2Rate1 = new DataItem("Cumulative Reactive Energy(Q2) Rate1", "1.0.6.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ2Rate2 = new DataItem("Cumulative Reactive Energy(Q2) Rate2", "1.0.6.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ2Rate3 = new DataItem("Cumulative Reactive Energy(Q2) Rate3", "1.0.6.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ2Rate4 = new DataItem("Cumulative Reactive Energy(Q2) Rate4", "1.0.6.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ2Rate5 = new DataItem("Cumulative Reactive Energy(Q2) Rate5", "1.0.6.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ2Rate6 = new DataItem("Cumulative Reactive Energy(Q2) Rate6", "1.0.6.8.6.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ3 = new DataItem("Cumulative Reactive Energy Q3", "1.0.7.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ3Rate1 = new DataItem("Cumulative Reactive Energy(Q3) Rate1", "1.0.7.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ3Rate2 = new DataItem("Cumulative Reactive Energy(Q3) Rate2", "1.0.7.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ3Rate3 = new DataItem("Cumulative Reactive Energy(Q3) Rate3", "1.0.7.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ3Rate4 = new DataItem("Cumulative Reactive Energy(Q3) Rate4", "1.0.7.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ3Rate5 = new DataItem("Cumulative Reactive Energy(Q3) Rate5", "1.0.7.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ3Rate6 = new DataItem("Cumulative Reactive Energy(Q3) Rate6", "1.0.7.8.6.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ4 = new DataItem("Cumulative Reactive Energy Q4", "1.0.8.8.0.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ4Rate1 = new DataItem("Cumulative Reactive Energy(Q4) Rate1", "1.0.8.8.1.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ4Rate2 = new DataItem("Cumulative Reactive Energy(Q4) Rate2", "1.0.8.8.2.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ4Rate3 = new DataItem("Cumulative Reactive Energy(Q4) Rate3", "1.0.8.8.3.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ4Rate4 = new DataItem("Cumulative Reactive Energy(Q4) Rate4", "1.0.8.8.4.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ4Rate5 = new DataItem("Cumulative Reactive Energy(Q4) Rate5", "1.0.8.8.5.255", 3, 2, RegisterType.Integer, "--");
        DataItem reactiveEnergyQ4Rate6 = new DataItem("Cumulative Reactive Energy(Q4) Rate6", "1.0.8.8.6.255", 3, 2, RegisterType.Integer, "--");

        #region 构造函数
        /// <summary>
        /// Because no Fill method runs, a read pass on this instance sends nothing to the meter yet
        /// still returns true; lists must be assigned through the properties before reading means
        /// anything.
        /// </summary>
        public TallenorElectricEnergyClass()
        {
            CreateList();
        }
        /// <summary>
        /// The meter is taken with an "as" cast, so a MeterClass that is not a TallenorMeterClass
        /// leaves the field null instead of throwing. This constructor fills all groups with their
        /// registers; the parameterless one leaves every group empty.
        /// </summary>
        public TallenorElectricEnergyClass(MeterClass _meter)
        {
            meter = _meter as TallenorMeterClass;
            // Runs after the field initializers, so every register it adds already exists; it does
            // not call CreateList and relies instead on those initializers and on the null check
            // inside each Fill method.
            InitDataList();
        }
        #endregion
        #region 功能函数
        /// <summary>
        /// Replaces all ten lists with new empty ones, cumulativeEnergyList included, which has no
        /// initializer of its own; it is called only from the parameterless constructor.
        /// </summary>
        private void CreateList()
        {
            cumulativeEnergyList = new List<DataItem>();
            importActiveEnergyList = new List<DataItem>();
            activeEnergyList = new List<DataItem>();
            exportActiveEnergyList = new List<DataItem>();
            importReactiveEnergyList = new List<DataItem>();
            exportReactiveEnergyList = new List<DataItem>();
            reactiveEnergyQ1List = new List<DataItem>();
            reactiveEnergyQ2List = new List<DataItem>();
            reactiveEnergyQ3List = new List<DataItem>();
            reactiveEnergyQ4List = new List<DataItem>();
        }
        /// <summary>
        /// Each Fill method creates its list if it is null and clears it before adding, so calling
        /// it twice yields the same seven items rather than fourteen; the rates go in rate order
        /// and the total last, which is also the order they are read.
        /// </summary>
        private void FillCumulativeEnergyList()
        {
            if (cumulativeEnergyList == null)
            {
                cumulativeEnergyList = new List<DataItem>();
            }
            cumulativeEnergyList.Clear();
            cumulativeEnergyList.Add(cumulativeActiveEnergyRate1);
            cumulativeEnergyList.Add(cumulativeActiveEnergyRate2);
            cumulativeEnergyList.Add(cumulativeActiveEnergyRate3);
            cumulativeEnergyList.Add(cumulativeActiveEnergyRate4);
            cumulativeEnergyList.Add(cumulativeActiveEnergyRate5);
            cumulativeEnergyList.Add(cumulativeActiveEnergyRate6);
            cumulativeEnergyList.Add(cumulativeActiveEnergy);
        }
        private void FillImportActiveEnergyList()
        {
            if (importActiveEnergyList == null)
            {
                importActiveEnergyList = new List<DataItem>();
            }
            importActiveEnergyList.Clear();
            // dateTime goes first, making this group eight items long instead of seven; moving it
            // changes when the clock is read relative to the import registers.
            importActiveEnergyList.Add(dateTime);
            importActiveEnergyList.Add(importActiveEnergyRate1);
            importActiveEnergyList.Add(importActiveEnergyRate2);
            importActiveEnergyList.Add(importActiveEnergyRate3);
            importActiveEnergyList.Add(importActiveEnergyRate4);
            importActiveEnergyList.Add(importActiveEnergyRate5);
            importActiveEnergyList.Add(importActiveEnergyRate6);
            importActiveEnergyList.Add(importActiveEnergy);
        }
        private void FillExportActiveEnergyList()
        {
            if (exportActiveEnergyList == null)
            {
                exportActiveEnergyList = new List<DataItem>();
            }
            exportActiveEnergyList.Clear();
            // Unlike the import active group, this one has no date-time entry, so its seven items
            // are only the six rates and the total.
            exportActiveEnergyList.Add(exportActiveEnergyRate1);
            exportActiveEnergyList.Add(exportActiveEnergyRate2);
            exportActiveEnergyList.Add(exportActiveEnergyRate3);
            exportActiveEnergyList.Add(exportActiveEnergyRate4);
            exportActiveEnergyList.Add(exportActiveEnergyRate5);
            exportActiveEnergyList.Add(exportActiveEnergyRate6);
            exportActiveEnergyList.Add(exportActiveEnergy);
        }
        private void FillImportReactiveEnergyList()
        {
            if (importReactiveEnergyList == null)
            {
                importReactiveEnergyList = new List<DataItem>();
            }
            importReactiveEnergyList.Clear();
            importReactiveEnergyList.Add(importReactiveEnergyRate1);
            importReactiveEnergyList.Add(importReactiveEnergyRate2);
            importReactiveEnergyList.Add(importReactiveEnergyRate3);
            importReactiveEnergyList.Add(importReactiveEnergyRate4);
            importReactiveEnergyList.Add(importReactiveEnergyRate5);
            importReactiveEnergyList.Add(importReactiveEnergyRate6);
            importReactiveEnergyList.Add(importReactiveEnergy);
        }
        private void FillExportReactiveEnergyList()
        {
            if (exportReactiveEnergyList == null)
            {
                exportReactiveEnergyList = new List<DataItem>();
            }
            exportReactiveEnergyList.Clear();
            exportReactiveEnergyList.Add(exportReactiveEnergyRate1);
            exportReactiveEnergyList.Add(exportReactiveEnergyRate2);
            exportReactiveEnergyList.Add(exportReactiveEnergyRate3);
            exportReactiveEnergyList.Add(exportReactiveEnergyRate4);
            exportReactiveEnergyList.Add(exportReactiveEnergyRate5);
            exportReactiveEnergyList.Add(exportReactiveEnergyRate6);
            exportReactiveEnergyList.Add(exportReactiveEnergy);
        }
        /// <summary>
        /// The four quadrant Fill methods differ only in the list and the register fields they use;
        /// adding a seventh rate means a new field and one more Add line in each.
        /// </summary>
        private void FillReactiveEnergyQ1List()
        {
            if (reactiveEnergyQ1List == null)
            {
                reactiveEnergyQ1List = new List<DataItem>();
            }
            reactiveEnergyQ1List.Clear();
            reactiveEnergyQ1List.Add(reactiveEnergyQ1Rate1);
            reactiveEnergyQ1List.Add(reactiveEnergyQ1Rate2);
            reactiveEnergyQ1List.Add(reactiveEnergyQ1Rate3);
            reactiveEnergyQ1List.Add(reactiveEnergyQ1Rate4);
            reactiveEnergyQ1List.Add(reactiveEnergyQ1Rate5);
            reactiveEnergyQ1List.Add(reactiveEnergyQ1Rate6);
            reactiveEnergyQ1List.Add(reactiveEnergyQ1);
        }
        private void FillReactiveEnergyQ2List()
        {
            if (reactiveEnergyQ2List == null)
            {
                reactiveEnergyQ2List = new List<DataItem>();
            }
            reactiveEnergyQ2List.Clear();
            reactiveEnergyQ2List.Add(reactiveEnergyQ2Rate1);
            reactiveEnergyQ2List.Add(reactiveEnergyQ2Rate2);
            reactiveEnergyQ2List.Add(reactiveEnergyQ2Rate3);
            reactiveEnergyQ2List.Add(reactiveEnergyQ2Rate4);
            reactiveEnergyQ2List.Add(reactiveEnergyQ2Rate5);
            reactiveEnergyQ2List.Add(reactiveEnergyQ2Rate6);
            reactiveEnergyQ2List.Add(reactiveEnergyQ2);
        }
        private void FillReactiveEnergyQ3List()
        {
            if (reactiveEnergyQ3List == null)
            {
                reactiveEnergyQ3List = new List<DataItem>();
            }
            reactiveEnergyQ3List.Clear();
            reactiveEnergyQ3List.Add(reactiveEnergyQ3Rate1);
            reactiveEnergyQ3List.Add(reactiveEnergyQ3Rate2);
            reactiveEnergyQ3List.Add(reactiveEnergyQ3Rate3);
            reactiveEnergyQ3List.Add(reactiveEnergyQ3Rate4);
            reactiveEnergyQ3List.Add(reactiveEnergyQ3Rate5);
            reactiveEnergyQ3List.Add(reactiveEnergyQ3Rate6);
            reactiveEnergyQ3List.Add(reactiveEnergyQ3);
        }
        private void FillReactiveEnergyQ4List()
        {
            if (reactiveEnergyQ4List == null)
            {
                reactiveEnergyQ4List = new List<DataItem>();
            }
            reactiveEnergyQ4List.Clear();
            reactiveEnergyQ4List.Add(reactiveEnergyQ4Rate1);
            reactiveEnergyQ4List.Add(reactiveEnergyQ4Rate2);
            reactiveEnergyQ4List.Add(reactiveEnergyQ4Rate3);
            reactiveEnergyQ4List.Add(reactiveEnergyQ4Rate4);
            reactiveEnergyQ4List.Add(reactiveEnergyQ4Rate5);
            reactiveEnergyQ4List.Add(reactiveEnergyQ4Rate6);
            reactiveEnergyQ4List.Add(reactiveEnergyQ4);
        }
        /// <summary>
        /// Fills nine groups in a fixed order and leaves activeEnergyList as it was; the fill order
        /// does not affect reading, which follows its own order in
        /// ReadCumulativeActiveEnergyWithList.
        /// </summary>
        private void InitDataList()
        {
            FillCumulativeEnergyList();
            FillImportActiveEnergyList();
            FillExportActiveEnergyList();
            FillImportReactiveEnergyList();
            FillExportReactiveEnergyList();
            FillReactiveEnergyQ1List();
            FillReactiveEnergyQ2List();
            FillReactiveEnergyQ3List();
            FillReactiveEnergyQ4List();
        }
        /// <summary>
        /// Reads each non-null group with the same operator in this order: cumulative, import
        /// active, active, export active, import reactive, export reactive, then Q1 to Q4. The
        /// result of each ReadList is ignored, so an empty group such as activeEnergyList does not
        /// make it return false. The first exception from any item stops the pass: groups already
        /// read stay read, later groups are left unread, and the method returns false.
        /// </summary>
        public bool ReadCumulativeActiveEnergyWithList(BLL.DLMSOperator dlmsOper)
        {
            try
            {
                // These null checks cover lists set to null through the properties; ReadList
                // checks for null too, so here they only skip the call.
                if (cumulativeEnergyList != null)
                {
                    ReadList(cumulativeEnergyList, dlmsOper);
                }
                if (importActiveEnergyList != null)
                {
                    ReadList(importActiveEnergyList, dlmsOper);
                }
                if (activeEnergyList != null)
                {
                    // Under the meter constructor this list is empty, so this call reads nothing
                    // and its false result is discarded.
                    ReadList(activeEnergyList, dlmsOper);
                }
                if (exportActiveEnergyList != null)
                {
                    ReadList(exportActiveEnergyList, dlmsOper);

                }
                if (importReactiveEnergyList != null)
                {
                    ReadList(importReactiveEnergyList, dlmsOper);
                }
                if (exportReactiveEnergyList != null)
                {
                    ReadList(exportReactiveEnergyList, dlmsOper);
                }
                if (reactiveEnergyQ1List != null)
                {
                    ReadList(reactiveEnergyQ1List, dlmsOper);
                }
                if (reactiveEnergyQ2List != null)
                {
                    ReadList(reactiveEnergyQ2List, dlmsOper);
                }
                if (reactiveEnergyQ3List != null)
                {
                    ReadList(reactiveEnergyQ3List, dlmsOper);
                }
                if (reactiveEnergyQ4List != null)
                {
                    ReadList(reactiveEnergyQ4List, dlmsOper);
                }
                // Reached even when every list was null or empty, so true means only that no
                // exception occurred, not that any value was read.
                return true;
            }
            catch
            {
                // Every exception type ends here, so the caller learns only that the pass stopped,
                // not which register failed or why.
                return false;
            }
        }
        /// <summary>
        /// Returns false for a null or empty list and true once every item's Read has returned; an
        /// exception from Read propagates to the caller, after the earlier items in the list were
        /// already read.
        /// </summary>
        private bool ReadList(List<DataItem> list, BLL.DLMSOperator dlmsOper)
        {
            if (list != null && list.Count > 0)
            {
                foreach (DataItem item in list)
                {
                    // Items are read one at a time in list order, each call passing the same
                    // operator and true; whatever Read yields is not checked here.
                    item.Read(dlmsOper, true);
                }
                return true;
            }
            return false;
        }

        #endregion
    }

}
