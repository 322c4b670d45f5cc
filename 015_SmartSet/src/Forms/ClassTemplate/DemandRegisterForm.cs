/*
 * Shows one demand-register panel per configured register and gathers each panel's read results
 * for batch runs. The constructor builds a DemandRegisterPanel per register, docks it into
 * pnl_Body and subscribes to its DataReadSuccess event, which appends a DataStruct to DataList. A
 * Read (button or batch message) asks every panel to read, and results come back through that
 * event. Batch Export writes DataList as XML, and batch Load pushes stored entries back into
 * panels whose title matches. GetMultiBatchData and SetMultiBatchData move DataList in and out
 * between these steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using System.Xml;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class DemandRegisterForm : SmartSet.Common.Forms.BasicForm
    {
        //Demand Register对象列表
        private List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();
        /// <summary>
        /// Read results in the order panels reported them. Filled only by
        /// DemandRegisterPanel_DataReadSuccess, and used by Export and Load.
        /// </summary>
        private List<DemandRegisterForm.DataStruct> DataList = new List<DataStruct>();
        private DLMSOperator dlmsOper;
        private List<DemandRegisterPanel> commonPanelList = new List<DemandRegisterPanel>();

        //构造函数
        public DemandRegisterForm()
        {
            // With no register list there are no panels, so Read, Export and Load have nothing to
            // act on.
            InitializeComponent();
        }
        //构造函数
        public DemandRegisterForm(DemandRegisterListClass DemandRegisterListClass, DLMSOperator DlmsOper)
        {
            InitializeComponent();

            // A null list keeps the empty default, so the form shows no panels.
            if (DemandRegisterListClass != null)
            {
                demandRegisterList = DemandRegisterListClass.demandRegisterList;
            }
            dlmsOper = DlmsOper;
            InitPanelList();
        }

        /// <summary>
        /// 初始化DemandRegister列表
        /// </summary>
        protected virtual void InitPanelList()
        {
            foreach (DemandRegisterClass obj in demandRegisterList)
            {
                DemandRegisterPanel panel = new DemandRegisterPanel(obj, dlmsOper);
                commonPanelList.Add(panel);
                panel.Dock = DockStyle.Top;
                this.pnl_Body.Controls.Add(panel);
                // The net effect is BringToFront. Docked controls are laid out from back to front,
                // so each new panel stacks below the earlier ones and the screen keeps list order.
                panel.SendToBack();
                panel.BringToFront();
                panel.DataReadSuccess += new Action<string, string, string, string, string, string, string, string, string, string>(DemandRegisterPanel_DataReadSuccess);
            }
        }

        /// <summary>
        /// Arguments map by position: arg1 current value, arg2 last value, arg3 and arg4 their
        /// units, then status, capture time, start time, period and number of periods.
        /// </summary>
        void DemandRegisterPanel_DataReadSuccess(string title, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9)
        {
            DataStruct data = new DataStruct
            {
                Title = title,
                CurrentAverageValue = arg1,
                LastAverageValue = arg2,
                Unit1 = arg3,
                Unit2 = arg4,
                Status = arg5,
                CaptureTime = arg6,
                StartTimeCurrent = arg7,
                Period = arg8,
                NumberOfPeriods = arg9
            };
            // Entries are appended with no duplicate check, so each read adds another entry for
            // the same title.
            DataList.Add(data);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // The form never closes itself; without a subscriber the Exit button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void DemandRegisterForm_Load(object sender, EventArgs e)
        {
            // The handler is copied at Load, so one assigned to the form after construction still
            // reaches the panels.
            if (!this.DesignMode)
            {
                foreach (DemandRegisterPanel obj in commonPanelList)
                {
                    obj.onDelegateRecState = this.onDelegateRecState;
                }
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read, and the finally block runs End even
            // when a panel throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadDemandRegisterList();
            }
            catch (Exception ex)
            {
                // The first exception stops the loop, so later panels are not read.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        protected virtual void ReadDemandRegisterList()
        {
            foreach (DemandRegisterPanel obj in commonPanelList)
            {
                obj.ReadDemandRegister();
            }
        }

        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement dataElement = null;
            XmlElement dataItemElement = null;
            XmlElement spXmlElement = null;

            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    // A fresh list is started here, so this batch holds only the results of the
                    // reads below.
                    DataList = new List<DataStruct>();
                    foreach (DemandRegisterPanel obj in commonPanelList)
                    {
                        obj.ReadDemandRegister();
                    }
                    break;
                case MultiBatchFormMessage.Export:
                    // One Data element per export, with one Item per DataList entry and seven item
                    // children. For example, two entries give two Items of seven children each,
                    // and an empty list still appends an empty Data.
                    dataElement = ResultXml.CreateElement("Data");
                    foreach (DataStruct obj in DataList)
                    {
                        dataItemElement = ResultXml.CreateElement("Item");
                        dataItemElement.SetAttribute("Name", obj.Title);
                        spXmlElement = ResultXml.CreateElement("item");
                        spXmlElement.SetAttribute("CurrentAverageValue", obj.CurrentAverageValue);
                        spXmlElement.SetAttribute("Unit", obj.Unit1);
                        dataItemElement.AppendChild(spXmlElement);

                        spXmlElement = ResultXml.CreateElement("item");
                        spXmlElement.SetAttribute("LastAverageValue", obj.LastAverageValue);
                        spXmlElement.SetAttribute("Unit", obj.Unit2);
                        dataItemElement.AppendChild(spXmlElement);

                        spXmlElement = ResultXml.CreateElement("item");
                        spXmlElement.SetAttribute("CaptureTime", obj.CaptureTime);
                        dataItemElement.AppendChild(spXmlElement);

                        spXmlElement = ResultXml.CreateElement("item");
                        spXmlElement.SetAttribute("StartTimeCurrent", obj.StartTimeCurrent);
                        dataItemElement.AppendChild(spXmlElement);

                        spXmlElement = ResultXml.CreateElement("item");
                        spXmlElement.SetAttribute("Period", obj.Period);
                        dataItemElement.AppendChild(spXmlElement);

                        spXmlElement = ResultXml.CreateElement("item");
                        spXmlElement.SetAttribute("NumberOfPeriods", obj.NumberOfPeriods);
                        dataItemElement.AppendChild(spXmlElement);

                        spXmlElement = ResultXml.CreateElement("item");
                        spXmlElement.SetAttribute("Status", obj.Status);
                        dataItemElement.AppendChild(spXmlElement);

                        dataElement.AppendChild(dataItemElement);
                    }
                    // The Data element is added under ResultElement, which the base form provides.
                    ResultElement.AppendChild(dataElement);
                    break;
                case MultiBatchFormMessage.Load:
                    foreach (DemandRegisterPanel panel in commonPanelList)
                    {
                        // Builds the display title, register name plus the OBIS code in
                        // parentheses. Only a DataList entry with exactly this Title is applied to
                        // the panel.
                        string title = panel.demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(panel.demandRegisterClass.oBis) + ")";
                        foreach (DataStruct data in DataList)
                        {
                            if (data.Title == title)
                            {
                                panel.SetResult(data.CurrentAverageValue, data.LastAverageValue, data.Unit1, data.Unit2, data.Status, data.CaptureTime, data.StartTimeCurrent, data.Period, data.NumberOfPeriods);
                                // The first matching entry wins, and any later duplicates for the
                                // same title are ignored.
                                break;
                            }
                        }
                    }
                    break;
                case MultiBatchFormMessage.Set:
                    break;
                case MultiBatchFormMessage.Import:
                default:
                    break;
            }
        }

        public override object GetMultiBatchData()
        {
            return DataList;
        }

        public override void SetMultiBatchData(object data)
        {
            // With the as cast, a value that is not a List<DataStruct> sets DataList to null.
            DataList = data as List<DataStruct>;
        }

        /// <summary>
        /// Value type holding one panel's results as strings. Unit1 pairs with CurrentAverageValue
        /// and Unit2 with LastAverageValue in both the constructor mapping and Export.
        /// </summary>
        private struct DataStruct
        {
            public string Title { get; set; }
            public string CurrentAverageValue { get; set; }
            public string LastAverageValue { get; set; }
            public string Unit1 { get; set; }
            public string Unit2 { get; set; }
            public string Status { get; set; }
            public string CaptureTime { get; set; }
            public string StartTimeCurrent { get; set; }
            public string Period { get; set; }
            public string NumberOfPeriods { get; set; }
        }
    }
}
