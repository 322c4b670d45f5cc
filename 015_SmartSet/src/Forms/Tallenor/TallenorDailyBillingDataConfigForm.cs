/*
 * Configures which capture objects a daily billing profile records, building on the energy load
 * profile form it inherits from. InitCaptureObjects fills captureObjectList with the entries on
 * offer, each given a name, a dotted OBIS code and three numbers. ShowCaptureObjects and
 * FillListItem copy loadProfile.CaptureObjects into lv_CaptureObjects. FillCaptureObj does the
 * reverse: it rebuilds loadProfile.CaptureObjects from the list view, adds the fixed time stamp,
 * counter and reset-time entries itself, and re-creates any hidden companion rows. Capture period
 * editing is switched off, both by an empty SetCapturePeriod and by hiding btn_setPeriod.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.Tallenor
{
    public partial class TallenorDailyBillingDataConfigForm : TallenorEnergyLoadProfileConfigForm
    {

        /// <summary>
        /// Parameterless constructor; it only builds the controls and passes no operator or profile
        /// to the base form.
        /// </summary>
        public TallenorDailyBillingDataConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the DLMS operator and profile to the base constructor first, so base state exists
        /// before this form's controls are built and its title is set.
        /// </summary>
        public TallenorDailyBillingDataConfigForm(DLMSOperator dlmsOper, LoadProfileExtend loadprofile)
            : base(dlmsOper, loadprofile)
        {
            InitializeComponent();    
            this.Title = " Daily billing profile config";
        }

        protected override void InitCaptureObjects()
        {
            // Creates the list only when the base has not already done so, and then appends to it
            // without clearing, so a second call would add every entry again.
            if (this.captureObjectList == null)
            {
                this.captureObjectList = new List<CaptureObjectEntity>();
            }
            this.captureObjectList.Add(new CaptureObjectEntity("Time stamp", "0.0.1.0.0.255", 8, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Active Energy-Wh", "1.0.1.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Export Active Energy-Wh", "1.0.2.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Reactive Energy-Varh", "1.0.3.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Export Reactive Energy-Varh", "1.0.4.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Billing Period Counter 2", "1.0.0.1.3.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Time stamp of Last Reset 2", "1.0.0.1.5.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Q1 Reactive Energy-Varh", "1.0.5.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Q2 Reactive Energy-Varh", "1.0.6.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Q3 Reactive Energy-Varh", "1.0.7.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Q4 Reactive Energy-Varh", "1.0.8.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Active Energy Wh Rate A", "1.0.1.8.1.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Active Energy Wh Rate B", "1.0.1.8.2.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Active Energy Wh Rate C", "1.0.1.8.3.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Active Energy Wh Rate D", "1.0.1.8.4.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Active Energy Wh Rate E", "1.0.1.8.5.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Import Active Energy Wh Rate F", "1.0.1.8.6.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Reactive Energy varh Q1 Rate A", "1.0.5.8.1.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Reactive Energy varh Q1 Rate B", "1.0.5.8.2.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Reactive Energy varh Q1 Rate C", "1.0.5.8.3.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Reactive Energy varh Q1 Rate D", "1.0.5.8.4.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Reactive Energy varh Q1 Rate E", "1.0.5.8.5.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Reactive Energy varh Q1 Rate F", "1.0.5.8.6.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Meter Serial Number", "0.0.96.1.0.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Manufacturer serial number", "0.0.96.1.1.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("SPPA serial number", "0.0.96.1.2.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Meter Model", "0.0.96.1.3.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Firmware Version", "1.0.0.2.0.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Meter Phase Type", "1.0.0.2.4.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("CT Ratio (num)", "1.0.0.4.2.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("VT Ratio (num)", "1.0.0.4.3.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("CT Ratio (den)", "1.0.0.4.5.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("VT Ratio (den)", "1.0.0.4.6.255", 1, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Active Energy-Wh-Export+Import", "1.0.15.8.0.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Active Energy-Wh-Export+Import Rate A", "1.0.15.8.1.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Active Energy-Wh-Export+Import Rate B", "1.0.15.8.2.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Active Energy-Wh-Export+Import Rate C", "1.0.15.8.3.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Active Energy-Wh-Export+Import Rate D", "1.0.15.8.4.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Active Energy-Wh-Export+Import Rate E", "1.0.15.8.5.255", 3, 2, 0));
            this.captureObjectList.Add(new CaptureObjectEntity("Cumulative Active Energy-Wh-Export+Import Rate F", "1.0.15.8.6.255", 3, 2, 0));
        }

        protected override void ShowCaptureObjects()
        {
            this.lv_CaptureObjects.Items.Clear();
            if (loadProfile != null)
            {
                // GetStartIndex lets the base decide how many leading capture objects stay out of
                // the view.
                for (int i = GetStartIndex(); i < loadProfile.CaptureObjects.Count; i++)
                {
                    CaptureObject captureObj = loadProfile.CaptureObjects[i];
                    ListViewItem item = new ListViewItem();
                    item.ImageIndex = -1;
                    item.Tag = captureObj;
                    // Class 4 attribute 2 entries are hidden because FillCaptureObj rebuilds one
                    // in front of every class 4 attribute 5 entry, and the attribute 5 row
                    // displays as "2,5". Skipped objects leave no gap, because row numbers come
                    // from ListViewItem.Index and not from i.
                    if (!(captureObj.ClassId == 4 && captureObj.AttributeIndex == 2))
                    {
                        // The item is added before FillListItem runs because its row number comes
                        // from item.Index, which is -1 for an item not yet in a list, and that
                        // would show as "0".
                        this.lv_CaptureObjects.Items.Add(item);
                        FillListItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds all columns from the CaptureObject in Tag: row number, display OBIS, class id,
        /// attribute, data index and description. Clearing SubItems first makes repeated calls
        /// replace the columns rather than append to them.
        /// </summary>
        protected override void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                CaptureObject captureObj = (CaptureObject)item.Tag;
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(GetDispayOBIS(captureObj.OBIS));
                item.SubItems.Add(captureObj.ClassId.ToString());
                // A class 4 attribute 5 object is shown as "2,5", for example, so that one row
                // stands for both itself and the hidden attribute 2 object.
                if (captureObj.ClassId == 4 && captureObj.AttributeIndex == 5)
                {
                    item.SubItems.Add("2," + captureObj.AttributeIndex.ToString());
                }
                else
                {
                    item.SubItems.Add(captureObj.AttributeIndex.ToString());
                }
                item.SubItems.Add(captureObj.DataIndex.ToString());
                // The description lookup is keyed on OBIS, class id and attribute, and null is
                // passed for its last argument.
                item.SubItems.Add(this.GetObisDescription(captureObj.OBIS, captureObj.ClassId.ToString(), captureObj.AttributeIndex.ToString(), null));
            }
        }

        protected override void FillCaptureObj()
        {
            if (loadProfile != null)
            {
                List<CaptureObject> captureObjects = new List<CaptureObject>();
                foreach (ListViewItem item in this.lv_CaptureObjects.Items)
                {
                    CaptureObject captureObj = (CaptureObject)item.Tag;
                    // These OBIS codes are dropped from what the user listed because the code
                    // after the loop places the fixed entries itself. The hex literal is the same
                    // code as 0.0.1.0.0.255 written one byte at a time: 0 gives 00, 1 gives 01 and
                    // 255 gives FF.
                    if (captureObj.OBIS == "0000010000FF" || 
                        captureObj.OBIS == Common.Common.OBISCode2Hex("1.0.0.1.2.255") ||
                        captureObj.OBIS == Common.Common.OBISCode2Hex("1.0.0.1.0.255") ||
                        captureObj.OBIS == Common.Common.OBISCode2Hex("1.0.0.1.3.255") ||
                        captureObj.OBIS == Common.Common.OBISCode2Hex("1.0.0.1.5.255"))
                    {
                        continue;
                    }
                    // Here the attribute 2 object hidden by ShowCaptureObjects is restored, always
                    // with data index 0, directly in front of its attribute 5 object. A row with
                    // OBIS X in class 4 therefore yields (X, 4, 2, 0) and then (X, 4, 5, its data
                    // index).
                    if (captureObj.ClassId == 4 && captureObj.AttributeIndex == 5)
                    {
                        CaptureObject attr2Obj = new CaptureObject();
                        attr2Obj.ClassId = captureObj.ClassId;
                        attr2Obj.OBIS = captureObj.OBIS;
                        attr2Obj.AttributeIndex = 2;
                        attr2Obj.DataIndex = 0;
                        captureObjects.Add(attr2Obj);
                    }
                    captureObjects.Add(captureObj);
                }
                //插入时钟序列
                CaptureObject clockObj = new CaptureObject();

                clockObj.ClassId = 8;
                clockObj.OBIS = "0000010000FF";
                clockObj.AttributeIndex = 2;
                clockObj.DataIndex = 0;
                // Whether Contains finds the entry depends on the equality that CaptureObject
                // defines. When it reports the entry as absent, Insert puts it at a fixed index,
                // 0, 1 or 2, ahead of the objects the user chose.
                if (!captureObjects.Contains(clockObj))
                {
                    captureObjects.Insert(0, clockObj);
                }
                clockObj.ClassId = 1;
                clockObj.OBIS = Common.Common.OBISCode2Hex("1.0.0.1.3.255");
                clockObj.AttributeIndex = 2;
                clockObj.DataIndex = 0;
                if (!captureObjects.Contains(clockObj))
                {
                    captureObjects.Insert(1, clockObj);
                }
                clockObj.ClassId = 1;
                clockObj.OBIS = Common.Common.OBISCode2Hex("1.0.0.1.5.255");
                clockObj.AttributeIndex = 2;
                clockObj.DataIndex = 0;
                if (!captureObjects.Contains(clockObj))
                {
                    captureObjects.Insert(2, clockObj);
                }
                // The rebuilt list replaces the profile's capture objects as a whole; nothing from
                // the old list is kept except through the list view rows.
                loadProfile.CaptureObjects = captureObjects;
            }
        }

        /// <summary>
        /// For each row, every later row whose "OBIS" sub-item matches is removed, and its
        /// attribute is merged into the first row with the smaller number first. For example,
        /// attributes 5 and 2 give "2,5". Sub-items are looked up by key, so this relies on the
        /// sub-items being named "OBIS" and "Attribute".
        /// </summary>
        private void MergeObisSameItem()
        {
            for (int i = 0; i < this.lv_CaptureObjects.Items.Count; i++)
            {
                string obisText = this.lv_CaptureObjects.Items[i].SubItems["OBIS"].ToString();
                string attributeText = this.lv_CaptureObjects.Items[i].SubItems["Attribute"].ToString();
                for (int j = i + 1; j < this.lv_CaptureObjects.Items.Count; j++)
                {
                    ListViewItem item = this.lv_CaptureObjects.Items[j];
                    string currentObis = item.SubItems["OBIS"].ToString();
                    if (obisText == currentObis)
                    {
                        string currentAttribute = item.SubItems["Attribute"].ToString();
                        this.lv_CaptureObjects.Items.Remove(item);
                        this.lv_CaptureObjects.Items[i].SubItems["Attribute"].Text = int.Parse(attributeText) < int.Parse(currentAttribute) ? attributeText + "," + currentAttribute : currentAttribute + "," + attributeText;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true for the time stamp and the two 1.0.0.1.x entries, the same three objects
        /// that FillCaptureObj inserts itself. Both sides of each test are hex-form OBIS strings.
        /// </summary>
        protected override bool LockItem(string obis)
        {
            if (obis == Common.Common.OBISCode2Hex("0.0.1.0.0.255") ||
                        obis == Common.Common.OBISCode2Hex("1.0.0.1.3.255") ||
                        obis == Common.Common.OBISCode2Hex("1.0.0.1.5.255"))
            {
                return true;
            }
            return false;
        }
        private void cb_captureObj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the CaptureObjectEntity stored in the selected combo item's value and shows
            // its name and attribute in the labels inside panel4. The designer leaves panel4
            // hidden.
            SmartSet.Forms.Tallenor.TallenorEnergyLoadProfileConfigForm.CaptureObjectEntity entity = ((ComboBoxItem)cb_captureObj.SelectedItem).value as CaptureObjectEntity;
            lb_description.Text = entity.name;
            lb_Attribute.Text = entity.attr.ToString();
        }

        /// <summary>
        /// Left empty so that the base form's period setting does nothing on this form, whatever
        /// IsDoSaveToBinFile says.
        /// </summary>
        protected override void SetCapturePeriod(bool IsDoSaveToBinFile = false)
        {
        }

        private void TallenorDailyBillingDataConfigForm_Load(object sender, EventArgs e)
        {
            // The designer already hides this button; it is hidden again here when the form loads.
            this.btn_setPeriod.Visible = false;
        }

        /// <summary>
        /// Has an empty body, so clicking btn_Del takes no action through this handler.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            
        }
    }
}
