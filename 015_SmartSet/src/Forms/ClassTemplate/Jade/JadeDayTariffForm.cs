/*
 * Edits one day profile of a tariff table as a subclass of DayTariffForm, where each time-of-day
 * entry also carries a script logical name and a script selector. The base form calls the
 * overrides here. FillOthers writes one action's script name and selector into row N,
 * CheckOthersValid checks the rows, and GetScriptLogicalName and GetScriptSelector read row N back
 * for the day profile. Every row is found by naming convention: a panel pnl_TOD<N> inside
 * pnl_tariff that holds tb_LogicalName<N> and tb_Selector<N>, resolved by FindTextBox. Script
 * names are shown as OBIS text and converted to and from hex by Common.Common.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    public partial class JadeDayTariffForm : DayTariffForm
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it before calling
        /// base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each TOD row has a tb_LogicalNameN box for the script name as OBIS text and a
        /// tb_SelectorN box for the selector as a decimal number. The methods below find these
        /// boxes through FindTextBox by control name, not through these fields. Renaming a control
        /// therefore breaks the lookup for its row.
        /// </summary>
        private TextBox tb_LogicalName1;
        private TextBox tb_Selector1;
        private Label label1;
        private TextBox tb_Selector3;
        private Label label2;
        private TextBox tb_LogicalName3;
        private Label label28;
        private TextBox tb_Selector5;
        private TextBox tb_LogicalName5;
        private TextBox tb_Selector8;
        private Label label33;
        private TextBox tb_LogicalName8;
        private Label label29;
        private TextBox tb_Selector7;
        private TextBox tb_LogicalName7;
        private TextBox tb_Selector6;
        private Label label32;
        private TextBox tb_LogicalName6;
        private TextBox tb_Selector4;
        private Label label31;
        private TextBox tb_LogicalName4;
        private TextBox tb_Selector2;
        private Label label30;
        private TextBox tb_LogicalName2;
        /// <summary>
        /// Each pnl_TODN panel groups the controls of TOD entry N. FindTextBox looks for a panel
        /// named exactly "pnl_TOD" plus N inside pnl_tariff.
        /// </summary>
        protected Panel pnl_TOD10;
        private Label label37;
        private Label label38;
        private TextBox tb_Selector10;
        private TextBox tb_LogicalName10;
        protected Label label39;
        protected DateTimePicker starttime10;
        protected Panel pnl_TOD9;
        private Label label35;
        private Label label34;
        private TextBox tb_Selector9;
        private TextBox tb_LogicalName9;
        protected Label label36;
        protected DateTimePicker starttime9;
        protected Panel pnl_TOD16;
        private Label label46;
        private Label label47;
        private TextBox tb_Selector16;
        private TextBox tb_LogicalName16;
        protected Label label48;
        protected DateTimePicker starttime16;
        protected Panel pnl_TOD15;
        private Label label49;
        private Label label50;
        private TextBox tb_Selector15;
        private TextBox tb_LogicalName15;
        protected Label label51;
        protected DateTimePicker starttime15;
        protected Panel pnl_TOD14;
        private Label label52;
        private Label label53;
        private TextBox tb_Selector14;
        private TextBox tb_LogicalName14;
        protected Label label54;
        protected DateTimePicker starttime14;
        protected Panel pnl_TOD13;
        private Label label55;
        private Label label56;
        private TextBox tb_Selector13;
        private TextBox tb_LogicalName13;
        protected Label label57;
        protected DateTimePicker starttime13;
        protected Panel pnl_TOD12;
        private Label label40;
        private Label label41;
        private TextBox tb_Selector12;
        private TextBox tb_LogicalName12;
        protected Label label42;
        protected DateTimePicker starttime12;
        protected Panel pnl_TOD11;
        private Label label43;
        private Label label44;
        private TextBox tb_Selector11;
        private TextBox tb_LogicalName11;
        protected Label label45;
        protected DateTimePicker starttime11;
        protected Panel pnl_TOD24;
        private Label label58;
        private Label label59;
        private TextBox tb_Selector24;
        private TextBox tb_LogicalName24;
        protected Label label60;
        protected DateTimePicker starttime24;
        protected Panel pnl_TOD23;
        private Label label61;
        private Label label62;
        private TextBox tb_Selector23;
        private TextBox tb_LogicalName23;
        protected Label label63;
        protected DateTimePicker starttime23;
        protected Panel pnl_TOD22;
        private Label label64;
        private Label label65;
        private TextBox tb_Selector22;
        private TextBox tb_LogicalName22;
        protected Label label66;
        protected DateTimePicker starttime22;
        protected Panel pnl_TOD21;
        private Label label67;
        private Label label68;
        private TextBox tb_Selector21;
        private TextBox tb_LogicalName21;
        protected Label label69;
        protected DateTimePicker starttime21;
        protected Panel pnl_TOD20;
        private Label label70;
        private Label label71;
        private TextBox tb_Selector20;
        private TextBox tb_LogicalName20;
        protected Label label72;
        protected DateTimePicker starttime20;
        protected Panel pnl_TOD19;
        private Label label73;
        private Label label74;
        private TextBox tb_Selector19;
        private TextBox tb_LogicalName19;
        protected Label label75;
        protected DateTimePicker starttime19;
        protected Panel pnl_TOD18;
        private Label label76;
        private Label label77;
        private TextBox tb_Selector18;
        private TextBox tb_LogicalName18;
        protected Label label78;
        protected DateTimePicker starttime18;
        protected Panel pnl_TOD17;
        private Label label79;
        private Label label80;
        private TextBox tb_Selector17;
        private TextBox tb_LogicalName17;
        protected Label label81;
        protected DateTimePicker starttime17;
        protected Panel pnl_TOD26;
        private Label label88;
        private Label label89;
        private TextBox tb_Selector26;
        private TextBox tb_LogicalName26;
        protected Label label90;
        protected DateTimePicker starttime26;
        protected Panel panel3;
        private Label label82;
        private Label label83;
        private TextBox textBox1;
        private TextBox textBox2;
        protected Label label84;
        protected DateTimePicker dateTimePicker1;
        protected Panel pnl_TOD25;
        private Label label85;
        private Label label86;
        private TextBox tb_Selector25;
        private TextBox tb_LogicalName;
        protected Label label87;
        protected DateTimePicker starttime25;
        protected Panel pnl_TOD27;
        private Label label91;
        private Label label92;
        private TextBox tb_Selector27;
        private TextBox tb_LogicalName27;
        protected Label label93;
        protected DateTimePicker starttime27;
        protected Panel pnl_TOD28;
        private Label label94;
        private Label label95;
        private TextBox tb_Selector28;
        private TextBox tb_LogicalName28;
        protected Label label96;
        protected DateTimePicker starttime28;
        protected Panel pnl_TOD29;
        private Label label103;
        private Label label104;
        private TextBox tb_Selector29;
        private TextBox tb_LogicalName29;
        protected Label label105;
        protected DateTimePicker starttime29;
        protected Panel pnl_TOD32;
        private Label label97;
        private Label label98;
        private TextBox tb_Selector32;
        private TextBox tb_LogicalName32;
        protected Label label99;
        protected DateTimePicker starttime32;
        protected Panel pnl_TOD31;
        private Label label100;
        private Label label101;
        private TextBox tb_Selector31;
        private TextBox tb_LogicalName31;
        protected Label label102;
        protected DateTimePicker starttime31;
        protected Panel pnl_TOD30;
        private Label label106;
        private Label label107;
        private TextBox tb_Selector30;
        private TextBox tb_LogicalName30;
        protected Label label108;
        protected DateTimePicker starttime30;
        protected Panel pnl_TOD38;
        private Label label109;
        private Label label110;
        private TextBox tb_Selector38;
        private TextBox tb_LogicalName38;
        protected Label label111;
        protected DateTimePicker starttime38;
        protected Panel pnl_TOD33;
        private Label label127;
        private Label label128;
        private TextBox tb_Selector33;
        private TextBox tb_LogicalName33;
        protected Label label129;
        protected DateTimePicker starttime33;
        protected Panel pnl_TOD37;
        private Label label118;
        private Label label119;
        private TextBox tb_Selector37;
        private TextBox tb_LogicalName37;
        protected Label label120;
        protected DateTimePicker starttime37;
        protected Panel pnl_TOD40;
        private Label label115;
        private Label label116;
        private TextBox tb_Selector40;
        private TextBox tb_LogicalName40;
        protected Label label117;
        protected DateTimePicker starttime40;
        protected Panel pnl_TOD35;
        private Label label124;
        private Label label125;
        private TextBox tb_Selector35;
        private TextBox tb_LogicalName35;
        protected Label label126;
        protected DateTimePicker starttime35;
        protected Panel pnl_TOD36;
        private Label label121;
        private Label label122;
        private TextBox tb_Selector36;
        private TextBox tb_LogicalName36;
        protected Label label123;
        protected DateTimePicker starttime36;
        protected Panel pnl_TOD34;
        private Label label130;
        private Label label131;
        private TextBox tb_Selector34;
        private TextBox tb_LogicalName34;
        protected Label label132;
        protected DateTimePicker starttime34;
        protected Panel pnl_TOD46;
        private Label label157;
        private Label label158;
        private TextBox tb_Selector46;
        private TextBox tb_LogicalName46;
        protected Label label159;
        protected DateTimePicker starttime46;
        protected Panel pnl_TOD41;
        private Label label154;
        private Label label155;
        private TextBox tb_Selector41;
        private TextBox tb_LogicalName41;
        protected Label label156;
        protected DateTimePicker starttime41;
        protected Panel pnl_TOD39;
        private Label label133;
        private Label label134;
        private TextBox tb_Selector39;
        private TextBox tb_LogicalName39;
        protected Label label135;
        protected DateTimePicker starttime39;
        protected Panel pnl_TOD45;
        private Label label151;
        private Label label152;
        private TextBox tb_Selector45;
        private TextBox tb_LogicalName45;
        protected Label label153;
        protected DateTimePicker starttime45;
        protected Panel pnl_TOD47;
        private Label label136;
        private Label label137;
        private TextBox tb_Selector47;
        private TextBox tb_LogicalName47;
        protected Label label138;
        protected DateTimePicker starttime47;
        protected Panel pnl_TOD48;
        private Label label148;
        private Label label149;
        private TextBox tb_Selector48;
        private TextBox tb_LogicalName48;
        protected Label label150;
        protected DateTimePicker starttime48;
        protected Panel pnl_TOD42;
        private Label label139;
        private Label label140;
        private TextBox tb_Selector42;
        private TextBox tb_LogicalName42;
        protected Label label141;
        protected DateTimePicker starttime42;
        protected Panel pnl_TOD43;
        private Label label145;
        private Label label146;
        private TextBox tb_Selector43;
        private TextBox tb_LogicalName43;
        protected Label label147;
        protected DateTimePicker starttime43;
        protected Panel pnl_TOD44;
        private Label label142;
        private Label label143;
        private TextBox tb_Selector44;
        private TextBox tb_LogicalName44;
        protected Label label144;
        protected DateTimePicker starttime44;

        #region 初始化
        /// <summary>
        /// Builds only this form's controls. Any base state comes from DayTariffForm's
        /// parameterless constructor.
        /// </summary>
        public JadeDayTariffForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first and receives the profile list and the day being edited.
        /// The controls are built afterwards.
        /// </summary>
        public JadeDayTariffForm(List<DayProfile> _daylist, DayProfile _day)
            : base(_daylist, _day, "")
        {
            InitializeComponent();
        }

        private void Init_pnl_tariff()
        {
        }

        /// <summary>
        /// Fills the TOD count combo through FillCombox with the arguments 48 and 1. The number 48
        /// matches the highest pnl_TOD panel number declared above.
        /// </summary>
        protected override void FillInterface()
        {
            this.FillCombox(cb_todnum, 48, 1);
           
        }

        #endregion

        #region 重载
        /// <summary>
        /// Shows action number num in its row. The name goes into tb_LogicalName&lt;num&gt; and the
        /// selector into tb_Selector&lt;num&gt;. If the row's panel or text box can't be found,
        /// that part is skipped and nothing is thrown.
        /// </summary>
        protected override void FillOthers(int num, DayProfileAction action, Panel pnl)
        {
            TextBox name = FindTextBox(num, "tb_LogicalName");
            if (name != null)
            {
                // scriptName is held as hex and shown as OBIS text. GetScriptLogicalName applies
                // the reverse conversion when the row is read back.
                name.Text = Common.Common.Hex2OBISCode(action.scriptName);
            }
            TextBox selector = FindTextBox(num, "tb_Selector");
            if (selector != null)
            {
                // The selector is written in decimal, the form that Convert.ToUInt16 in
                // GetScriptSelector parses back.
                selector.Text = action.scriptSelector.ToString();
            }
        }

        /// <summary>
        /// Beyond the base checks, the only extra rule is the one enforced by
        /// CheckLogicalNameAndSelectorValid.
        /// </summary>
        protected override bool CheckOthersValid(int todnum)
        {
            return this.CheckLogicalNameAndSelectorValid(todnum);
        }


        /// <summary>
        /// Checks rows 1 to todnum in order and stops at the first row whose selector box is empty.
        /// It shows a message naming that row, focuses the box and returns false. The logical-name
        /// boxes are looked up by nothing here. Rows with no selector box found are skipped. A
        /// todnum below 1 returns true straight away.
        /// </summary>
        private bool CheckLogicalNameAndSelectorValid(int todnum)
        {
            for (int i = 1; i <= todnum; i++)
            {
                TextBox selector = FindTextBox(i, "tb_Selector");
                if (selector != null)
                {
                    // Only emptiness is tested here. Text such as "70000" or "abc" passes this
                    // check but later makes Convert.ToUInt16 in GetScriptSelector throw.
                    if (string.IsNullOrEmpty(selector.Text))
                    {
                        DialogForm.Msg("Selector" + i + " should be entered.");
                        selector.Focus();
                        // Returning at the first empty row means only one message appears at a
                        // time. Focus lands on the earliest failing row, not the last.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 根据序号和属性查脚本文件内容的TextBox
        /// </summary>
        private TextBox FindTextBox(int num, string name)
        {
            // This takes two lookups through FindTariffPnl. The first finds the row panel inside
            // pnl_tariff. The second finds the named control inside that panel. For example, num 3
            // with name "tb_Selector" looks up pnl_TOD3 and then tb_Selector3. The result of the
            // first lookup is cast to Panel, so any control it returns must be a Panel.
            Panel tempPnl = (Panel)FindTariffPnl("pnl_TOD" + num, pnl_tariff);
            if (tempPnl != null)
            {
                // The index is appended to the base name, so callers pass "tb_LogicalName" or
                // "tb_Selector" without the number.
                Control tb = FindTariffPnl(name + num, tempPnl);
                if (tb is TextBox)
                {
                    return tb as TextBox;
                }
            }
            // Null means the row panel is missing, or the named control is missing or is not a
            // TextBox. Every caller checks for null before using the box.
            return null;
        }

        /// <summary>
        /// 重载，用于返回时，将结果填回日费率结构体。
        /// 获取脚本名称
        /// </summary>
        protected override string GetScriptLogicalName(int i)
        {
            // If the row's box can't be found, the result stays an empty string and no conversion
            // is attempted.
            string logicalName = "";
            TextBox nameHex = FindTextBox(i, "tb_LogicalName");
            if (nameHex != null)
            {
                // The text typed as OBIS code is turned back into the hex form held in the
                // profile's scriptName. This is the reverse of FillOthers.
                logicalName = Common.Common.OBISCode2Hex(nameHex.Text);
            }
            return logicalName;
        }

        /// <summary>
        /// 重载，用于返回时，将结果填回日费率结构体。
        /// 获取脚本 
        /// </summary>
        protected override ushort GetScriptSelector(int i)
        {
            // If the row's box can't be found, the selector defaults to 0.
            ushort selector = 0;
            TextBox selectorTb = FindTextBox(i, "tb_Selector");
            if (selectorTb != null)
            {
                // Convert.ToUInt16 accepts decimal text from 0 to 65535. Empty or non-numeric text
                // throws FormatException, and larger values throw OverflowException.
                // CheckLogicalNameAndSelectorValid rejects only empty text.
                selector = Convert.ToUInt16(selectorTb.Text);
            }
            return selector;
        }

        #endregion

        /// <summary>
        /// Key filter for selector boxes. Global.CheckNumber decides which keys are accepted.
        /// </summary>
        private void tb_Selector1_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Key filter for logical-name boxes. It works like the selector filter, except that a '.'
        /// key is never passed to Global.CheckNumber. That lets the separators of OBIS text through
        /// to the box unchanged.
        /// </summary>
        private void tb_LogicalName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '.')
            {
                Global.CheckNumber(sender, e);
            }
        }

        /// <summary>
        /// On load this calls Init_pnl_tariff, whose body is empty, so loading adds nothing beyond
        /// the designer layout and the base form's setup.
        /// </summary>
        private void JadeDayTariffForm_Load(object sender, EventArgs e)
        {
            this.Init_pnl_tariff();
        }

        /// <summary>
        /// Standard designer dispose pattern. The components container is released only on an
        /// explicit dispose, not from a finalizer, and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }

    }
}
