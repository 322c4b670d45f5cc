/*
 * Reads and writes a device's MAC address through a DLMS operator and shows it in one text box.
 * The group-box buttons and the bottom-bar buttons route to the same read and set handlers, and
 * both Set buttons stay hidden unless IsVisibleSet is assigned true. A successful read copies the
 * address into the Data struct, which batch export and GetMultiBatchData use; SetMultiBatchData
 * goes the other way, pushing a stored struct into the setup object so a later Load shows it.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class MacAddressSetupForm : BasicForm
    {
        /// <summary>
        /// Value type, so every assignment or return of Data is a copy.
        /// </summary>
        private struct DataStruct
        {
            public string MacAddress { set; get; }
        }
        #region properties
        /// <summary>
        /// Write-only; it retitles the group box rather than the window.
        /// </summary>
        public string FormText
        {
            set { this.gb_MacAddressSetup.Text = value; }
        }
        /// <summary>
        /// Write-only; true reveals both Set buttons and moves Read left of them.
        /// </summary>
        public bool IsVisibleSet
        {
            set { this.VisibleSetRight(value); }
        }
   
        #endregion
        #region  variables
        private BLL.DLMSOperator dlmsOper = null;
        private MacAddressSetupClass macAddressSetupClass = null;
        /// <summary>
        /// Filled only by a successful read or by SetMultiBatchData; setting an address does not
        /// update it.
        /// </summary>
        private DataStruct Data;
        #endregion

        #region construct function
        public MacAddressSetupForm()
        {
            InitializeComponent();
        }
     
        /// <summary>
        /// Set buttons start hidden here; the parameterless constructor skips this and leaves the
        /// designer layout.
        /// </summary>
        public MacAddressSetupForm(BLL.DLMSOperator DlmsOper, MacAddressSetupClass MacAddressSetup)
        {
            InitializeComponent();
            this.dlmsOper = DlmsOper;
            this.macAddressSetupClass = MacAddressSetup;
            VisibleSetRight();
        }
        #endregion
         
        private void VisibleSetRight(bool isVisibleSet = false)
        {
            btnSetMACAddress.Visible = isVisibleSet;
            btn_Set.Visible = isVisibleSet;
            if (isVisibleSet)
            {
                // With btn_Set at x 397 this puts Read at 272, its designer position.
                btn_read.Left = btn_Set.Left - 125;
            }
            else
            {
                // Read moves onto the hidden Set button's spot; BringToFront keeps it above the
                // overlapping control.
                btn_read.Location = btn_Set.Location;
                btn_read.BringToFront();
            }
        }
        private void btn_ReadMACAddress_Click(object sender, EventArgs e)
        {
            // Start and End are paired, End in finally, so it runs even when the read throws.
            Global.Start(sender as Button, this);
            try
            {
                if (ReadMACAddress())
                {
                    ShowMACAddress();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// Returns false with no status message when there is no setup object.
        /// </summary>
        private bool ReadMACAddress()
        {
            if (macAddressSetupClass != null)
            {
                if (macAddressSetupClass.ReadMACAddress(dlmsOper))
                {  
                    Data.MacAddress = macAddressSetupClass.MacAddress;
                   
                    ShowStatusText(Const.S_Read + lab_MACAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The failure text is taken from the operator's DLMS error message after the
                    // call.
                    ShowStatusText(Const.S_Read + lab_MACAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        private void ShowMACAddress()
        {
            if (macAddressSetupClass != null)
            {
                tb_MACAddress.Text = macAddressSetupClass.MacAddress;
            }
        }

        /// <summary>
        /// Bottom-bar Read shares the group-box handler, so Global.Start receives this button.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadMACAddress_Click(sender, e);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a close handler has been subscribed.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btnSetMACAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {

                SetMACAddress();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
 
        }
        private bool SetMACAddress()
        {
            if (this.macAddressSetupClass != null)
            {    
                // The text box value is stored unchecked before sending, and stays in the object
                // even if the set fails.
                macAddressSetupClass.MacAddress = tb_MACAddress.Text;
                if (this.macAddressSetupClass.SetMACAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MACAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_MACAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            btnSetMACAddress_Click(sender, e);
        }

        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement data,item;
            switch (message)
            {
                #region Read
                // Read only fills Data; the text box is refreshed separately by Load.
                case MultiBatchFormMessage.Read:
                    ReadMACAddress();
                    break;
                #endregion

                #region Export
                case MultiBatchFormMessage.Export:
                    data = ResultXml.CreateElement("Data");
                    item = ResultXml.CreateElement("Item");
                    item.SetAttribute("Name", "MacAddress");
                    // Exports whatever Data holds, so it reflects the last successful read or
                    // loaded batch data.
                    item.SetAttribute("Value", Data.MacAddress);
                    data.AppendChild(item);
                    ResultXml.AppendChild(data);
                    break;
                #endregion

                #region Load
                case MultiBatchFormMessage.Load:
                    ShowMACAddress();
                    break;
                #endregion

                #region set/import
                // Neither message does anything for this form.
                case MultiBatchFormMessage.Set:
                case MultiBatchFormMessage.Import:
                    break;
                    #endregion
            }
        }

        public override object GetMultiBatchData() 
        {
            // Returns a boxed copy, so later reads do not alter it.
            return this.Data;
        }
        public override void SetMultiBatchData(object data) 
        {
            // data must be a boxed DataStruct, as GetMultiBatchData returns; any other type makes
            // the cast throw.
            this.Data = (DataStruct)data;
            // Updates only the setup object; the text box changes when a Load message arrives.
            this.macAddressSetupClass.MacAddress = this.Data.MacAddress;
        }
    }
}
