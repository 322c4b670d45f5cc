/*
 * Adapts the shared main form to Tuna meters. It supplies Tuna versions of the meter class, meter
 * form, HHU configuration form and options form, hides the commands this variant does not offer,
 * and adds an "Import meter key" entry to the Options menu. Connecting a meter happens in two
 * stages. First a public association reads the serial number stored in the meter. Then that serial
 * is compared with the selected list row, and the keyed connection is made either to that row or,
 * after the user confirms, to the row whose serial matches (creating one if none exists).
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Melsazo;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.UserOriented.Tuna;
using Utils;

namespace SmartSet.Forms.TUNA
{
    public class TunaMainForm : MainFormNew
    {
        /// <summary>
        /// Created when the field is initialised so that AddImportMeterKeyItem only has to set its
        /// properties and attach it.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem tsmi_ImportMeterKey = new ToolStripMenuItem();

        public TunaMainForm()
            : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent and relies on MenuItem_Options already existing,
            // since the new item is appended to its drop-down.
            AddImportMeterKeyItem();
        }

        void AddImportMeterKeyItem()
        {
            this.tsmi_ImportMeterKey.Name = "importMeterKeyToolStripMenuItem";
            this.tsmi_ImportMeterKey.Size = new System.Drawing.Size(145, 22);
            this.tsmi_ImportMeterKey.Text = "&Import meter key";
            this.tsmi_ImportMeterKey.Click += new EventHandler(tsmi_ImportMeterKey_Click);
            this.MenuItem_Options.DropDownItems.Add(tsmi_ImportMeterKey);
        }

        void tsmi_ImportMeterKey_Click(object sender, EventArgs e)
        {
            ImportMeterKey importKeyFrm = new ImportMeterKey();
            // Shown modally; the dialog result is not used here.
            importKeyFrm.ShowDialog();
        }

        protected override MeterClass GetMeterClass()
        {
            // Every meter the base form creates is a TunaMeterClass, which carries the tamper
            // event log and the Tuna load profiles.
            return new TunaMeterClass(appconfig);
        }

        protected override DownloadReadToHHUForm GetConfigureHHUForm()
        {
            return new TunaConfigHHUForm(appconfig, pcconfigmanager, dataexchange);
        }

        /// <summary>
        /// Called again from Menu_Setting_Click after a reload, so these items stay hidden when the
        /// options change.
        /// </summary>
        protected override void CommandFuncVisible()
        {
            this.Menu_ReadConfiguration.Visible = false;
            this.Menu_Command.Visible = false;
            this.toolbtn_command.Visible = false;
            this.MenuItem_OpenFile.Visible = false;

            this.tsmi_BatchSetting.Visible = false;
            this.Menu_sep3.Visible = false;
            this.SubMenu_MeterPs.Visible = false;
            this.SubMenu_DefaultKey.Visible = false;
            this.tsmi_SetDcuKey_ToDCU.Visible = false;
            this.tsmi_SetMeterKey_ToMeter.Visible = false;
            this.toolbtn_config.Visible = false;
            this.Menu_Config.Visible = false;
        }

        protected override void Menu_Setting_Click(object sender, EventArgs e)
        {
            OptionNewForm optionfrm = new TunaOptiionForm(this.dlmsOper);
            // Meters are disconnected and visibility is reapplied only when the user confirms and
            // the options form sets bReLoad.
            if (optionfrm.ShowDialog() == DialogResult.OK && optionfrm.bReLoad)
            {
                DisconnAllMeter();
                CommandFuncVisible();
            }
        }

        protected override MeterForm GetMeterForm(XMLConfig xmlconfig, XmlNode xmlnode)
        {
            return new TunaMeterForm(xmlconfig, xmlnode);
        }

        /// <summary>
        /// Left empty: the serial check is done inside Connectmeter against the serial read from
        /// the meter.
        /// </summary>
        protected override void CheckMeterNo(ListViewItem item)
        {
        }

        protected override ConnectResult Connectmeter(ListViewItem item, string p)
        {
            ConnectResult res = default(ConnectResult);

            // A missing item, tag, meter or dlmsOper returns default(ConnectResult) without
            // touching the cursor or the meter.
            if (item == null || item.Tag == null) return res;
            ListObject obj = (ListObject)item.Tag;
            if (obj.meter == null || dlmsOper == null) return default(ConnectResult);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            try
            {
                DisonnectPrevConnMeter(obj);
                // A meter that is already connected returns ConnectOk at once, after any
                // previously connected meter has been dropped.
                res = obj.meter.connected;
                if (res == ConnectResult.ConnectOk)
                    return res;

                RecvSubFormMessage(Const.S_Conning);
                // The public association is needed only to read the meter's serial, which then
                // selects the key for the real connection.
                res = obj.meter.PublicConnect(this.dlmsOper);
                if (res != ConnectResult.ConnectOk)
                {
                    SetItemImage();
                    RecvSubFormMessageState(Const.S_ConnFail + ": Public Connect Fail", en_state.en_error);
                    return res;
                }

                if (!obj.meter.ReadMeterNo(this.dlmsOper, true))
                    return res;

                try
                {
                    // Leading zeros are ignored on both sides, so a meter reporting "00012345"
                    // matches a row showing "12345".
                    if (obj.meter.SerialInMeter.TrimStart('0').CompareTo(item.SubItems[1].Text.TrimStart('0')) == 0)
                    {
                        Disonnectmeter(obj);
                        // The key is chosen from the serial the meter reported, not from the row
                        // text, before the keyed Connect.
                        dlmsOper.GetClassDLMS.CurrentUsingKey = SmartSet.Global.GetCurrentUsingKey(obj.meter.SerialInMeter);
                        res = Connect(item);
                        if (res == ConnectResult.DlmsConnectFail)
                            RecvRejectAction(item);
                    }
                    else
                    {
                        // Searches all rows for the meter's actual serial; null means no row
                        // exists yet and a new record is offered.
                        ListViewItem settingMeterItem = FindItem(obj.meter.SerialInMeter);
                        String message = "The actual meter serial number is different from the selected meter serial number ,\r\n\r\n Click [OK] to " + ((settingMeterItem == null) ? "add a new meter archives." : "connect the corresponding archives.");
                        // The public association is dropped on either answer, so only a keyed
                        // connect to the matching record below can report success.
                        res = ConnectResult.ConnectFailed;
                        if (SmartSet.Global.GetAnswered("Warning", message, "OK", "Cancel"))
                        {
                            Disonnectmeter(obj);
                            if (settingMeterItem == null)
                                settingMeterItem = NewMeterAndItem(obj.meter.SerialInMeter);
                            if (settingMeterItem != null)
                            {
                                settingMeterItem.Selected = true;
                                this.listView1.EnsureVisible(settingMeterItem.Index);
                                this.CurrentItem = settingMeterItem;
                                if (settingMeterItem.Tag is ListObject)
                                {
                                    ListObject setObj = (ListObject)settingMeterItem.Tag;
                                    if (setObj.meter != null)
                                    {
                                        // The record takes the serial reported by the meter, so
                                        // the key lookup and later checks use the real value.
                                        setObj.meter.SerialInMeter = obj.meter.SerialInMeter;
                                        dlmsOper.GetClassDLMS.CurrentUsingKey = SmartSet.Global.GetCurrentUsingKey(setObj.meter.SerialInMeter);
                                        res = Connect(settingMeterItem);
                                        if(res == ConnectResult.DlmsConnectFail)
                                            RecvRejectAction(settingMeterItem);
                                    }
                                }
                            }
                        }
                        else
                        {
                            Disonnectmeter(obj);
                        }
                        // Item images are refreshed whichever answer the user gave.
                        SetItemImage();
                    }
                }
                catch (System.Exception compareEx)
                {
                    // Errors in the comparison and switching step are only logged; res keeps
                    // whatever value it had reached.
                    LoggingService.Error(compareEx.Message + "[SerialInMeter:" + obj.meter.SerialInMeter + " ListMeter:" + item.SubItems[1].Text + "]");
                }
            }
            catch (System.Exception ex)
            {
                // Any other error is shown in the status area; the finally block still restores
                // the cursor.
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            return res;
        }

        /// <summary>
        /// Builds a table from the serial column with leading zeros trimmed, skipping empty cells
        /// and keeping the first row for a duplicate serial. The Hashtable indexer returns null for
        /// an absent key, so an unknown serial yields null.
        /// </summary>
        private ListViewItem FindItem(string serialInMeter)
        {
            Hashtable table = new Hashtable();
            foreach (ListViewItem item in listView1.Items)
            {
                string key = item.SubItems[1].Text.TrimStart('0');
                if (!string.IsNullOrEmpty(item.SubItems[1].Text) && !table.ContainsKey(key))
                    table.Add(key, item);
            }
            return (ListViewItem)table[serialInMeter.TrimStart('0')];
        }

        /// <summary>
        /// Opens the meter dialog with the serial prefilled. On OK, it writes a Meter node with
        /// name, serialno, LowerAddr and UpperAddr under the concentrator node held in
        /// CurrentNode.Tag, then adds a matching list row and updates the meter count.
        /// </summary>
        protected ListViewItem NewMeterAndItem(string serialInMeter)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                // A null XML node makes the form describe a new meter rather than an existing one.
                MeterForm frmMeter = GetMeterForm(xmlconfig, null);
                MeterClass meter = GetMeterClass();
                meter.SerialInMeter = serialInMeter;
                // Wired the same way as other meters, so status messages from this meter reach the
                // main form.
                meter.onDelegateRec = new DelegateRecv(RecvSubFormMessage);
                meter.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);

                frmMeter.Meter = meter;
                frmMeter.Dlmsoper = dlmsOper;
                frmMeter.OnConnMeter = new DelegateConnectMeter(RecvConnMeter);

                if (frmMeter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string name = frmMeter.MeterName;
                    string serialno = frmMeter.MeterSerialNumber;
                    string lowAddr = frmMeter.LowerAddress;
                    string upAddr = frmMeter.UpperAddress;
                    XmlNode concentratorNode = (XmlNode)CurrentNode.Tag;
                    if (concentratorNode != null)
                    {
                        XmlNode meternode = xmlconfig.NewNode(concentratorNode, @"Meter");
                        XmlNode namenode = xmlconfig.NewNode(meternode, @"name");
                        xmlconfig.WriteString(namenode, name);
                        XmlNode serialnonode = xmlconfig.NewNode(meternode, @"serialno");
                        xmlconfig.WriteString(serialnonode, serialno);
                        XmlNode lowAddrNode = xmlconfig.NewNode(meternode, @"LowerAddr");
                        xmlconfig.WriteString(lowAddrNode, lowAddr);
                        XmlNode upAddrNode = xmlconfig.NewNode(meternode, @"UpperAddr");
                        xmlconfig.WriteString(upAddrNode, upAddr);

                        if (meter != null)
                        {
                            meter.name = name;
                            meter.serialno = serialno;
                            meter.LowerAddr = lowAddr;
                            meter.UpperAddr = upAddr;

                            ListViewItem item = new ListViewItem();

                            ListObject itemobj = default(ListObject);
                            itemobj.node = meternode;
                            itemobj.meter = meter;

                            // Index 1 is the image registered as "disconnect.gif" in
                            // InitializeComponent, since the new meter is not connected.
                            item.ImageIndex = 1;
                            item.Tag = itemobj;

                            listView1.Items.Add(item);

                            SetListItem(item);

                            ShowMeterCount(listView1.Items.Count.ToString());

                            return item;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Left empty, so no meter-number synchronisation runs for Tuna.
        /// </summary>
        protected override void SynMeterno(ListViewItem item)
        {
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Only overrides designer properties on controls inherited from the base form; layout is
        /// suspended around the changes and resumed afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TunaMainForm));

            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Consumer Name";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "connect.gif");
            this.imageList1.Images.SetKeyName(5, "colsuc.ico");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "concentrator.gif");
            // 
            // TunaMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(933, 569);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TunaMainForm";
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
