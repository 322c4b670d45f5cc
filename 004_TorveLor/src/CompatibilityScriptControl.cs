/*
 * Edits the validation settings for one named parameter and writes them back into a CosemPduClass.
 * Radio-button handlers track the chosen scope and validation mode, and show only the group box
 * for that mode. The Match Data, Range and List boxes share one container, arranged by
 * ReSetControl on Load. Most value properties read the child controls when called, and the
 * CosemPdu getter turns the match, min, max and list values into raw data with
 * TallenorXml.GetRawData using the PDU's data type. CheckValid shows a message and returns false
 * for the first bad value in the active mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using System.Text.RegularExpressions;
using TorveLor.ClassLib;

namespace TorveLor
{
    public partial class CompatibilityScriptControl : UserControl
    {
        public CompatibilityScriptControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Expanded height in pixels: the 40-pixel name row plus the 136-pixel pnl_Node is 176,
        /// which fits inside 180.
        /// </summary>
        private static int ControlHeight = 180;
        /// <summary>
        /// Type used by DataChecked to test entered values. It is copied from cosemPdu on Load and
        /// on each CosemPdu read, or set through InputValidateType.
        /// </summary>
        private TallenorXml.DataType inputValidateType;
        private ScopeType scopeType;
        /// <summary>
        /// The designer sets Checked on rb_matchdata and rb_scope_allScripts before it attaches the
        /// CheckedChanged handlers, so this field and scopeType keep their enum defaults until a
        /// radio button fires its handler.
        /// </summary>
        private ValiateType validateType;
        private string matchData = string.Empty;
        private List<string> listData = new List<string>();
        private string minData = string.Empty;
        private string maxData = string.Empty;
        private CosemPduClass cosemPdu = null;
        /// <summary>
        /// Recorded on Load from pnl_Node's height; it is not used inside this class.
        /// </summary>
        public int PanelNodeHeight = 0;
        private string paramCheckBoxName = "parameterName";
        private bool checkBoxChecked = false;
        private bool isReadOnly = false;

        /// <summary>
        /// input data's type:integer or enumeration
        /// for judge the input
        /// </summary>
        public TallenorXml.DataType InputValidateType
        {
            set { inputValidateType = value; }
            get { return inputValidateType; }
        }
        public string MaxData
        {
            set
            {
                maxData = value;
                tb_max.Text = maxData;
            }
            get
            {
                // The getter reads the trimmed text box each time, so the cached field only
                // mirrors the latest read or set.
                maxData = tb_max.Text.Trim();
                return maxData;
            }
        }
        public string MinData
        {
            set
            {
                minData = value;
                tb_min.Text = minData;
            }
            get
            {
                minData = tb_min.Text.Trim();
                return minData;
            }
        }
        public List<string> ListData
        {
            set
            {
                this.listData = value;
                lb_listdata.Items.Clear();
                foreach (string s in this.listData)
                {
                    lb_listdata.Items.Add(s);
                }
            }
            // Rebuilds the same list instance from the list box items and sorts it, so callers get
            // the items in sorted order, not in the order they were added.
            get
            {
                listData.Clear();
                if (lb_listdata.Items.Count > 0)
                {
                    foreach (object o in lb_listdata.Items)
                    {
                        listData.Add(o.ToString());
                    }
                }
                listData.Sort();
                return this.listData;
            }
        }
        public string MatchData
        {
            set { matchData = value; }
            get
            {
                // A selected item counts first. Where text can be typed (DropDown or Simple), typed
                // text is used when there is no selection. Otherwise the last value read or set is
                // returned.
                if (cb_dataformatch.SelectedIndex >= 0)
                {
                    matchData = cb_dataformatch.SelectedItem.ToString();
                }
                else if (cb_dataformatch.DropDownStyle != ComboBoxStyle.DropDownList && cb_dataformatch.Text.Trim().Length > 0)
                {
                    matchData = cb_dataformatch.Text.Trim();
                }
               
                return matchData;
            }
        }
        public ValiateType ValidateMode
        {
            get { return validateType; }
        }
        public ScopeType ScopeMode
        {
            get { return scopeType; }
        }
        public CosemPduClass CosemPdu
        {
            set
            {
                cosemPdu = value;
            }
            // Each read copies the current UI state into the stored PDU and returns that same
            // object. When no PDU was set it returns null and copies nothing.
            get
            {
                if (cosemPdu != null)
                {
                    inputValidateType = cosemPdu.dataType;
                    // Empty match, min or max text becomes an empty string, and an empty list
                    // becomes an empty list, through the two helpers below.
                    cosemPdu.sData = GeStringToA_XDR_String(MatchData, cosemPdu.dataType);
                    cosemPdu.sMin = GeStringToA_XDR_String(MinData, cosemPdu.dataType);
                    cosemPdu.sMax = GeStringToA_XDR_String(MaxData, cosemPdu.dataType);
                    cosemPdu.dataList = GetStringToA_XDR_StringForList(ListData, cosemPdu.dataType);
                    cosemPdu.scopeType = ScopeMode;
                    cosemPdu.valiateType = ValidateMode;
                }
                return cosemPdu;
            }
        }
        public String ParamCheckBoxName
        {
            set
            {
                paramCheckBoxName = value;
                // The checkbox exists once the constructor has run InitializeComponent. Load sets
                // the text again when the name is non-empty.
                if (cb_ParameterName != null)
                {
                    cb_ParameterName.Text = paramCheckBoxName;
                }
            }
            get
            {
                return paramCheckBoxName;
            }
        }
        public Boolean CheckBoxChecked
        {
            set
            {
                // While IsCheckBoxReadOnly is true, assignments are dropped without notice and the
                // checkbox keeps its state.
                if (!isReadOnly)// if this checkbox is not read only.You can change it 
                {
                    cb_ParameterName.Checked = value;
                }
            }
            get
            {
                return cb_ParameterName.Checked;
            }
        }
        public bool IsCheckBoxReadOnly
        {
            set { isReadOnly = value; }
            get { return isReadOnly; }
        }

        /// <summary>
        /// Null or empty data returns an empty string without calling GetRawData. For OctetString
        /// the text is first passed through StringToOctetString, and the result of GetRawData is
        /// returned unchanged.
        /// </summary>
        string GeStringToA_XDR_String(string data, TallenorXml.DataType dataType)
        {
            if (!string.IsNullOrEmpty(data))
            {
                return TallenorXml.GetRawData(dataType == TallenorXml.DataType.OctetString ? Melsazo.DLMS.UsefulFunction.StringToOctetString(data) : data, dataType);
            }
            return string.Empty;
        }
        /// <summary>
        /// Converts each entry in input order the same way as the single-value helper, but with no
        /// empty check per entry. A null or empty list gives a new empty list.
        /// </summary>
        List<string> GetStringToA_XDR_StringForList(List<string> datalist, TallenorXml.DataType dataType)
        {
            List<string> newList = new List<string>();
            if (datalist != null && datalist.Count > 0)
            {
                string rawdata = string.Empty;
                foreach (string oneData in datalist)
                {
                    rawdata = TallenorXml.GetRawData(dataType == TallenorXml.DataType.OctetString ? Melsazo.DLMS.UsefulFunction.StringToOctetString(oneData) : oneData, dataType);
                    newList.Add(rawdata);
                }
            }
            return newList;
        }
        /// <summary>
        /// Unchecking hides pnl_Node and shrinks the control to 40 pixels, the height of
        /// pnl_parameterName, so only the checkbox row stays visible. Checking restores
        /// ControlHeight.
        /// </summary>
        private void cb_ParameterName_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_ParameterName.Checked)
            {
                this.Height = ControlHeight;//180;
                pnl_Node.BringToFront();
                pnl_Node.Show();
                this.Refresh();
            }
            else
            {
                pnl_Node.Hide();
                this.Height = 40;
            }
        }

        /// <summary>
        /// The order matters: the group boxes are arranged first, then the name and type are
        /// applied. The checkbox handler is then called by hand, because the designer's initial
        /// Checked = true came before the handler was attached and never set the height.
        /// </summary>
        private void CompatibilityScriptControl_Load(object sender, EventArgs e)
        {
            ReSetControl();
            PanelNodeHeight = pnl_Node.Height;
            if (!string.IsNullOrEmpty(paramCheckBoxName))
            {
                cb_ParameterName.Text = paramCheckBoxName;
            }
            if (cosemPdu != null)
            {
                inputValidateType = cosemPdu.dataType;
            }
            cb_ParameterName_CheckedChanged(sender, e);
        }
        /// <summary>
        /// ReSet this control.
        /// Some controls don't display at the special condition
        /// You can see for yourself
        /// </summary>
        private void ReSetControl()
        {
            // The designer places gb_list inside gb_matchdata. Moving all three into
            // pnl_dataContainer with Fill docking makes them overlap in one area, and Visible
            // decides which one shows.
            gb_matchdata.Parent = pnl_dataContainer;
            gb_range.Parent = pnl_dataContainer;
            gb_list.Parent = pnl_dataContainer;
            gb_matchdata.Dock = DockStyle.Fill;
            gb_matchdata.BringToFront();
            gb_list.Dock = DockStyle.Fill;
            gb_range.SendToBack();
            gb_range.Dock = DockStyle.Fill;
            gb_list.SendToBack();
            // Match Data is shown first, in line with rb_matchdata being checked in the designer.
            gb_matchdata.Visible = true;
            gb_range.Visible = false;
            gb_list.Visible = false;
        }
        private void btn_add_Click(object sender, EventArgs e)
        {
            string dataString = string.Empty;
            // In DropDownList mode only a selected item can be added. In DropDown and Simple mode
            // the trimmed text is used.
            if (cb_dataforlist.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                if (cb_dataforlist.Items.Count <= 0 || cb_dataforlist.SelectedIndex < 0)
                {
                    return;
                }
                dataString = (string)cb_dataforlist.SelectedItem;
            }
            else
            {
                // Simple and DropDown styles both take the trimmed typed text. Any other style
                // leaves dataString empty, and DataChecked then rejects it.
                if (cb_dataforlist.DropDownStyle == ComboBoxStyle.DropDown || cb_dataforlist.DropDownStyle == ComboBoxStyle.Simple)
                {
                    dataString = cb_dataforlist.Text.Trim();
                }
            }
            // The value is tested against inputValidateType before it is added. The list box can
            // hold the same value more than once, because no duplicate check is made.
            if (DataChecked(dataString))
            {
                lb_listdata.Items.Add(dataString);
                // Typed text is cleared after a successful add only in DropDown style. A
                // DropDownList keeps its selection.
                if (cb_dataforlist.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    cb_dataforlist.Text = string.Empty;
                }
                return;
            }
            MessageBox.Show("Please input a correct value!");
            
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (lb_listdata.SelectedItem != null)
            {
                lb_listdata.Items.Remove(lb_listdata.SelectedItem);
            }
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Only typed text is cleared, and only in DropDown style. The entries in lb_listdata
            // stay as they are.
            if (cb_dataforlist.DropDownStyle == ComboBoxStyle.DropDown)
            {
                cb_dataforlist.Text = string.Empty;
            }
        }

        /// <summary>
        /// All three scope buttons share this handler, which runs for both the button being cleared
        /// and the one being checked. The checks run in fixed order so the checked button decides.
        /// If none is checked, scopeType stays as it was.
        /// </summary>
        private void rb_scope_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_scope_allScripts.Checked)
            {
                scopeType = ScopeType.st_AllScripts;
                return;
            }
            if (rb_scope_programonly.Checked)
            {
                scopeType = ScopeType.st_ProgrammingOnly;
                return;
            }
            if (rb_scope_auditonly.Checked)
            {
                scopeType = ScopeType.st_AuditingOnly;
                return;
            }
        }

        /// <summary>
        /// Shared by the three validation buttons. Each branch sets the mode and shows exactly one
        /// of the three overlapping group boxes.
        /// </summary>
        private void rb_Validate_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_list.Checked)
            {
                validateType = ValiateType.vt_List;
                gb_list.Visible = true;
                gb_matchdata.Visible = false;
                gb_range.Visible = false;
                
            }
            else if (rb_matchdata.Checked)
            {
                validateType = ValiateType.vt_MatchData;
                gb_matchdata.Visible = true;
                gb_range.Visible = false;
                gb_list.Visible = false;
            }
            else if (rb_range.Checked)
            {
                validateType = ValiateType.vt_Range;
                gb_range.Visible = true;
                gb_list.Visible = false;
                gb_matchdata.Visible = false;
            }
            return;
        }
        private bool DataChecked(string data)
        {
            // A value counts as valid only when GetRawData, using inputValidateType, gives a
            // non-empty result. Null or empty input is rejected without calling it. An octet string
            // is typed as characters, each one byte, as in FileInfoAndCompatibilityControl.
            if (!string.IsNullOrEmpty(data))
            {
                string rawdata = TallenorXml.GetRawData(inputValidateType == TallenorXml.DataType.OctetString ? Melsazo.DLMS.UsefulFunction.StringToOctetString(data) : data, inputValidateType);
                if (!string.IsNullOrEmpty(rawdata))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Match Data and Range values are run through DataChecked. List mode checks only that
        /// there is at least one item, since each item was checked when Add was clicked. For Range,
        /// min and max are tested one at a time, and failure stops at the first one.
        /// </summary>
        public bool CheckValid()
        {
            if (rb_matchdata.Checked)
            {
                if (!DataChecked(MatchData))
                {
                    MessageBox.Show(cb_ParameterName.Text + "'s match data must be a correct value!");
                    return false;
                }

            }
            else if (rb_list.Checked)
            {
                if (lb_listdata.Items.Count <= 0)
                {
                    MessageBox.Show(cb_ParameterName.Text + "'s validate data for list need a data at least!");
                    return false;
                }
            }
            else if (rb_range.Checked)
            {
                if (!DataChecked(MinData))
                {
                    MessageBox.Show(cb_ParameterName.Text + "'s minimum data must be a correct value!");
                    return false;
                }
                if (!DataChecked(MaxData))
                {
                    MessageBox.Show(cb_ParameterName.Text + "'s maximum data must be a correct value!");
                    return false;
                }
            }
            return true;
        }

        private void cb_dataformatch_Leave(object sender, EventArgs e)
        {
        }

        private void cb_dataforlist_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPress fires before the pressed character reaches the text. So when "A1" is shown and
        /// '-' is pressed, "A1" passes, and the message only appears on the next key press, once
        /// "A1-" is in the text. e.Handled is never set, so the key is always accepted. The check
        /// only runs in DropDown style and skips empty text.
        /// </summary>
        private void cb_dataformatch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cb_dataformatch.DropDownStyle == ComboBoxStyle.DropDown)
            {
                int count = cb_dataformatch.Text.Trim().Length;
                if(count == 0)
                {
                    return;
                }

                Regex serialNumber = new Regex("^[a-zA-Z0-9]+$");
                if (!serialNumber.IsMatch(cb_dataformatch.Text.Trim()))
                {
                    MessageBox.Show("The serial number  must contain letters and numbers only.");
                }
            }  
        }

        /// <summary>
        /// Same check as for the match combo box, applied to the list entry combo box. It only
        /// warns; btn_add_Click still runs its own DataChecked test.
        /// </summary>
        private void cb_dataforlist_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cb_dataforlist.DropDownStyle == ComboBoxStyle.DropDown)
            {
                int count = cb_dataforlist.Text.Trim().Length;
                if(count == 0)
                {
                    return;
                }

                Regex serialNumber = new Regex("^[a-zA-Z0-9]+$");
                if (!serialNumber.IsMatch(cb_dataforlist.Text.Trim()))
                {
                    MessageBox.Show("The serial number  must contain letters and numbers only.");
                }
            }  
        }
    }
}
