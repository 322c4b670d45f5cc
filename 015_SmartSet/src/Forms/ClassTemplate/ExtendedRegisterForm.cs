/*
 * Shows one `ExtendedRegisterPanel` per configured register in a scrolling body and reads them all
 * when asked. Panels report each successful read through `ReadSuccess`. The form gathers these
 * results by register name into `DataList`, which batch operations export to XML, copy out,
 * replace and push back into the panels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using System.Xml;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
	public partial class ExtendedRegisterForm : BasicForm
	{
		protected DLMSOperator dlmsOper;
		/// <summary>
		/// Keeps the empty default list when the constructor receives a null container, so
		/// `InitPanelList` then builds no panels.
		/// </summary>
		protected List<ExtendedRegisterClass> extendedRegisterList = new List<ExtendedRegisterClass>();
		protected List<ExtendedRegisterPanel> commonPanelList = new List<ExtendedRegisterPanel>();

		#region 构造函数
		public ExtendedRegisterForm()
		{
			InitializeComponent();
		}

		public ExtendedRegisterForm(ExtendedRegisterListClass ExtendedRegisterListClass, DLMSOperator DlmsOper)
		{
			InitializeComponent();

			if (ExtendedRegisterListClass != null)
			{
				extendedRegisterList = ExtendedRegisterListClass.extendedRegisterList;
			}
			dlmsOper = DlmsOper;
			InitPanelList();
		}
		#endregion

		private void InitPanelList()
		{
			foreach (ExtendedRegisterClass item in extendedRegisterList)
			{
				ExtendedRegisterPanel panel = new ExtendedRegisterPanel(item, dlmsOper);
				commonPanelList.Add(panel);

				panel.Dock = DockStyle.Top;
				pnl_Body.Controls.Add(panel);
				panel.SendToBack();
				// With `DockStyle.Top`, the control brought to the front is docked last, so each
				// new panel goes below the earlier ones and the list order runs top to bottom. The
				// preceding `SendToBack` is overridden by this call.
				panel.BringToFront();
				panel.DelegateRecvState = onDelegateRecState;
				// Copies `showType` as it is at construction time, and `ExtendedRegisterForm_Load`
				// copies it again later.
				panel.showType = showType;
                panel.ReadSuccess += new Action<string, string, string, string, string>(ExtendedRegisterPanel_ReadSuccess);
            }
		}

		private void btn_exit_Click(object sender, EventArgs e)
		{
			if (onDelagateClose != null)
			{
				onDelagateClose();
			}
		}

		private void btn_read_Click(object sender, EventArgs e)
		{
			// `Global.Start` and `Global.End` bracket the read in try/finally, so `End` runs even
			// when a panel throws, and the exception message goes to the status text.
			Global.Start((Button)sender, this);
			try
			{
               ReadExtendedRegisterList();
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

        /// <summary>
        /// One row of collected results, identified by register name.
        /// </summary>
        class Data
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public string Unit { get; set; }
            public string Status { get; set; }
            public string CaptureTime { get; set; }
        }

        private List<Data> DataList = new List<Data>();

        private void ReadExtendedRegisterList()
        {
            // Clears earlier results, so the list holds only what this read reports.
            DataList = new List<Data>();
            foreach (ExtendedRegisterPanel item in commonPanelList)
            {
                item.ReadExtendedRegister();
            }
        }

		/// <summary>
		/// Reassigns the state delegate and `showType` to every panel. This picks up values set
		/// after the constructor ran.
		/// </summary>
		private void ExtendedRegisterForm_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{ 
				foreach (ExtendedRegisterPanel item in commonPanelList)
				{
					item.DelegateRecvState = onDelegateRecState;
					item.showType = this.showType;
				}
			}
		}

        
        /// <summary>
        /// Updates the entry with the same name if there is one, so duplicate names share a single
        /// entry; otherwise it adds a new entry.
        /// </summary>
        void ExtendedRegisterPanel_ReadSuccess(string name, string value, string unit, string status, string captureTime)
        {
            foreach (Data data in DataList)
            {
                if (data.Name == name)
                {
                    data.Value = value;
                    data.Unit = unit;
                    data.Status = status;
                    data.CaptureTime = captureTime;
                    return;
                }
            }
            DataList.Add(new Data { Name = name, Value = value, Unit = unit, Status = status, CaptureTime=captureTime});
        }
        
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    DataList = new List<Data>();
                    foreach (ExtendedRegisterPanel item in commonPanelList)
                    {
                        item.ReadExtendedRegister();
                    }
                    break;

                case MultiBatchFormMessage.Export:
                    // Writes one `Item` element per collected result under a new `Data` element
                    // appended to `ResultElement`; each result field is written as an attribute.
                    XmlElement datanode = ResultXml.CreateElement("Data");
                    foreach (Data data in DataList)
                    {
                        XmlElement itemnode = ResultXml.CreateElement("Item");
                        itemnode.SetAttribute("Name", data.Name);
                        itemnode.SetAttribute("Value", data.Value);
                        itemnode.SetAttribute("Unit", data.Unit);
                        itemnode.SetAttribute("Status", data.Status);
                        itemnode.SetAttribute("CaptureTime", data.CaptureTime);
                        datanode.AppendChild(itemnode);
                    }
                    ResultElement.AppendChild(datanode);
                    break;

                // Gives each panel the first result whose name matches its register, and leaves
                // panels without a match as they are.
                case MultiBatchFormMessage.Load:
                    foreach (ExtendedRegisterPanel panel in commonPanelList)
                    {
                        foreach (Data data in DataList)
                        {
                            if (data.Name == panel.extendRegisterClass.Name)
                            {
                                panel.SetResult(data.Value, data.Unit, data.Status, data.CaptureTime);
                                break;
                            }
                        }
                    }
                    break;

                case MultiBatchFormMessage.Set:
                case MultiBatchFormMessage.Import:
                default:
                    break;
            }
        }

        public override object GetMultiBatchData()
        {
            // The new list holds the same `Data` objects, so later updates to an entry show up in
            // both lists.
            return new List<Data>(DataList);
        }

        public override void SetMultiBatchData(object data)
        {
            // Replaces the results with the given list, cast with `as`.
            DataList = data as List<Data>;
        }
	}
}
