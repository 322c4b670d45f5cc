using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms
{
    /// <summary>
    /// The billing data of the meter's billing profile: Read fetches the whole profile buffer and
    /// every table shows one row per billing period ("History n"), the maximum demand tables a value
    /// row and a "Datetime" row per period. Each OBIS list names the capture objects of one table, in
    /// column order; InitOBisList fills them.
    /// </summary>
    public class BillingDataForm : BasicForm
    {
        protected DLMSOperator dlmsoper;
        protected LoadProfileClass billingprofile;
        protected int BillHistoryCount = 0;
        protected List<string> activeenergyobis = new List<string>();
        protected List<string> reactiveenergyobis = new List<string>();
        protected List<string> appenergyobis = new List<string>();
        protected List<string> activemdobis = new List<string>();
        protected List<string> appmdobis = new List<string>();
        protected List<string> pfdataobis = new List<string>();
        protected List<string> billdateobis = new List<string>();

        protected TabControl tabControl1 = new TabControl();
        protected TabPage tabPage1 = new TabPage("Energy");
        protected TabControl tabControl2 = new TabControl();
        protected TabPage tab_EnergyActive = new TabPage("Active");
        protected TabPage tab_EnergyReactive = new TabPage("Reactive");
        protected TabPage tab_EnergyApparent = new TabPage("Apparent");
        protected TabPage tab_MD = new TabPage("Maximum demand");
        protected TabControl tabControl3 = new TabControl();
        protected TabPage tab_MDActive = new TabPage("Active");
        protected TabPage tab_MDApparent = new TabPage("Apparent");
        protected TabPage tab_Pf = new TabPage("Power factor");
        protected TabPage tab_BillingTime = new TabPage("Billing time");
        protected ColumnHeader columnHeader7 = new ColumnHeader { Text = "+R", Width = 116 };
        protected ColumnHeader columnHeader8 = new ColumnHeader { Text = "-R", Width = 116 };
        protected ListView lv_energyactive, lv_energyreactive, lv_energyapparent, lv_mdactive, lv_mdapparent, lv_other, lv_billdate;
        protected Panel panel2 = new Panel();
        protected Button btn_read = new Button();
        protected Button btn_exit = new Button();

        public BillingDataForm()
        {
            Text = "Billing data";
            ClientSize = new Size(633, 565);
            lv_energyactive = NewListView(tab_EnergyActive, "Period", 9);
            lv_energyreactive = NewListView(tab_EnergyReactive, "Period", 0);
            lv_energyreactive.Columns.AddRange(new[] { columnHeader7, columnHeader8 });
            lv_energyapparent = NewListView(tab_EnergyApparent, "Period", 9);
            lv_mdactive = NewListView(tab_MDActive, "Period", 9);
            lv_mdapparent = NewListView(tab_MDApparent, "Period", 9);
            lv_other = NewListView(tab_Pf, "Period", 1);
            lv_billdate = NewListView(tab_BillingTime, "Period", 1);
            tabControl2.Dock = DockStyle.Fill;
            tabControl2.TabPages.AddRange(new[] { tab_EnergyActive, tab_EnergyReactive, tab_EnergyApparent });
            tabPage1.Controls.Add(tabControl2);
            tabControl3.Dock = DockStyle.Fill;
            tabControl3.TabPages.AddRange(new[] { tab_MDActive, tab_MDApparent });
            tab_MD.Controls.Add(tabControl3);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.TabPages.AddRange(new[] { tabPage1, tab_MD, tab_Pf, tab_BillingTime });
            panel2.Dock = DockStyle.Bottom;
            panel2.Height = 46;
            btn_read.SetBounds(389, 4, 111, 38);
            btn_read.Text = "Read";
            btn_read.Click += btn_read_Click;
            btn_exit.SetBounds(510, 4, 111, 38);
            btn_exit.Text = "Exit";
            btn_exit.Click += (s, e) => { if (onDelagateClose != null) onDelagateClose(); };
            panel2.Controls.AddRange(new Control[] { btn_read, btn_exit });
            Controls.Add(tabControl1);
            Controls.Add(panel2);
        }

        public BillingDataForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile) : this()
        {
            dlmsoper = _dlmsoper;
            billingprofile = _billingprofile;
            Load += (s, e) => InitOBisList();
        }

        /// <summary>
        /// A table with the period column, the total and tariffs-1 tariff columns (none for 0).
        /// </summary>
        private static ListView NewListView(TabPage page, string first, int tariffs)
        {
            ListView lv = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            lv.Columns.Add(first, 83);
            if (tariffs > 0)
                lv.Columns.Add("Total", 116);
            for (int i = 1; i < tariffs; i++)
                lv.Columns.Add("T" + i, 116);
            page.Controls.Add(lv);
            return lv;
        }

        /// <summary>
        /// The OBIS codes of the DLMS billing profile: energy and demand total and tariffs 1 to 8,
        /// power factor and the billing date.
        /// </summary>
        protected virtual void InitOBisList()
        {
            for (int i = 0; i <= 8; i++)
            {
                activeenergyobis.Add("1.0.1.8." + i + ".255");
                appenergyobis.Add("1.0.9.8." + i + ".255");
                activemdobis.Add("1.0.1.6." + i + ".255");
                appmdobis.Add("1.0.9.6." + i + ".255");
            }
            reactiveenergyobis.Add("1.0.3.8.0.255");
            reactiveenergyobis.Add("1.0.4.8.0.255");
            pfdataobis.Add("1.0.13.9.0.255");
            billdateobis.Add("0.0.0.1.2.255");
        }

        protected virtual void btn_read_Click(object sender, EventArgs e)
        {
            if (billingprofile == null || dlmsoper == null)
                return;
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_Reading);
            Global.IsReadProfile = true;
            try
            {
                if (billingprofile.FillCaptureObject(dlmsoper) && billingprofile.GetProfileList(dlmsoper))
                    FillListView();
                else
                    ShowStatusText(Const.S_Read + Const.S_Fail + ": " + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.IsReadProfile = false;
                Global.End((Button)sender, this);
            }
        }

        protected virtual void FillListView()
        {
            ClearAllListView();
            if (billingprofile.profilelists.Count > 0)
            {
                BillHistoryCount = billingprofile.profilelists[0].Count;
                StatusText = "Billing count | " + BillHistoryCount;
                InitListView();
            }
            else
                StatusText = "Billing count | 0";
            ShowStatusText(StatusText);
            if (BillHistoryCount > 0)
                FillObisTolv();
            InitLvTariffNum();
        }

        protected virtual void FillObisTolv()
        {
            FillObisUnitToLv(lv_energyactive, activeenergyobis);
            FillObisUnitToLv(lv_energyreactive, reactiveenergyobis);
            FillObisUnitToLv(lv_energyapparent, appenergyobis);
            FillMdObisToLv(lv_mdactive, activemdobis);
            FillMdObisToLv(lv_mdapparent, appmdobis);
            FillObisUnitToLv(lv_other, pfdataobis);
            FillObisNoUnitLv(lv_billdate, billdateobis);
        }

        protected virtual void InitListView()
        {
            for (int i = 0; i < BillHistoryCount; i++)
            {
                string period = "History " + (i + 1);
                foreach (ListView lv in new[] { lv_energyactive, lv_energyreactive, lv_energyapparent, lv_other, lv_billdate })
                    Global.FillListViewItem(lv, period, Color.White);
                foreach (ListView lv in new[] { lv_mdactive, lv_mdapparent })
                {
                    Global.FillListViewItem(lv, period, Color.White);
                    Global.FillListViewItem(lv, "Datetime", Color.LightYellow);
                }
            }
        }

        protected virtual void InitLvTariffNum()
        {
            foreach (ListView lv in new[] { lv_energyactive, lv_energyapparent, lv_mdactive, lv_mdapparent })
                Global.InitListViewCol(lv, 9);
        }

        protected virtual void ClearAllListView()
        {
            foreach (ListView lv in new[] { lv_energyactive, lv_energyreactive, lv_energyapparent, lv_mdactive, lv_mdapparent, lv_other, lv_billdate })
                lv.Items.Clear();
        }

        /// <summary>
        /// The list view column of the i-th code of an OBIS list: data starts after the period.
        /// </summary>
        protected virtual int GetColumn(int i)
        {
            return i + 1;
        }

        /// <summary>
        /// The value as shown, from the raw value of capture object capindex.
        /// </summary>
        protected virtual string ParseScaleUnit(string value, int capindex)
        {
            return Global.ParseThusandPos(value);
        }

        protected CaptureIndex GetCapObjIndex(string obis)
        {
            return GetCapObjIndex(obis, null);
        }

        private CaptureIndex GetCapObjIndex(string obis, string attr)
        {
            CaptureIndex ci = new CaptureIndex();
            ci.index = -1;
            if (billingprofile != null && billingprofile.DefCaptureObjects != null)
            {
                for (int i = 0; i < billingprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject dco = billingprofile.DefCaptureObjects[i];
                    if (dco.OBISCode == obis && (attr == null || dco.AttributeID == attr))
                    {
                        ci.index = i;
                        ci.defcapobj = dco;
                        break;
                    }
                }
            }
            return ci;
        }

        /// <summary>
        /// Period i's value of the j-th code goes to row i, column GetColumn(j), with its unit.
        /// </summary>
        protected void FillObisUnitToLv(ListView lv, List<string> obislist)
        {
            FillRows(lv, obislist, null, 1, 0, (value, ci) => ParseScaleUnit(value, ci.index) + SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(ci.defcapobj.UnitID));
        }

        /// <summary>
        /// Demand registers: the value (attribute 2) on the period's first row, the time it was
        /// captured (attribute 5) on its "Datetime" row.
        /// </summary>
        protected void FillMdObisToLv(ListView lv, List<string> obislist)
        {
            FillRows(lv, obislist, "2", 2, 0, (value, ci) => ParseScaleUnit(value, ci.index) + SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(ci.defcapobj.UnitID));
            FillRows(lv, obislist, "5", 2, 1, (value, ci) => Global.ParseIllegalDate(value));
        }

        protected void FillObisNoUnitLv(ListView lv, List<string> obislist)
        {
            FillRows(lv, obislist, null, 1, 0, (value, ci) => Global.ParseDate(value));
        }

        private void FillRows(ListView lv, List<string> obislist, string attr, int rowsPerPeriod, int row, Func<string, CaptureIndex, string> show)
        {
            if (lv == null || obislist == null || billingprofile == null || billingprofile.profilelists == null)
                return;
            for (int j = 0; j < obislist.Count; j++)
            {
                CaptureIndex ci = GetCapObjIndex(SmartSet.Common.Common.OBISCode2Hex(obislist[j]), attr);
                if (ci.index == -1 || billingprofile.profilelists.Count <= ci.index || GetColumn(j) >= lv.Columns.Count)
                    continue;
                for (int i = 0; i < billingprofile.profilelists[ci.index].Count; i++)
                {
                    int item = i * rowsPerPeriod + row;
                    if (item < lv.Items.Count)
                    {
                        while (lv.Items[item].SubItems.Count <= GetColumn(j))
                            lv.Items[item].SubItems.Add("");
                        lv.Items[item].SubItems[GetColumn(j)].Text = show(billingprofile.profilelists[ci.index][i].Value, ci);
                    }
                }
            }
        }
    }
}
