using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One row of LayOutForm: the item's name and OBIS code, its value (a text box, or a list when
    /// the item has enum values), Read and Set buttons, and a pass/fail mark for the last call.
    /// </summary>
    public class CommonSetPanel : Panel
    {
        public DataItem dataItemClass;
        protected DLMSOperator dlmsOper;
        public Common.Forms.DelegateRecvState onDelegateRecState;
        public event Action<string, string> ReadDataSuccess;
        public bool bShowEnumInfo;

        protected GroupBox gb_Item = new GroupBox();
        protected RichTextBox rtb_Value = new RichTextBox();
        protected ComboBox cb_Enum = new ComboBox();
        protected Panel pnl_Button = new Panel();
        protected Button btn_Read = new Button();
        protected Button btn_Set = new Button();
        protected Label lab_Status = new Label();

        public EN_ShowType showType
        {
            set { ChangeShowType(value); }
        }

        public CommonSetPanel(DataItem dataitem, DLMSOperator dlmsoper, int height)
        {
            dataItemClass = dataitem;
            dlmsOper = dlmsoper;
            bShowEnumInfo = dataitem != null && dataitem.lstEnumInfo != null && dataitem.lstEnumInfo.Count > 0;
            Height = height;
            CreateControls();
            InitOtherControls();
        }

        private void CreateControls()
        {
            gb_Item.Dock = DockStyle.Fill;
            gb_Item.Text = dataItemClass == null ? "" : dataItemClass.Name + "(" + dataItemClass.OBIS + ")";
            Controls.Add(gb_Item);

            pnl_Button.Dock = DockStyle.Right;
            pnl_Button.Size = new Size(118, 34);
            btn_Read.Text = "Read";
            btn_Read.Location = new Point(5, 0);
            btn_Read.Size = new Size(53, 26);
            btn_Read.Click += btn_Read_Click;
            btn_Set.Text = "Set";
            btn_Set.Location = new Point(61, 0);
            btn_Set.Size = new Size(53, 26);
            btn_Set.Click += btn_Set_Click;
            pnl_Button.Controls.Add(btn_Read);
            pnl_Button.Controls.Add(btn_Set);

            lab_Status.Dock = DockStyle.Left;
            lab_Status.Width = 34;
            lab_Status.TextAlign = ContentAlignment.MiddleCenter;

            Control value = bShowEnumInfo ? (Control)cb_Enum : rtb_Value;
            value.Dock = DockStyle.Fill;
            if (bShowEnumInfo)
            {
                cb_Enum.DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (KeyValuePair<int, string> kv in dataItemClass.lstEnumInfo)
                    cb_Enum.Items.Add(kv.Value);
            }
            gb_Item.Controls.Add(value);
            gb_Item.Controls.Add(lab_Status);
            gb_Item.Controls.Add(pnl_Button);
        }

        /// <summary>Hook for subclasses to add or move buttons once the standard ones exist.</summary>
        protected virtual void InitOtherControls()
        {
        }

        protected virtual void ChangeShowType(EN_ShowType value)
        {
            btn_Set.Visible = (value == EN_ShowType.ST_Set || value == EN_ShowType.ST_All) && !IsReadOnly;
        }

        /// <summary>An item whose own right is Read (RIGHT "R") is read and never written.</summary>
        bool IsReadOnly
        {
            get { return dataItemClass != null && dataItemClass.showType == EN_ShowType.ST_Read; }
        }

        protected void SetImageStatus(en_state state)
        {
            lab_Status.Text = state == en_state.en_error ? "X" : (state == en_state.en_none ? "" : "OK");
            lab_Status.ForeColor = state == en_state.en_error ? Color.Red : Color.Green;
        }

        protected void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
                onDelegateRecState(message, state);
        }

        private void btn_Read_Click(object sender, EventArgs e)
        {
            RunButton(sender as Button, () => ReadOBISValue(false));
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            RunButton(sender as Button, SetOBISValue);
        }

        private void RunButton(Button button, Action action)
        {
            button.Enabled = false;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                SetImageStatus(en_state.en_error);
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                button.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the item from the meter and shows it; isReadScaleUnit is handed on to DataItem.Read.
        /// </summary>
        public bool ReadOBISValue(bool isReadScaleUnit)
        {
            SetImageStatus(en_state.en_none);
            if (dataItemClass == null) return false;
            if (ReadItem(isReadScaleUnit))
            {
                SetResult(dataItemClass.ResultNoUnit);
                ShowStatusText(Const.S_Read + dataItemClass.Name + " " + Const.S_Succ, en_state.en_normal);
                SetImageStatus(en_state.en_normal);
                if (ReadDataSuccess != null)
                    ReadDataSuccess(dataItemClass.Name + "  (" + dataItemClass.OBIS + ")", dataItemClass.ResultNoUnit); // LayOutForm's batch key
                return true;
            }
            ShowStatusText(Const.S_Read + dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            SetImageStatus(en_state.en_error);
            return false;
        }

        /// <summary>Reads the item into dataItemClass.ResultNoUnit; a panel over an object's own class reads through it.</summary>
        protected virtual bool ReadItem(bool isReadScaleUnit)
        {
            return dataItemClass.Read(dlmsOper, isReadScaleUnit);
        }

        /// <summary>Writes the value shown; a panel over an object's own class writes through it.</summary>
        protected virtual bool SetItem(object value, bool isDoSaveToBinFile)
        {
            return dataItemClass.Set(dlmsOper, value, isDoSaveToBinFile);
        }

        public void SetOBISValue()
        {
            SetValue(false);
        }

        /// <summary>Builds the Set request for the bin file instead of sending it.</summary>
        public void ReturnSetPdu()
        {
            SetValue(true);
        }

        private void SetValue(bool isDoSaveToBinFile)
        {
            if (dataItemClass == null || IsReadOnly) return;
            SetImageStatus(en_state.en_none);
            object value = bShowEnumInfo ? (object)Get_lstEnumInfo_Value() : rtb_Value.Text;
            if (SetItem(value, isDoSaveToBinFile))
            {
                ShowStatusText(Const.S_Set + dataItemClass.Name + " " + Const.S_Succ, en_state.en_normal);
                SetImageStatus(en_state.en_normal);
                return;
            }
            ShowStatusText(Const.S_Set + dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            SetImageStatus(en_state.en_error);
        }

        public void SetRichTxt(string text)
        {
            rtb_Value.Text = text;
        }

        /// <summary>Shows a value: enum items select the entry whose key or text matches it.</summary>
        public void SetResult(string result)
        {
            if (bShowEnumInfo)
                Fill_lstEnumInfo_Value(result);
            else
                SetRichTxt(result);
        }

        public void Fill_lstEnumInfo_Value(string value)
        {
            cb_Enum.SelectedIndex = dataItemClass.lstEnumInfo.FindIndex(kv => kv.Key.ToString() == value || kv.Value == value);
        }

        /// <summary>The key of the selected enum entry, as text; empty when nothing is selected.</summary>
        public string Get_lstEnumInfo_Value()
        {
            return cb_Enum.SelectedIndex < 0 ? "" : dataItemClass.lstEnumInfo[cb_Enum.SelectedIndex].Key.ToString();
        }

        /// <summary>Puts the value on screen back into the matching item of the list.</summary>
        public void RefreshDataItemList(List<DataItem> list)
        {
            string value = bShowEnumInfo ? Get_lstEnumInfo_Value() : rtb_Value.Text;
            foreach (DataItem di in list)
            {
                if (di.OBIS == dataItemClass.OBIS && di.Attribute == dataItemClass.Attribute && di.ClassID == dataItemClass.ClassID)
                    di.ResultNoUnit = value;
            }
        }
    }
}
