/*
 * Lets the user build a list of 16-bit addresses in a list view and send it as the ADP route
 * broadcast destination set. Add and Edit parse the text box with Convert.ToUInt16 and keep the
 * value in a row's Tag, and Delete removes the selected row. On Set, the rows' Tags are copied in
 * display order into the setup object, which sends them through dlmsOper; the result or the DLMS
 * error text goes to the status bar.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// G3Plc Lowapn
    /// </summary>
    public partial class G3Plc6LoWPANAdaptationLayerSetupForm : TabPageForm
    {
        #region 方法

        #region 按钮单击

        #region ADP 路由广播请求的目标地址集

        /// <summary>
        /// ADP 路由广播请求的目标地址集
        /// </summary>
        private void btn_SetAdpDestinationAddressSet_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                SetAdpDestinationAddressSet();
            }
            catch (Exception ex)
            {
                // Any exception, from filling the list or from the set call, ends up here as an
                // error status instead of escaping the click handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs even after an exception, so each Global.Start on this button is matched by
                // an End.
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// 设置运行时ADP路由广播请求的目标地址集
        /// </summary>
        private void SetAdpDestinationAddressSet()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                // Refreshes the setup object's list from the rows before sending, so the sent set
                // matches what is on screen.
                FillAdpDestinationAddressSet();

                if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpDestinationAddressSet(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_AdpDestinationAddressSet.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + gb_AdpDestinationAddressSet.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }
        /// <summary>
        /// 填充
        /// </summary>
        private void FillAdpDestinationAddressSet()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                List<ushort> list = new List<ushort>();

                foreach (ListViewItem lvi in lv_AdpDestinationAddressSet.Items)
                {
                    // Unboxes the ushort stored by Add or Edit.
                    ushort logicD_Add = (ushort)lvi.Tag;

                    list.Add(logicD_Add);
                }

                g3Plc6LoWPANAdaptationLayerSetupClass.AdpDestinationAddressSet = list;
            }
        }
        /// <summary>
        /// 添加
        /// </summary>
        private void btn_AdpDestinationAddressSet_Add_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem lvi = new ListViewItem();

                // Conversion happens before the row is added, so text such as "abc" or "70000"
                // throws and no row is added; the empty catch swallows it.
                lvi.Tag = Convert.ToUInt16(tb_AdpDestinationAddressSet.Text);

                lv_AdpDestinationAddressSet.Items.Add(lvi);

                FillAdpDestinationAddressSet(lvi);
            }
            catch
            { }
        }
        /// <summary>
        /// 编辑
        /// </summary>
        private void btn_AdpDestinationAddressSet_Edit_Click(object sender, EventArgs e)
        {
            if (lv_AdpDestinationAddressSet.SelectedIndices.Count > 0)
            {
                ListViewItem lvi = lv_AdpDestinationAddressSet.SelectedItems[0];

                if (lvi.Tag != null)
                {
                    try
                    {
                        // If parsing fails, the Tag keeps its old value, but the overload below
                        // still runs with the unchanged row.
                        lvi.Tag = Convert.ToUInt16(tb_AdpDestinationAddressSet.Text);
                    }
                    catch
                    { }

                    FillAdpDestinationAddressSet(lvi);
                }
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void btn_AdpDestinationAddressSet_Del_Click(object sender, EventArgs e)
        {
            if (lv_AdpDestinationAddressSet.SelectedIndices.Count > 0)
            {
                // Only the first selected row is removed.
                lv_AdpDestinationAddressSet.Items.Remove(lv_AdpDestinationAddressSet.SelectedItems[0]);
            }
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components are released here, and only when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}
