/*
 * Shows a 16-cell row of bit text boxes under a collapsible header. The constructors start it
 * collapsed to the header's height, and the expand and collapse icons switch the height between
 * that and 51, which fits the header plus the bit row. SetRange renames the header and the
 * tooltips so that cell N stands for bit FromBit+N. BitString reads or writes the cells in cell
 * order, and CheckValid checks them before a caller uses the value.
 */
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.CGI
{
    public partial class FilterControl : UserControl
    {
        public FilterControl()
        {
            InitializeComponent();
            pb_collapse.Visible = false;
            pb_Expand.Visible = true;
            this.Height = pnl_Header.Height;
        }

        public FilterControl(int fromBit, int toBit)
        {
            InitializeComponent();
            pb_collapse.Visible = false;
            pb_Expand.Visible = true;
            this.Height = pnl_Header.Height;
            SetRange(fromBit, toBit);
        }

        /// <summary>
        /// Assigning these fields directly does not refresh the header or the tooltips; only
        /// SetRange does.
        /// </summary>
        public int FromBit = 0;
        public int ToBit = 15;

        public void SetRange(int fromBit, int toBit)
        {
            this.FromBit = fromBit;
            this.ToBit = toBit;
            UpdateHeaderTitle();
            UpdateTipHint();
        }

        /// <summary>
        /// Pairs cell index with absolute bit. For example, SetRange(16, 31) gives tb_Bit0 "Bit 16"
        /// and tb_Bit15 "Bit 31".
        /// </summary>
        private void UpdateTipHint()
        {
            int _index = 0;
            for (int _bit = FromBit; _bit <= ToBit; _bit++)
            {
                TextBox _tb = FindTextBox("tb_Bit" + _index);
                // With a range wider than 16 bits, names past tb_Bit15 are not found and are
                // skipped; with a narrower range, the later cells keep their earlier tooltips.
                if (_tb != null) toolTip1.SetToolTip(_tb, "Bit " + _bit);
                _index++;
            }
        }

        private TextBox FindTextBox(string name)
        {
            // Looks the control up by its Name and yields null when no child has that name.
            return tlp_Bit.Controls[name] as TextBox;
        }

        private void UpdateHeaderTitle()
        {
            lab_Header.Text = FromBit + " - " + ToBit;
        }

        private void pb_Expand_Click(object sender, EventArgs e)
        {
            pb_collapse.Visible = true;
            pb_Expand.Visible = false;
            this.Height = 51;
        }

        private void pb_collapse_Click(object sender, EventArgs e)
        {
            pb_collapse.Visible = false;
            pb_Expand.Visible = true;
            this.Height = pnl_Header.Height;
        }

        /// <summary>
        /// The result is 16 characters long only when each box holds exactly one character.
        /// </summary>
        private string GetBitString()
        {
            return tb_Bit0.Text +
                tb_Bit1.Text +
                tb_Bit2.Text +
                tb_Bit3.Text +
                tb_Bit4.Text +
                tb_Bit5.Text +
                tb_Bit6.Text +
                tb_Bit7.Text +
                tb_Bit8.Text +
                tb_Bit9.Text +
                tb_Bit10.Text +
                tb_Bit11.Text +
                tb_Bit12.Text +
                tb_Bit13.Text +
                tb_Bit14.Text +
                tb_Bit15.Text;
        }

        private void SetBitString(string value)
        {
            // A string shorter than 16 characters leaves every cell unchanged, and characters
            // after index 15 are ignored.
            if (value.Length > 15)
            {
                tb_Bit0.Text = value[0].ToString();
                tb_Bit1.Text = value[1].ToString();
                tb_Bit2.Text = value[2].ToString();
                tb_Bit3.Text = value[3].ToString();
                tb_Bit4.Text = value[4].ToString();
                tb_Bit5.Text = value[5].ToString();
                tb_Bit6.Text = value[6].ToString();
                tb_Bit7.Text = value[7].ToString();
                tb_Bit8.Text = value[8].ToString();
                tb_Bit9.Text = value[9].ToString();
                tb_Bit10.Text = value[10].ToString();
                tb_Bit11.Text = value[11].ToString();
                tb_Bit12.Text = value[12].ToString();
                tb_Bit13.Text = value[13].ToString();
                tb_Bit14.Text = value[14].ToString();
                tb_Bit15.Text = value[15].ToString();
            }
        }

        public string BitString
        {
            get
            {
                return GetBitString();
            }
            set
            {
                SetBitString(value);
            }
        }

        public bool CheckValid()
        {
            // Goes through the cells in the order they were added (0, 1, 2, 3, 5, 4, …), so the
            // cell reported is the first invalid one in that order, not always the lowest bit.
            foreach (Control _ctrl in tlp_Bit.Controls)
            {
                if (_ctrl is TextBox)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch((_ctrl as TextBox).Text, "^[0|1]$") == false)
                    {
                        // The message uses the cell's tooltip, so after SetRange it shows the
                        // absolute bit number.
                        SmartSet.Common.Forms.DialogForm.Msg("Please enter valid value at " + toolTip1.GetToolTip(_ctrl));
                        _ctrl.Focus();
                        return false;  
                    }   
                }
            }
            return true;
        }

        /// <summary>
        /// Shared by all sixteen cells: toggles "0" and "1", and resets any other text to "0".
        /// </summary>
        private void tb_Bit0_DoubleClick(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox _tb = sender as TextBox;
                switch (_tb.Text)
                {
                    case "0":
                        _tb.Text = "1";
                        break;
                    case "1":
                        _tb.Text = "0";
                        break;
                    default:
                        _tb.Text = "0";
                        break;
                }
            }
        }
    }
}
