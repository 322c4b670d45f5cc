/*
 * Builds one panel per extended register and stacks them in the body panel, and each panel reads
 * or writes its own register through the shared DLMS operator. The Read button asks every panel to
 * read in turn. The Set button opens a menu that writes either each panel's own scaler and unit,
 * or the first panel's values to all panels. On load, Read and Set are shown only if some register
 * allows them, and this form's state callback is handed to every panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class ExtendedRegisterSetScalerUnitForm : SmartSet.Common.Forms.BasicForm
    {
        private DAL.AccessDB accessDb = DAL.AccessDB.GetInstance();

        /// <summary>
        /// Starts empty, so a null register list argument leaves no panels to build, read or write.
        /// </summary>
        private List<ExtendedRegisterClass> extendedRegisterList = new List<ExtendedRegisterClass>();
        private List<Struct_Unit> lstUnit;
        /// <summary>
        /// Kept in the same order as the register list; element 0 is the source for the "Set All by
        /// First" menu item.
        /// </summary>
        private List<ExtendedRegisterSetScalerUnitPanel> commonPanelList = new List<ExtendedRegisterSetScalerUnitPanel>();
        protected BLL.DLMSOperator dlmsOper;

        public ExtendedRegisterSetScalerUnitForm()
        {
            InitializeComponent();
        }

        public ExtendedRegisterSetScalerUnitForm(ExtendedRegisterListClass ExtendedRegisterListClass, BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();

            if (ExtendedRegisterListClass != null)
            {
                extendedRegisterList = ExtendedRegisterListClass.extendedRegisterList;
            }

            // The operator and unit table must be assigned before InitPanelList, because each
            // panel receives them in its constructor.
            this.dlmsOper = DlmsOper;

            this.lstUnit = accessDb.GetUnitTable();
            InitPanelList();
        }

        protected virtual void InitPanelList()
        {
            foreach (ExtendedRegisterClass item in extendedRegisterList)
            {
                ExtendedRegisterSetScalerUnitPanel commonPanel = new ExtendedRegisterSetScalerUnitPanel(item, this.dlmsOper, lstUnit);
                commonPanelList.Add(commonPanel);
                commonPanel.Dock = DockStyle.Top;
                this.pnl_Body.Controls.Add(commonPanel);
                commonPanel.SendToBack();
                // Docking lays controls out from the back of the z-order, so bringing each new
                // panel to the front places it below the ones added earlier, keeping list order
                // from top to bottom.
                commonPanel.BringToFront();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End runs in the finally block, so it is reached even when a read throws.
            Global.Start((Button)sender, this);

            try
            {
                ReadList();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// 只负责操作，不负责Exception处理
        /// </summary>
        protected virtual void ReadList()
        {
            // An exception from one panel ends the loop, so later panels are not read;
            // btn_read_Click shows the message.
            foreach (ExtendedRegisterSetScalerUnitPanel item in commonPanelList)
            {
                item.ReadExtendedRegister();
            }
        }

        private void ReadCommonListSetScalerUnitForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                //默认全部隐藏read和set按钮
                btn_read.Visible = false;
                btn_Set.Visible = false;

                //如果有1个对象可读，那就显示Read按钮；如果有1个对象可写，那就显示Set按钮。
                foreach (ExtendedRegisterClass item in extendedRegisterList)
                {
                    if (item.IsShowRead)
                    {
                        btn_read.Visible = true;
                    }
                    if (item.IsShowSet)
                    {
                        btn_Set.Visible = true;
                    }
                }

                //底层的item，调用此委托方法。
                foreach (ExtendedRegisterSetScalerUnitPanel item in commonPanelList)
                {
                    // Copies whatever callback the form holds at load time, so panels built in the
                    // constructor still report state through this form.
                    item.onDelegateRecState = this.onDelegateRecState;
                }

                //只有Set按钮不可见的时候，才需要调整Read按钮的位置
                if (!btn_Set.Visible)
                {
                    // Moves Read into Set's slot so no gap is left beside Exit.
                    btn_read.Location = btn_Set.Location;
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Opens the menu at the button's right edge, 5 pixels below its top, in the button's
            // own coordinates.
            menuSetToMeter.Show((sender as Control), (sender as Button).Size.Width, 5);
        }

        private void SetDataItemList_ByEveryone()
        {
            if (commonPanelList == null || commonPanelList.Count == 0)
                return;

            foreach (ExtendedRegisterSetScalerUnitPanel item in commonPanelList)
            {
                bool result = item.SetScalerUnit();
                // Stops at the first failed write; panels already written keep their new values.
                if (result == false)
                    return;
            }
        }

        private void setAllByEveryoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // btn_Set is passed here because the sender is the menu item, not a button.
            Global.Start(this.btn_Set, this);

            try
            {
                this.SetDataItemList_ByEveryone();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }

        private void SetDataItemList_ByFirst()
        {
            if (commonPanelList == null || commonPanelList.Count == 0)
                return;

            string _strFirstValue = commonPanelList[0].tb_Scaler.Text;
            // Both values are taken once, before the loop. For example, scaler text "-1" on the
            // first panel is sent to every panel, the first included.
            int _intFirstValue = commonPanelList[0].GetUnitIdFromCombox();

            foreach (ExtendedRegisterSetScalerUnitPanel item in commonPanelList)
            {
                bool result = item.SetScalerUnit(_strFirstValue, _intFirstValue);
                if (result == false)
                    return;
            }
        }

        private void setAllByFirstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Start(this.btn_Set, this);

            try
            {
                this.SetDataItemList_ByFirst();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
    }
}
