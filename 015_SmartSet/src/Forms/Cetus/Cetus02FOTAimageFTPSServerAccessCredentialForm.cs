/*
 * Lets the user read and write a username and password pair on the meter. Both values are held in
 * a Cetus02FOTAimageFTPSServerAccessCredentialClass object and sent through the DLMSOperator given
 * to the constructor. Read clears both boxes, asks the class object to read, and on success copies
 * UserName and Password back into the boxes. Set to meter requires both boxes to be non-empty and
 * copies them into the class object. When the class object's IsShowSaveToBinFile is true, a
 * context menu built once in the constructor offers either writing to the meter or saving the set
 * request to a bin file; otherwise the write runs at once. Every outcome is reported through
 * ShowStatusText, using the group box title in the message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using System.Security.AccessControl;
using System.Management.Instrumentation;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02FOTAimageFTPSServerAccessCredentialForm : SmartSet.Common.Forms.BasicForm
    {
        #region    私有成员变量
        //设备
        private BLL.DLMSOperator dlmsOper;

        //对应的对象类
        private Cetus02FOTAimageFTPSServerAccessCredentialClass myClass;

        #endregion

        #region    构造函数
        /// <summary>
        /// Builds only the controls and leaves dlmsOper and myClass null, so the read and set
        /// handlers depend on the two-argument constructor.
        /// </summary>
        public Cetus02FOTAimageFTPSServerAccessCredentialForm()
        {
            InitializeComponent();
        }

        public Cetus02FOTAimageFTPSServerAccessCredentialForm(BLL.DLMSOperator DlmsOper, Cetus02FOTAimageFTPSServerAccessCredentialClass _class)
        {
            // InitSetOption reads myClass.IsShowSaveToBinFile, so it must run after myClass is
            // assigned; the menu is built once here and is not rebuilt if that flag changes later.
            InitializeComponent();

            this.dlmsOper = DlmsOper;
            this.myClass = _class;
            InitSetOption();//附加项初始化
        }
        #endregion

        #region flatButton事件

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the device call around the pressed button, and
            // the finally block makes End run even when Read throws.
            Global.Start((Button)sender, this);
            try
            {
                // Both boxes are cleared first, so a failed or throwing read leaves them empty
                // instead of showing the previous values.
                this.txtUsername.Clear();
                this.txtPassword.Clear();

                if (myClass.Read(dlmsOper))
                {
                    txtUsername.Text = myClass.UserName.ToString();
                    txtPassword.Text = myClass.Password.ToString();

                    ShowStatusText(Const.S_Read + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught and reported with their message, so a failing read changes
                // only the status text.
                ShowStatusText(Const.S_Read + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whoever set onDelagateClose; when none is set, the button does
            // nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        #endregion

        #region 上下文菜单

        /// <summary>
        /// Items are added only in InitSetOption, and only when IsShowSaveToBinFile is true;
        /// otherwise the menu stays empty and is never shown.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Empty text in either box stops the set with a warning and moves focus to that box.
            // The username is checked first, so when both are empty only it is reported.
            if (txtUsername.Text == "")
            {
                ShowStatusText(this.labUsername.Text + " is null!", en_state.en_warning);
                txtUsername.Focus();
                return;
            }

            if (txtPassword.Text == "")
            {
                ShowStatusText(this.labPassword.Text + " is null!", en_state.en_warning);
                txtPassword.Focus();
                return;
            }

            // The values are copied into myClass before the menu appears, so both menu items act
            // on what the boxes held at the moment of the click.
            this.myClass.UserName = txtUsername.Text;
            this.myClass.Password = txtPassword.Text;

            if (myClass.IsShowSaveToBinFile)
            {
                // Opens the menu at the button's right edge (x equals its width, for example 111)
                // and 5 pixels down, then returns; nothing is written until a menu item is chosen.
                cmsSetOption.Show((Button)sender, Convert.ToInt32((sender as Button).Size.Width), 5);
                return;
            }
            Set();
        }

        private void Set()
        {
            // Refers to btn_Set directly rather than a sender, because Set is reached both from
            // the button and from the Set to Meter menu item.
            Global.Start(btn_Set, this);
            try
            {

                if (myClass.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Set + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);
            }
        }

        private void InitSetOption()
        {
            // Fills the menu with its two items and wires their click handlers; with the flag
            // false, neither item exists and btn_Set_Click calls Set directly.
            if (myClass.IsShowSaveToBinFile)
            {
                //
                // cmsSetOption
                //
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.tsSetOption_SetToMeter,
                    this.tsSetOption_SaveToBinFile});
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);
                //
                //tsSetOption_SaveToBinFile
                //
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }
        }

        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            Set();
        }

        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            // Does nothing while the Set button is hidden. Otherwise it disables the button and
            // shows the wait cursor until the save finishes, and the finally block restores both.
            if (!btn_Set.Visible) return;
            this.btn_Set.Enabled = false;
            Cursor = Cursors.WaitCursor;

            try
            {
                ReturnSetPdu();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor = Cursors.Default;
                this.btn_Set.Enabled = true;
            }
        }

        private void ReturnSetPdu()
        {
            Global.Start(btn_Set, this);
            try
            {
                // Passing true asks the class object to produce the set request for the bin file
                // instead of a normal write; on failure, the operator's ErrorMessage is appended
                // to the status text.
                if (myClass.Set(dlmsOper, true))
                {
                    ShowStatusText(Const.S_SaveToBinFile + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_SaveToBinFile + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_SaveToBinFile + this.gbFOTA_image_FTPS_Server_Access_Credential.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);
            }
        }
        #endregion
    }
}
