/*
 * Configures which capture objects a load profile records, building on the shared load profile
 * parameter form. When the base form asks for FillInterface, channel 1's combo box is filled from
 * the profile's defined capture objects, filtered by the profile's issp flag, and the same items
 * are copied into the other channel combos. FillCaptureObj turns the screen back into a capture
 * object list: two fixed entries first, then each active channel that has a selection, then
 * whatever FillOtherCapObjs adds. Writing to the meter requires a password and then a
 * confirmation, while saving to file stores the profile in an XML configuration object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.TUNA
{
    public partial class TunaLoadProfileConfigForm : LoadProfileParamForm
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public TunaLoadProfileConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overloading constructor
        /// </summary>
        /// <param name="_dlmsoper"></param>
        /// <param name="_loadprofile"></param>
        public TunaLoadProfileConfigForm(DLMSOperator _dlmsoper, LoadProfileExtend _loadprofile)
            : base(_dlmsoper, _loadprofile)
        {
            // Required by designer
            InitializeComponent();
        }

        #region function

        /// <summary>
        /// <see cref="LoadProfileParamForm#FillInterface"/>
        /// </summary>
        protected override void FillInterface()
        {
            FillCaptureCombox();
            ShowCaptureObject();
            ShowCapturePeriod();
        }

        private void FillCaptureCombox()
        {
            // Channel 1 is the only combo built from the profile, and it then serves as the item
            // source for the rest, so every channel offers the same choices. The same ComboBoxItem
            // references are added to each list rather than new items.
            FillCaptureCombox(cb_Chn1_display);
            int ChnNum = GetChannelNumber();
            // Starts at 2 because channel 1 is already filled; with the default GetChannelNumber
            // of 8, cb_Chn2_display through cb_Chn8_display receive copies. A name that
            // FindControl can't resolve is skipped.
            for (int i = 2; i <= ChnNum; i++)
            {
                ComboBox Cb = (ComboBox)FindControl("cb_Chn" + i + "_display");
                if (Cb != null)
                {
                    Cb.Items.Clear();
                    foreach (var item in this.cb_Chn1_display.Items)
                    {
                        Cb.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Subclasses override this to change how many channel combos receive the item list;
        /// FillCaptureObj still checks channels 1 to 8 on its own.
        /// </summary>
        protected virtual int GetChannelNumber()
        {
            return 8;
        }

        /// <param name="cb"></param>
        private void FillCaptureCombox(ComboBox cb)
        {
            // Nothing happens unless the profile is a TunaLoadProfileClass, because the defined
            // capture object list lives on that type; otherwise the combo keeps whatever items it
            // already had.
            if (cb != null && loadprofile != null && loadprofile is TunaLoadProfileClass)
            {
                TunaLoadProfileClass tmplprofile = loadprofile as TunaLoadProfileClass;
                cb.Items.Clear();

                if (tmplprofile.definedCapObjList != null)
                {
                    foreach (CaptureObjectEx capobj in tmplprofile.definedCapObjList)
                    {
                        // With issp set, objects typed CURVE or BOTH are offered; otherwise, MDI
                        // or BOTH. So a BOTH object appears in either mode, while a CURVE object
                        // is hidden when issp is false.
                        if ((loadprofile.issp && (capobj.type == (int)CAPOBJECT_TYPE.CURVE || capobj.type == (int)CAPOBJECT_TYPE.BOTH)) ||
                            (!loadprofile.issp && (capobj.type == (int)CAPOBJECT_TYPE.MDI || capobj.type == (int)CAPOBJECT_TYPE.BOTH)))
                        {
                            // The item's value keeps the whole CaptureObjectEx, which
                            // GetSelectedCapObj, ShowOBISText, SelectCapObjCombox and
                            // GetComboxOBIS later cast back.
                            ComboBoxItem cbitem = new ComboBoxItem();
                            cbitem.text = capobj.name;
                            cbitem.value = capobj;
                            cb.Items.Add(cbitem);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// <see cref="LoadProfileParamForm#FillCaptureObj"/>
        /// </summary>
        protected override void FillCaptureObj()
        {
            if (loadprofile != null)
            {
                // A fresh list is built on every call and replaces loadprofile.CaptureObjects at
                // the end, so an unchecked channel drops out instead of keeping its former object.
                List<CaptureObject> capobjs = new List<CaptureObject>();
                CaptureObject capobj;

                #region get select captur objects

                // Date and Time
                capobj = new CaptureObject();
                // These two fixed entries always lead the list, whatever the channels hold. For
                // example, with only channels 1 and 3 active, index 0 and 1 are these entries,
                // index 2 is channel 1 and index 3 is channel 3.
                capobj.ClassId = 8;
                capobj.OBIS = "0000010000FF";
                capobj.AttributeIndex = 2;
                capobj.DataIndex = 0;
                capobjs.Add(capobj);

                capobj = new CaptureObject();
                capobj.ClassId = 3;
                capobj.OBIS = "0000600500FF";
                capobj.AttributeIndex = 2;
                capobj.DataIndex = 0;
                capobjs.Add(capobj);

                // Channel1
                if (this.ck_Chn1_active.Checked &&this.cb_Chn1_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn1_display);
                    // A channel counts only when ticked and with a selection; this check also
                    // drops an entry whose OBIS came back null or empty, such as when the selected
                    // item wasn't a ComboBoxItem or carried an empty obis.
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }
                //Channel2
                if (this.ck_Chn2_active.Checked && this.cb_Chn2_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn2_display);
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }
                // channel3
                if (this.ck_Chn3_active.Checked && this.cb_Chn3_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn3_display);
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }

                // channel4
                if (this.ck_Chn4_active.Checked && this.cb_Chn4_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn4_display);
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }
                //channel5
                if (this.ck_Chn5_active.Checked && this.cb_Chn5_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn5_display);
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }
                //channel6
                if (this.ck_Chn6_active.Checked && this.cb_Chn6_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn6_display);
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }

                //channel7
                if (this.ck_Chn7_active.Checked && this.cb_Chn7_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn7_display);
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }

                //channel8
                if (this.ck_Chn8_active.Checked && this.cb_Chn8_display.SelectedIndex != -1)
                {
                    CaptureObject _capobj = GetSelectedCapObj(cb_Chn8_display);
                    if (!string.IsNullOrEmpty(_capobj.OBIS))
                    {
                        capobjs.Add(_capobj);
                    }
                }

                #endregion

                // Runs after the channels and before the assignment, so anything it appends lands
                // at the end of the list.
                FillOtherCapObjs(capobjs);

                loadprofile.CaptureObjects = capobjs;
            }
        }

        /// <summary>
        /// Empty here; subclasses override it to add capture objects beyond the eight channels.
        /// </summary>
        protected virtual void FillOtherCapObjs(List<CaptureObject> capobjs)
        {
        }

        protected CaptureObject GetSelectedCapObj(ComboBox cb)
        {
            // Attribute index 2 and data index 0 are fixed for every channel object, as for the
            // two fixed entries; only class id and OBIS come from the chosen item. Without a
            // usable selection the object keeps its constructor defaults.
            CaptureObject capobj = new CaptureObject();
            if (cb != null && cb.SelectedItem != null && cb.SelectedItem is ComboBoxItem)
            {
                CaptureObjectEx _capobj = (CaptureObjectEx)(cb.SelectedItem as ComboBoxItem).value;
                capobj.ClassId = _capobj.classId;
                capobj.AttributeIndex = 2;
                capobj.DataIndex = 0;
                capobj.OBIS = _capobj.obis;
            }
            return capobj;
        }

        /// <param name="cb">Combox</param>
        /// <param name="tb">Textbox</param>
        protected override void ShowOBISText(ComboBox cb, TextBox tb)
        {
            // The hex OBIS from the selected item is converted to its display form by
            // Hex2OBISCode.
            if (cb != null && tb != null && cb.SelectedItem != null)
            {
                try
                {
                    if (cb.SelectedItem is ComboBoxItem)
                    {
                        CaptureObjectEx _capobj = (CaptureObjectEx)(cb.SelectedItem as ComboBoxItem).value;
                        tb.Text = Common.Common.Hex2OBISCode(_capobj.obis);
                    }

                }
                catch
                {
                    // Any failure, such as an item value that isn't a CaptureObjectEx or an
                    // exception from Hex2OBISCode, blanks the text box instead of leaving the
                    // previous channel's text.
                    tb.Text = "";
                }
            }
        }

        /// <param name="capobj"></param>
        /// <param name="cb"></param>
        protected override void SelectCapObjCombox(CaptureObject capobj, ComboBox cb)
        {
            if (cb != null)
            {
                // A linear search comparing hex OBIS strings exactly, so case matters, and the
                // first match wins. If the profile holds an OBIS that no item offers, the loop
                // finishes and the selection is cleared to -1.
                for (int j = 0; j < cb.Items.Count; j++)
                {
                    if (cb.Items[j] is ComboBoxItem)
                    {
                        ComboBoxItem item = cb.Items[j] as ComboBoxItem;
                        if (item.value is CaptureObjectEx)
                        {
                            CaptureObjectEx _capobj = (CaptureObjectEx)item.value;
                            if (_capobj.obis == capobj.OBIS)
                            {
                                cb.SelectedIndex = j;
                                return;
                            }
                        }
                    }
                }

                cb.SelectedIndex = -1;
            }

        }

        protected override string GetComboxOBIS(ComboBox cb)
        {
            // An empty string means no usable selection, which callers can tell apart from a real
            // OBIS.
            if (cb != null && cb.SelectedItem != null && cb.SelectedItem is ComboBoxItem)
            {
                CaptureObjectEx _capobj = (CaptureObjectEx)(cb.SelectedItem as ComboBoxItem).value;
                return _capobj.obis;
            }
            return "";
        }
        #endregion

        private void btn_SetCapObj_Click(object sender, EventArgs e)
        {
            // Start and End bracket the whole operation; the finally block makes End run even
            // after an exception or when a check fails.
            Global.Start(sender as Button, this);
            try
            {
                if (CheckChannel())
                {
                    SmartSet.Common.Forms.EnterKeyForm form = new Common.Forms.EnterKeyForm(false);
                    form.Title = "Please enter the password";
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The entered key is compared with the ClearCapturedDataPassword app
                        // setting. If that setting is missing, CompareTo(null) returns a positive
                        // value, so every entry is reported as invalid.
                        if (form.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["ClearCapturedDataPassword"]) == 0)
                        {
                            // The meter is written only after both the password and this
                            // confirmation; answering No leaves the meter untouched.
                            if (Global.GetAnswered(Const.S_Warn, "This operation will clear all the history captured data, \r\nAre you sure to continue?", "Yes", "No"))
                            {
                                SetCaptureObject();
                            }
                        }
                        else
                        {
                            DialogForm.Msg("The password is invalid.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is reported in the status text instead of
                // propagating out of the handler.
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        protected override void buttonSaveToFile_Click(object sender, EventArgs e)
        {
            SmartSet.XML.SmartOctopusT3XML OctopusT3XML = SmartSet.XML.SmartOctopusT3XML.GetInstant();
            // The profile goes into one of two slots of the configuration depending on its OBIS,
            // and then the whole configuration is saved. The as cast yields null when loadprofile
            // is not a TunaLoadProfileClass.
            if (loadprofile.OBIS == "0100630101FF")
            {
                OctopusT3XML.OctopusConfig._TunaLoadProfileClass = loadprofile as TunaLoadProfileClass;
            }
            else
            {
                OctopusT3XML.OctopusConfig._LoadProfileExtend = loadprofile as TunaLoadProfileClass;
            }
            SmartSet.XML.SmartOctopusT3XML.Save();
        }

        private void TunaLoadProfileConfigForm_Load(object sender, EventArgs e)
        {
            // Nothing runs in design mode, and at run time this handler does nothing further
            // either.
            if (DesignMode == true)
            {
                return;
            }
        }
    }
}
