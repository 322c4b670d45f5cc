/*
 * A settings panel built on the common-set panel adds a third "Del" button that writes an empty
 * value to the data item through the DLMS operator. It relabels Set as "Install" and places Read,
 * Install and Del side by side. Clicking Del disables the button, calls Reset, and shows any
 * exception as error status text. Reset reports the outcome in status text and the status image.
 * Switching the show type hides Install outside Set mode and moves Del into its place.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BLL;
using Excel = Microsoft.Office.Interop.Excel;
using DAL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure.DiB
{
    public class CroatiaCommonSetPanel : CommonSetPanel
    {
        protected Button btn_Reset = new Button();
        public CroatiaCommonSetPanel(DataItem dataitem, DLMSOperator dlmsoper)
            : base(dataitem, dlmsoper, 58)
        {
        }

        /// <summary>
        /// Buttons start at x 5, 61 and 117; Del is 53 wide, so it ends at 170 inside the 174-wide
        /// strip.
        /// </summary>
        protected override void InitOtherControls()
        {
            pnl_Button.Controls.Add(btn_Reset);

            pnl_Button.Size = new Size(174, 34);

            btn_Read.Location = new Point(5, 0);
            btn_Set.Location = new Point(61, 0);

            btn_Set.Text = "Install";
            btn_Reset.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn_Reset.ForeColor = SystemColors.ControlText;
            btn_Reset.Location = new Point(117, 0);
            btn_Reset.Margin = new Padding(3, 5, 3, 5);
            btn_Reset.Name = "btn_Reset";
            btn_Reset.Size = new Size(53, 26);
            btn_Reset.TabIndex = 70;
            btn_Reset.Text = "Del";
            btn_Reset.UseVisualStyleBackColor = true;
            btn_Reset.Click += new EventHandler(btn_Reset_Click);
        }

        /// <summary>
        /// Disabling the button stops repeat clicks while the write runs, and finally re-enables it
        /// even when Reset throws.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            try
            {
                Reset();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// Nothing happens when no data item class is loaded; the write sends an empty string with
        /// the flag false.
        /// </summary>
        public void Reset()
        {
            if (dataItemClass != null)
            {
                try
                {
                    if (dataItemClass.Set(dlmsOper, "", false))
                    {
                        ShowStatusText(btn_Reset.Text + " " + dataItemClass.Name + " " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);
                    }
                    else
                    {
                        // The failure text adds the DLMS layer's error message after the item
                        // name.
                        ShowStatusText(btn_Reset.Text + " " + dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                    }
                }
                catch (Exception exc)
                {
                    SetImageStatus(en_state.en_error);
                    // The error image is set first, then the exception goes to the caller, which
                    // shows its message.
                    throw exc;
                }
            }
        }
        protected override void ChangeShowType(EN_ShowType value)
        {
            btn_Set.Visible = (value == EN_ShowType.ST_Set);
            // Outside Set mode Del takes Install's position, so no gap is left where the hidden
            // button was.
            if (value != EN_ShowType.ST_Set)
            {
                btn_Reset.Location = btn_Set.Location;
            }
            else
            {
                btn_Reset.Location = new Point(117, 0);
            }
        }
    }
}
