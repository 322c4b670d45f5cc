/*
 * Adds a Reset button beside the inherited Read and Set buttons for a data item. InitOtherControls
 * widens the button strip, lays out all three buttons and wires Reset's click handler. Reset is
 * shown only for items whose ClassID is 3 or 4. A click asks the item to reset through the DLMS
 * operator and reports the outcome in the status text and image. ChangeShowType keeps the Reset
 * button in line with the Set button's visibility.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SmartSet.Forms.Configure
{
    public class CommonSetPanelWithReset : CommonSetPanel
    {
        protected Button btn_Reset = new Button();
        public CommonSetPanelWithReset(Read.DataItem dataitem, BLL.DLMSOperator dlmsoper)
            : base(dataitem, dlmsoper, 58)
        { }

        protected override void InitOtherControls()
        {
            this.pnl_Button.Controls.Add(this.btn_Reset);
            // The strip is 174 wide so three 53-wide buttons fit at x 5, 61 and 117, with the last
            // ending at 170.
            this.pnl_Button.Size = new System.Drawing.Size(174, 34);
            this.btn_Read.Location = new System.Drawing.Point(5, 0);
            this.btn_Set.Location = new System.Drawing.Point(61, 0);
            this.btn_Reset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Reset.Location = new System.Drawing.Point(117, 0);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(53, 26);
            this.btn_Reset.TabIndex = 70;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);

            // With no data item class, Reset keeps its default visibility.
            if(dataItemClass != null)
            {
                btn_Reset.Visible = dataItemClass.ClassID == 3 || dataItemClass.ClassID == 4;
            }
        }

        private void btn_Reset_Click(Object sender,EventArgs e)
        {
            (sender as Button).Enabled = false;
            try
            {
                Reset();
            }
            catch(Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally {
                (sender as Button).Enabled = true;
            }
        }

        private void Reset()
        {
            // With no data item class, nothing happens and no status is shown.
            if(dataItemClass != null)
            {
                // A false result is reported using the error message from the operator's
                // GetClassDLMS.
                if(dataItemClass.Reset(dlmsOper))
                {
                    ShowStatusText(Const.S_Reset + " "+ dataItemClass.Name + " " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return;
                }
                ShowStatusText(Const.S_Reset + " " + dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                SetImageStatus(en_state.en_error);
            }
        }

        protected override void ChangeShowType(EN_ShowType value)
        {
            this.btn_Set.Visible = value == EN_ShowType.ST_Set;
            // With writing hidden, Reset takes the Set button's slot at x 61 so no gap is left;
            // back in set view it returns to x 117.
            if (value != EN_ShowType.ST_Set)
                this.btn_Reset.Location = this.btn_Set.Location;
            else
                this.btn_Reset.Location = new System.Drawing.Point(117, 0);
        }


    }
}
