/*
 * Configures an energy load profile through a form built on the base load-profile form. On load it
 * hides the period text box and the sort controls, shows a period combo in minutes, and fills a
 * capture-object combo from a fixed list of eleven entries. Choosing an entry and pressing Add
 * converts its OBIS code to hex, rejects duplicates and appends a row to the capture list view.
 * FillCaptureObj writes the rows back to the profile with the clock entry forced to the front.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Tallenor
{
    public partial class TallenorEnergyLoadProfileConfigForm : Configure.AmberDefineLoadProfileForm
    {
        /// <summary>
        /// One selectable capture object: a display name, a dotted OBIS code, and the class,
        /// attribute and data index used when it is added to the profile. attrEx is set only by the
        /// six-argument constructor and stays 0 otherwise.
        /// </summary>
        protected class CaptureObjectEntity
        {
            public String name;
            public String obis;
            public int classid;
            public int attr;
            public int dataIndex;
            public int attrEx;

            public CaptureObjectEntity(String _name, String _obis, int _classid, int _attr, int _dataIndex)
            {
                this.name = _name;
                this.obis = _obis;
                this.classid = _classid;
                this.attr = _attr;
                this.dataIndex = _dataIndex;
            }
            /// <summary>
            /// In this constructor attrEx comes before dataIndex, so the order of the last two
            /// arguments differs from the five-argument form.
            /// </summary>
            public CaptureObjectEntity(String _name, String _obis, int _classid, int _attr, int _attrEx, int _dataIndex)
            {
                this.name = _name;
                this.obis = _obis;
                this.classid = _classid;
                this.attr = _attr;
                this.dataIndex = _dataIndex;
                this.attrEx = _attrEx;
            }
        }
        /// <summary>
        /// Created and filled by InitCaptureObjects on form load, then read by FillCapObjCommbox;
        /// it is null before that.
        /// </summary>
        protected List<CaptureObjectEntity> captureObjectList;

        /// <summary>
        /// Used by the designer; no operator or profile is passed to the base form.
        /// </summary>
        public TallenorEnergyLoadProfileConfigForm()
        {
            InitializeComponent();
        }

        public TallenorEnergyLoadProfileConfigForm(DLMSOperator dlmsOper, LoadProfileExtend loadprofile)
            : base(dlmsOper,loadprofile)
        {
            InitializeComponent();
            Title = "Energy Load Profile Config";
        }

        /// <summary>
        /// InitCaptureObjects must run before FillCapObjCommbox, because the latter reads
        /// captureObjectList without a null check.
        /// </summary>
        private void TallenorEnergyLoadProfileConfig_Load(object sender, EventArgs e)
        {
            // Load Profile attributes
            tb_Period.Visible = false;
            cb_period.Visible = true;
            btn_SetProfileEntries.Visible = false;

            // Sort method attributes
            lab_SortMethod.Visible = false;
            cb_SortMethod.Visible = false;
            btn_SetSortMethod.Visible = false;

            // Sort object attributes
            gbSortObject.Visible = false;

            lab_period.Text = "Period(min)";

            bSetSortMethod = false;
            bSetSortObject = false;

            InitCaptureObjects();
            FillCapObjCommbox();

            // These choices are minutes, matching the label set above; GetCapturePeriodValue and
            // ShowCapturePeriod convert between them and the profile's stored period.
            string[] Value = { "1", "5", "10", "15", "30", "60" };
            cb_period.Items.Clear();
            cb_period.Items.AddRange(Value);
          
        }
        /// <summary>
        /// Appends eleven fixed entries, all with attribute 2 and data index 0: a clock time stamp
        /// (class 8), eight energy registers (class 3) and two class 1 objects. The list is not
        /// cleared first, so a second call adds every entry again.
        /// </summary>
        protected virtual void InitCaptureObjects()
        {

            if (captureObjectList == null)
            {
                captureObjectList = new List<CaptureObjectEntity>();

            }
            captureObjectList.Add(new CaptureObjectEntity("Time stamp", "0.0.1.0.0.255", 8, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Import Active Energy - wh", "1.0.1.29.0.255", 3, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Export Active Energy - wh", "1.0.2.29.0.255", 3, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Import Reactive Energy -varh", "1.0.3.29.0.255", 3, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Export Reactive Energy -varh", "1.0.4.29.0.255", 3, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Reactive (Q1) Energy - varh", "1.0.5.29.0.255", 3, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Reactive (Q2) Energy - varh ", "1.0.6.29.0.255", 3, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Reactive (Q3) Energy - varh ", "1.0.7.29.0.255", 3, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Reactive (Q4) Energy - varh ", "1.0.8.29.0.255", 3, 2, 0));

            captureObjectList.Add(new CaptureObjectEntity("Status", "0.0.96.10.1.255", 1, 2, 0));
            captureObjectList.Add(new CaptureObjectEntity("Sequence Number", "0.0.96.10.5.255", 1, 2, 0));
            

        }
        /// <summary>
        /// Each item shows the entry name and carries the entity itself as its value, which
        /// btn_Add_Click casts back. An empty list leaves the combo empty.
        /// </summary>
        private void FillCapObjCommbox()
        {
            cb_captureObj.Items.Clear();
            if (captureObjectList.Count > 0)
            {
                foreach (CaptureObjectEntity captureObj in captureObjectList)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.text = captureObj.name;
                    item.value = captureObj;

                    cb_captureObj.Items.Add(item);
                }

            }
        }

        /// <summary>
        /// These three overrides give fixed results: start index 0, and no reading of the sort
        /// method or sort object, whose controls are hidden on load.
        /// </summary>
        protected override int GetStartIndex()
        {
            return 0;
        }
        protected override void ReadSortObject()
        {
            return;
        }

        protected override void ReadSortMethod()
        {
            return;
        } 

        /// <summary>
        /// With no selection nothing happens. If the OBIS conversion throws, a message is shown and
        /// obis stays empty. A row is added only when obis is nonempty, the class id is nonzero and
        /// FindCaptureObj reports no entry with the same OBIS, class, attribute and data index.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            if (cb_captureObj.SelectedIndex < 0)
            {
                return;
            }

            CaptureObjectEntity captureObj = (((ComboBoxItem)cb_captureObj.SelectedItem).value as CaptureObjectEntity);
            string obis = "";
            try
            {
                obis = Common.Common.OBISCode2Hex(captureObj.obis);
            }
            catch
            {
                Common.Forms.DialogForm.Msg(" OBIS code error.");
                obis = "";
            }

            if (!String.IsNullOrEmpty(obis)
                && captureObj.classid != 0)
            {
                if (FindCaptureObj(obis,
                                  (UInt16)captureObj.classid,
                                  (SByte)captureObj.attr,
                                  (UInt16)captureObj.dataIndex))
                {
                    Common.Forms.DialogForm.Msg("The capture object has existed in this profile.");
                    return;
                }
               

                // The row keeps the DLMS object in its Tag, and FillListItem derives the visible
                // text from it. The attribute is cast to SByte and the class id and data index to
                // UInt16.
                Melsazo.DLMS.CaptureObject obj = new Melsazo.DLMS.CaptureObject();
                obj.OBIS = obis;
                obj.ClassId = (UInt16)captureObj.classid;
                obj.AttributeIndex = (SByte)captureObj.attr;
                obj.DataIndex = (UInt16)captureObj.dataIndex;


                ListViewItem item = new ListViewItem();
                item.Tag = obj;
                lv_CaptureObjects.Items.Add(item);

                FillListItem(item);
                SortListview(lv_CaptureObjects);
            }
        }

        /// <summary>
        /// Builds a new list on each call. The clock object (class 8, attribute 2) is always
        /// inserted first, and any row with that same OBIS string is skipped, so the time stamp
        /// appears exactly once and at the front. With a null loadProfile nothing changes.
        /// </summary>
        protected override void FillCaptureObj()
        {
            if (loadProfile != null)
            {
                System.Collections.Generic.List<Melsazo.DLMS.CaptureObject> capObjList = new System.Collections.Generic.List<Melsazo.DLMS.CaptureObject>();

                Melsazo.DLMS.CaptureObject dateTimeObj = new Melsazo.DLMS.CaptureObject();
                dateTimeObj.ClassId = 8;    // Clock
                dateTimeObj.OBIS = "0000010000FF";
                dateTimeObj.AttributeIndex = 2;
                dateTimeObj.DataIndex = 0;

                capObjList.Add(dateTimeObj); // Add date at the begin

                foreach (ListViewItem item in lv_CaptureObjects.Items)
                {
                    Melsazo.DLMS.CaptureObject obj = (Melsazo.DLMS.CaptureObject)item.Tag;
                    if (obj.OBIS != "0000010000FF") // Remove time stamp
                    {
                        capObjList.Add(obj);
                    }
                }

                loadProfile.CaptureObjects = capObjList;

            }
        }

        /// <summary>
        /// Parses the combo text as UInt16 minutes for Global.MinToSec. CheckPeriod rejects only
        /// empty text; text that is not a number in the UInt16 range makes Convert.ToUInt16 throw.
        /// </summary>
        protected override uint GetCapturePeriodValue()
        {
            return Global.MinToSec(Convert.ToUInt16(cb_period.Text));
        }

        protected override bool CheckPeriod()
        {

            if (string.IsNullOrEmpty(cb_period.Text))
            {
                Common.Forms.DialogForm.Msg(lab_period.Text + " shouldn't be null.");
                return false;
            }
            return true;

        }

        /// <summary>
        /// Returns true for the clock time stamp, 0.0.96.10.5.255 and 0.0.96.10.6.255, comparing
        /// hex forms. All three codes are converted again on every call, and the last one is not
        /// among the combo entries.
        /// </summary>
        protected override bool LockItem(String  obis)
        {
            if (obis == Common.Common.OBISCode2Hex("0.0.1.0.0.255")
                || (obis == Common.Common.OBISCode2Hex("0.0.96.10.5.255"))
                || (obis == Common.Common.OBISCode2Hex("0.0.96.10.6.255")))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A CapturePeriod of UInt32.MaxValue counts as unset and clears the combo selection. Any
        /// other value goes through Global.SecToMin and is set as text, which need not be one of
        /// the six presets.
        /// </summary>
        protected override void ShowCapturePeriod()
        {
            if (loadProfile != null)
            {
                if (loadProfile.CapturePeriod != UInt32.MaxValue)
                {
                    string period = (Global.SecToMin(loadProfile.CapturePeriod)).ToString();
                    cb_period.Text = period.ToString();
                }
                else
                {
                    cb_period.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// This handler removes nothing itself; it only re-fills the rows through SortListview.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            SortListview(lv_CaptureObjects);
        }
        /// <summary>
        /// Does not reorder anything: it calls FillListItem on each row, so each row's text is
        /// recomputed in its current position.
        /// </summary>
        protected void SortListview(ListView lv)
        {

            foreach (ListViewItem item in lv.Items)
            {
                FillListItem(item);
            }

        }

    }
}
