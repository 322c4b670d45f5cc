/*
 * Adapts the shared main form to Tallenor meters by overriding members of SmartSet.MainFormNew, so
 * that Tallenor-specific meter classes, dialogs and key handling replace the generic ones. Most
 * overrides read the selected list item's ListObject.meter and hand it, together with the shared
 * dlmsOper and appconfig, to a dialog. Which dialog opens, and whether the XmlConfig button is
 * enabled, depends on Global.userman.UserLevel. Key handling goes through
 * dlmsOper.GetClassDLMS.CurrentUsingKey, which is set before connecting or communicating.
 */
using System;
using Melsazo.DLMS;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Tallenor.ClassLib;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Tallenor
{
    public partial class TallenorMainForm : SmartSet.MainFormNew
    {
        /// <summary>
        /// Holds a single XmlConfig tool window so that repeated toolbar clicks reuse it instead of
        /// opening several.
        /// </summary>
        TorveLor.Main3 xmlConfigForm;
       
        public TallenorMainForm()
        {
            InitializeComponent();
        }

        protected override MeterClass GetMeterClass()
        {
            return new TallenorMeterClass(appconfig);
        }

        protected override void ShowQueryForm()
        {
            SmartSet.Forms.Read.QueryHistoryForm historyform = null;
            historyform = new TallenorQueryHistoryForm(dlmsOper, appconfig);

            if (historyform != null)
            {
                historyform.ShowDialog();
            }
        }

        /// <summary>
        /// Picks the dialog by device type first. A concentrator always gets MeterPsForm, whatever
        /// the user level. For other devices, level 2 gets the meter key form and level 3 the
        /// upgrade key form. At any other level, or with no logged-in user, nothing is shown.
        /// </summary>
        protected override void SetDeviceKeyToDevice(EN_DeviceType deviceType)
        {
            // Returning here keeps the ListObject casts below from running on an item that has no
            // Tag.
            if (CurrentItem == null || CurrentItem.Tag == null)
            {
                return;
            }

            MeterPsForm meterform = null;
            if (Global.userman != null)
            {
                if (deviceType == EN_DeviceType.dt_Concentrator)
                {
                    meterform = new MeterPsForm(dlmsOper, (((ListObject)CurrentItem.Tag)).meter, deviceType);
                }
                else if (Global.userman.UserLevel == 2)
                {
                    meterform = new TallenorMeterKeyForm(dlmsOper, (((ListObject)CurrentItem.Tag)).meter);
                }
                else if (Global.userman.UserLevel == 3)
                {
                    meterform = new TallenorUpgradeKeyForm(dlmsOper, (((ListObject)CurrentItem.Tag)).meter);
                }
                if (meterform != null)
                {
                    meterform.ShowDialog();
                }
            } 
        }


        protected override void SubMenu_DefaultKey_Click(object sender, EventArgs e)
        {
            TallenorDefaultKeyForm defaultkeyform = new TallenorDefaultKeyForm();
            
            defaultkeyform.ShowDialog();

            // Reloads the default keys after the dialog closes, so changes made in it take effect.
            PopulateDefaultKeys();
        }

        protected override void Menu_Setting_Click(object sender, EventArgs e)
        {
            OptionNewForm optionform = new TalleNorOptionExForm(this.dlmsOper);
            if (optionform.ShowDialog() == DialogResult.OK)
            {
                // Meters are disconnected and command visibility is refreshed only when the dialog
                // returns OK and it set bReLoad.
                if (optionform.bReLoad == true)
                {
                    DisconnAllMeter();
                    CommandFuncVisible();
                }
            }
        }

        protected override void PopulateMeterKeys(MeterClass meterClass)
        {
            if (dlmsOper != null)
            {
                // Looks up the key stored for this meter's serial number and makes it the key the
                // DLMS object uses from now on.
                dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(meterClass.serialno);
            }
        }

        protected override void CheckMeterNo(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                MeterClass meterClass = (((ListObject)item.Tag)).meter;

                // The serial comparison runs only after the meter number has been read
                // successfully. On a Yes answer, both the meter object and its list item are
                // synchronised.
                if (meterClass != null && meterClass.ReadMeterNo(dlmsOper, true))
                {
                    if (meterClass.IsSrDiffer())
                    {
                        if (Global.GetAnswered(Const.S_Warn, Const.S_MeterSerialDiff, "Yes", "No") == true)
                        {
                            meterClass.SynMeterNo();
                            SynMeterno(item);
                        }
                    }
                }
            }
        }
        
        private void TallenorMainForm_Load(object sender, EventArgs e)
        {
            this.toolbtn_about.Visible = false;
            this.MenuItem_OpenFile.Visible = false;

            this.SubMenu_DefaultKey.Visible = false;
            
            this.SubMenu_CollectHHU.Visible = false;

            this.Menu_ReadConfiguration.Visible = false;
            this.toolbtn_readall.Visible = true;
            
            // The separator goes at index+1 and the new button at index+2, so both sit right after
            // the command button. For example, with the command button at index 4, the separator
            // lands at 5 and the button at 6.
            int index = this.toolStrip1.Items.IndexOf(toolbtn_command);
            ToolStripButton xmlConfigButton = new ToolStripButton();
            xmlConfigButton.Size = new Size(36, 36);
            xmlConfigButton.Image = SmartSet.Properties.Resources.Develop.ToBitmap();
            xmlConfigButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            xmlConfigButton.ToolTipText = "XmlConfig Tool";
            xmlConfigButton.Click += new System.EventHandler(this.xmlConfigButton_Click);
            
            this.toolStrip1.Items.Insert(index + 1, new ToolStripSeparator());
            this.toolStrip1.Items.Insert(index + 2, xmlConfigButton);

            // The XmlConfig tool is enabled only for user levels 2 and 3.
            if (Global.userman.UserLevel == 2 || Global.userman.UserLevel ==3)
            {
                xmlConfigButton.Enabled = true;
            }
            else
            {
                xmlConfigButton.Enabled = false;
            }

	}

        private void xmlConfigButton_Click(object sender, EventArgs e)
        {
            // A window that was closed is disposed, so a new one is created in that case. A window
            // that still exists is just brought forward.
            if (xmlConfigForm != null && !xmlConfigForm.IsDisposed)
            {
                xmlConfigForm.Show();
                xmlConfigForm.BringToFront();

                return;
            }

            xmlConfigForm = new TorveLor.Main3();
            xmlConfigForm.StartPosition = FormStartPosition.CenterScreen;
            xmlConfigForm.Show();
            xmlConfigForm.BringToFront();             
        }

        protected override DownloadReadToHHUForm GetConfigureHHUForm()
        {
            return new TallenorRealAllConfigForm(appconfig, pcconfigmanager, dataexchange);
        }

        protected override void RecvRejectAction(ListViewItem item)
        {
            if (item != null && dlmsOper != null)
            {
                ListObject listObj = (ListObject)item.Tag;
         
                // The lowest mechanism level needs no key, so no prompt is shown. The high level
                // requires a 16-character key, and other levels keep the form's default length.
                String meth = Global.GetMechanismName();
                if (meth.CompareTo(Const.S_LowestLevel) != 0)
                {
                    EnterKeyForm enterform = new TallenorEnterkeyForm();
                
                    if (meth.CompareTo(Const.S_HighLevel) == 0)
                    {
                        enterform.Length = 16;
                    }
                    if (enterform.ShowDialog() == DialogResult.OK)
                    {
                        // The entered key is set before Connect so the connection attempt uses it.
                        // It is saved to the database only if the connection succeeds, which keeps
                        // rejected keys out of storage.
                        dlmsOper.GetClassDLMS.CurrentUsingKey = enterform.acskey;
                        if (Connect(item) == ConnectResult.ConnectOk)
                        {
                            this.SaveMeterKeyToDB(listObj.meter, meth, enterform.acskey);
                        }
                    }
                }
            }
        }

        protected override void Menu_Histry_Click(object sender, System.EventArgs e)
        {
            // With no selected meter there is nothing to show history for, so the method returns.
            if (CurrentItem == null || CurrentItem.Tag == null)
            {
                return;
            }
            HistoryForm histyform = new HistoryForm((((ListObject)CurrentItem.Tag)).meter, dlmsOper, appconfig);
            histyform.ShowDialog();
        }
    }
}
