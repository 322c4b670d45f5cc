/*
 * Drives a borderless WinForms panel that reads, writes and resets one RPL diagnostic object over
 * DLMS. On load it walks the rights list in CommonBaseClass to show or hide each attribute row's
 * Read/Set buttons, whole rows and the Reset button, and decides whether the bulk Read and
 * Set-to-meter buttons appear. Each per-attribute handler first writes the OBIS code and attribute
 * id onto the single shared ClassRPLDiagnostic object, then issues a get or set request and
 * reports the outcome through ShowStatusText. The bulk buttons replay the visible per-attribute
 * handlers in order 2 to 9, and Exit hands control back through onDelagateClose.
 */
using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms
{
    public partial class RPLDiagnosticForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Connection object supplied by the caller; every handler reaches ClassRPLDiagnostic
        /// through it and reads GetClassDLMS.ErrorMessage after a request returns false.
        /// </summary>
        private BLL.DLMSOperator DlmsOper;
        /// <summary>
        /// Supplies the OBIS code written before every request and the rights list (lstRight) that
        /// Load consults once.
        /// </summary>
        private Configure.CommonBaseClass CommonBaseClass;

        /// <summary>
        /// Builds only the designer controls; DlmsOper and CommonBaseClass stay null and Load
        /// dereferences CommonBaseClass, so a form that will be shown needs the two-argument
        /// constructor.
        /// </summary>
        public RPLDiagnosticForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before the two
        /// references are stored.
        /// </summary>
        public RPLDiagnosticForm(BLL.DLMSOperator dlms, Configure.CommonBaseClass baseClass)
            : this()
        {
            this.DlmsOper = dlms;
            this.CommonBaseClass = baseClass; 
        }

        /// <summary>
        /// Applies rights before the form is first shown. Attribute entries with Ids 2 to 9 set the
        /// Read/Set button visibility or hide the row. Other attribute Ids still count toward
        /// iConstantCount but change nothing. A right value that matches none of the four branches
        /// leaves that row as the designer built it.
        /// </summary>
        private void RPLDiagnosticForm_Load(object sender, EventArgs e)
        {
            // A null or empty rights list skips everything, so every row, the Reset button and
            // both bulk buttons keep their designer visibility.
            if (this.CommonBaseClass.lstRight != null && this.CommonBaseClass.lstRight.Count != 0)
            {
                // These flags turn true once any attribute grants read (or set), and they only
                // ever go from false to true; they later drive the two bulk buttons.
                bool iConstantRead = false;
                bool iConstantSet = false;
                int iConstantCount = 0; //记录数据项的个数

                // Entries are applied in list order, so a duplicate Id overrides earlier button
                // visibility: Id 2 with ST_Set followed by Id 2 with ST_Read leaves Read shown and
                // Set hidden, yet both flags stay true.
                foreach (RightInfo ri in this.CommonBaseClass.lstRight)
                {
                    if (ri.Type == en_AttrMethod.en_Attribute)
                    {
                        // The increment happens before the switch, so duplicates and attribute Ids
                        // outside 2 to 9 are counted too.
                        iConstantCount++;
                        switch (ri.Id)
                        {
                            // ST_All shows both buttons, ST_Read and ST_Set show one and hide the
                            // other, and ST_No hides the whole row panel without touching the
                            // buttons' own flags; cases 3 to 9 repeat this pattern for their own
                            // rows.
                            case 2:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr2_Read.Visible = true;
                                    this.btn_Attr2_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr2_Read.Visible = true;
                                    this.btn_Attr2_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr2_Read.Visible = false;
                                    this.btn_Attr2_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    // Hiding the row is enough for the bulk handlers: in WinForms
                                    // a child's Visible reads false while its parent is hidden, so
                                    // btn_read_Click and btn_Set_Click skip this attribute.
                                    this.pl_Attr2.Visible = false;
                                }
                                break;
                            case 3:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr3_Read.Visible = true;
                                    this.btn_Attr3_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr3_Read.Visible = true;
                                    this.btn_Attr3_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr3_Read.Visible = false;
                                    this.btn_Attr3_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.pl_Attr3.Visible = false;
                                }
                                break;
                            case 4:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr4_Read.Visible = true;
                                    this.btn_Attr4_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr4_Read.Visible = true;
                                    this.btn_Attr4_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr4_Read.Visible = false;
                                    this.btn_Attr4_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.pl_Attr4.Visible = false;
                                }
                                break;
                            // Attribute 5 is edited through cbb_Attr5 rather than a text box, but
                            // its visibility rules are the same as for the other rows.
                            case 5:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr5_Read.Visible = true;
                                    this.btn_Attr5_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr5_Read.Visible = true;
                                    this.btn_Attr5_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr5_Read.Visible = false;
                                    this.btn_Attr5_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.pl_Attr5.Visible = false;
                                }
                                break;
                            // Attribute 6 is also a combo box row; only its Read/Set buttons and
                            // panel are affected here, not the list contents.
                            case 6:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr6_Read.Visible = true;
                                    this.btn_Attr6_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr6_Read.Visible = true;
                                    this.btn_Attr6_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr6_Read.Visible = false;
                                    this.btn_Attr6_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.pl_Attr6.Visible = false;
                                }
                                break;
                            case 7:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr7_Read.Visible = true;
                                    this.btn_Attr7_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr7_Read.Visible = true;
                                    this.btn_Attr7_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr7_Read.Visible = false;
                                    this.btn_Attr7_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.pl_Attr7.Visible = false;
                                }
                                break;
                            case 8:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr8_Read.Visible = true;
                                    this.btn_Attr8_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr8_Read.Visible = true;
                                    this.btn_Attr8_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr8_Read.Visible = false;
                                    this.btn_Attr8_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.pl_Attr8.Visible = false;
                                }
                                break;
                            case 9:
                                if (ri.Right == EN_ShowType.ST_All)
                                {
                                    this.btn_Attr9_Read.Visible = true;
                                    this.btn_Attr9_Set.Visible = true;
                                    iConstantRead = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Read)
                                {
                                    this.btn_Attr9_Read.Visible = true;
                                    this.btn_Attr9_Set.Visible = false;
                                    iConstantRead = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_Set)
                                {
                                    this.btn_Attr9_Read.Visible = false;
                                    this.btn_Attr9_Set.Visible = true;
                                    iConstantSet = true;
                                }
                                else if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.pl_Attr9.Visible = false;
                                }
                                break;
                            default: break;
                        }
                    }
                    else if (ri.Type == en_AttrMethod.en_Method)
                    {
                        // Method entries do not add to iConstantCount; only Id 1 with ST_No has
                        // any effect, hiding the Reset button, and every other right leaves it
                        // visible.
                        switch (ri.Id)
                        {
                            case 1:
                                if (ri.Right == EN_ShowType.ST_No)
                                {
                                    this.btn_Method1.Visible = false;
                                }
                                break;
                            default: break;
                        }
                    }
                }
                // The bulk buttons are only touched when at least eight attribute entries were
                // seen. With 8 entries all ST_Read, btn_read shows and btn_Set hides. With 7
                // entries both keep their designer state whatever the rights say.
                if (iConstantCount >= 8)
                {
                    this.btn_read.Visible = iConstantRead;
                    this.btn_Set.Visible = iConstantSet;
                }
            }
        }
        #region attribute2

        /// <summary>
        /// Reads attribute 2 and shows it as decimal text in tb_Attr2.
        /// </summary>
        private void btn_Attr2_Read_Click(object sender, EventArgs e)
        {
            // sender is cast to Button before the try block, so this handler must only be invoked
            // with a Button; btn_read_Click passes btn_Attr2_Read accordingly.
            Global.Start((Button)sender, this);
            try
            {
                // ClassRPLDiagnostic is one object shared by every handler in this form, so
                // OBISCode and AttributeID must be written before each request or the previous
                // handler's target would still be set.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 2;
                // On true the value is taken from the RplInstanceId property; on false the status
                // shows the label text, the fail word and GetClassDLMS.ErrorMessage.
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    this.tb_Attr2.Text = this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.RplInstanceId.ToString();
                    // The message is Const.S_Read + label text + a space + Const.S_Succ, so
                    // renaming a label in the designer changes every status message for that row.
                    base.ShowStatusText(Const.S_Read + lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr2.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try, including one from the request itself,
                // becomes an error status instead of reaching the UI thread.
                base.ShowStatusText(ex.Message, en_state.en_error);

            }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Sends the number in tb_Attr2 as attribute 2.
        /// </summary>
        private void btn_Attr2_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 2;
                // Convert.ToByte accepts 0 to 255: "12" gives 12, "256" throws OverflowException,
                // and "" or "abc" throws FormatException. Either exception lands in the catch, and
                // no set request is sent.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.RplInstanceId = Convert.ToByte(this.tb_Attr2.Text);
                // SetRequest takes no arguments, so it can only use what the shared object holds
                // at this point: target first, then value, then the request.
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr2.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // finally runs Global.End with the same button even after an exception, pairing
                // every Global.Start.
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region attribute3

        /// <summary>
        /// Reads attribute 3 into tb_Attr3.
        /// </summary>
        private void btn_Attr3_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 3;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    // DodagVersionNumber is formatted with ToString, so the box always holds
                    // decimal text that the matching Set handler can parse back.
                    this.tb_Attr3.Text = this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagVersionNumber.ToString();
                    base.ShowStatusText(Const.S_Read + lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr3.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends tb_Attr3 as attribute 3.
        /// </summary>
        private void btn_Attr3_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 3;
                // The byte range applies again: 0 to 255 is accepted, and anything else fails
                // before the request is sent.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagVersionNumber = Convert.ToByte(this.tb_Attr3.Text);
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr3.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region attribute4

        /// <summary>
        /// Reads attribute 4 into tb_Attr4.
        /// </summary>
        private void btn_Attr4_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 4;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    this.tb_Attr4.Text = this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagRank.ToString();
                    base.ShowStatusText(Const.S_Read + lbl_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr4.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends tb_Attr4 as attribute 4.
        /// </summary>
        private void btn_Attr4_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 4;
                // This attribute is parsed as a 16-bit signed value, -32768 to 32767; "40000"
                // throws OverflowException, and "-5" is accepted and sent.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagRank = Convert.ToInt16(this.tb_Attr4.Text);
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr4.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region attribute5

        /// <summary>
        /// Reads attribute 5 into the two-entry cbb_Attr5.
        /// </summary>
        private void btn_Attr5_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 5;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    // The boolean maps to the designer's list order: true selects index 0, "(true)
                    // Grounded", and false selects index 1, "(false) floating".
                    if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.Grounded)
                    {
                        this.cbb_Attr5.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbb_Attr5.SelectedIndex = 1;
                    }
                    base.ShowStatusText(Const.S_Read + lbl_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr5.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends the cbb_Attr5 choice as attribute 5.
        /// </summary>
        private void btn_Attr5_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 5;
                // Only index 0 yields true. Index 1 gives false, and so does -1 when nothing has
                // been chosen yet, because the comparison simply fails.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.Grounded = (this.cbb_Attr5.SelectedIndex == 0);
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr5.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region attribute6

        /// <summary>
        /// Reads attribute 6 into cbb_Attr6.
        /// </summary>
        private void btn_Attr6_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 6;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    // ModeOfOperation is cast straight to an index, so values 0 to 3 select the
                    // matching designer entry. A value of 4 or more throws
                    // ArgumentOutOfRangeException from SelectedIndex, which the catch turns into
                    // an error status.
                    this.cbb_Attr6.SelectedIndex = (int)this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.ModeOfOperation;
                    base.ShowStatusText(Const.S_Read + lbl_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr6.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends the cbb_Attr6 choice as attribute 6.
        /// </summary>
        private void btn_Attr6_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 6;
                // The selected index is sent unchanged, so index 2 sends 2. With nothing selected,
                // -1 makes Convert.ToByte throw OverflowException, and no request goes out.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.ModeOfOperation = Convert.ToByte(this.cbb_Attr6.SelectedIndex);
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr6.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region attribute7

        /// <summary>
        /// Reads attribute 7 into tb_Attr7.
        /// </summary>
        private void btn_Attr7_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 7;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    this.tb_Attr7.Text = this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagPrf.ToString();
                    base.ShowStatusText(Const.S_Read + lbl_Attr7.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr7.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends tb_Attr7 as attribute 7.
        /// </summary>
        private void btn_Attr7_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 7;
                // The same 0 to 255 byte parse as attributes 2 and 3.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagPrf = Convert.ToByte(this.tb_Attr7.Text);
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr7.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr7.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region attribute8

        /// <summary>
        /// Reads attribute 8 into tb_Attr8.
        /// </summary>
        private void btn_Attr8_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 8;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    this.tb_Attr8.Text = this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagDtsn.ToString();
                    base.ShowStatusText(Const.S_Read + lbl_Attr8.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr8.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends tb_Attr8 as attribute 8.
        /// </summary>
        private void btn_Attr8_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 8;
                // The byte parse applies here as well; an out-of-range or non-numeric entry stops
                // this attribute only.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagDtsn = Convert.ToByte(this.tb_Attr8.Text);
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr8.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr8.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region attribute9

        /// <summary>
        /// Reads attribute 9 into tb_Attr9.
        /// </summary>
        private void btn_Attr9_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 9;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.GetRequest())
                {
                    // DodagId is already a string, so it is shown as it is, with no number
                    // formatting.
                    this.tb_Attr9.Text = this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagId;
                    base.ShowStatusText(Const.S_Read + lbl_Attr9.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + lbl_Attr9.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends tb_Attr9 as attribute 9.
        /// </summary>
        private void btn_Attr9_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.AttributeID = 9;
                // The text is assigned as typed; this form does no format or length check before
                // SetRequest, so an empty box is passed on as an empty string.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.DodagId = this.tb_Attr9.Text;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.SetRequest())
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr9.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + lbl_Attr9.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion
        #region method1

        /// <summary>
        /// Invokes method 1 on the object and reports the result under the button's caption.
        /// </summary>
        private void btn_Method1_Click(object sender, EventArgs e)
        {

            Global.Start((Button)sender, this);
            try
            {
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.OBISCode = this.CommonBaseClass.oBis;
                // Only MethodID is written here, so AttributeID keeps whatever the last attribute
                // handler set; Reset() is the call used here instead of GetRequest or SetRequest.
                this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.MethodID = 1;
                if (this.DlmsOper.GetClassDLMS._classDLMS.ClassRPLDiagnostic.Reset())
                {
                    // The status uses the button caption ("Reset") rather than a label, so
                    // changing the caption changes the message.
                    base.ShowStatusText(this.btn_Method1.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(this.btn_Method1.Text + " " + Const.S_Fail + ":" + this.DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);

            }
            finally { Global.End((Button)sender, this); }
        }
        #endregion

        /// <summary>
        /// Runs each visible per-attribute read in order 2 to 9, one request each. Each handler
        /// catches its own exceptions, so a failure on one attribute shows an error and the
        /// sequence continues; the status left on screen comes from the last visible attribute.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Visible reflects both the rights applied in Load and the row panel's state, so
            // buttons hidden directly and rows hidden by ST_No are both skipped.
            if (btn_Attr2_Read.Visible)
            {
                // The row's own button is passed as sender, so Global.Start and Global.End bracket
                // that button rather than btn_read.
                btn_Attr2_Read_Click(btn_Attr2_Read, e);
            }
            if (btn_Attr3_Read.Visible)
            {
                btn_Attr3_Read_Click(btn_Attr3_Read, e);
            }
            if (btn_Attr4_Read.Visible)
            {
                btn_Attr4_Read_Click(btn_Attr4_Read, e);
            }
            if (btn_Attr5_Read.Visible)
            {
                btn_Attr5_Read_Click(btn_Attr5_Read, e);
            }
            if (btn_Attr6_Read.Visible)
            {
                btn_Attr6_Read_Click(btn_Attr6_Read, e);
            }
            if (btn_Attr7_Read.Visible)
            {
                btn_Attr7_Read_Click(btn_Attr7_Read, e);
            }
            if (btn_Attr8_Read.Visible)
            {
                btn_Attr8_Read_Click(btn_Attr8_Read, e);
            }
            if (btn_Attr9_Read.Visible)
            {
                btn_Attr9_Read_Click(btn_Attr9_Read, e);
            }
        }

        /// <summary>
        /// Writes every visible attribute from the current text and combo boxes, in order 2 to 9.
        /// Each value is converted inside its own handler, so one bad entry, such as "300" in
        /// tb_Attr3, fails only attribute 3 and the rest are still sent.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Rows the user never read or filled are still sent if visible, so empty text boxes
            // here produce a FormatException status for that attribute.
            if (btn_Attr2_Set.Visible)
            {
                btn_Attr2_Set_Click(btn_Attr2_Set, e);
            }
            if (btn_Attr3_Set.Visible)
            {
                btn_Attr3_Set_Click(btn_Attr3_Set, e);
            }
            if (btn_Attr4_Set.Visible)
            {
                btn_Attr4_Set_Click(btn_Attr4_Set, e);
            }
            if (btn_Attr5_Set.Visible)
            {
                btn_Attr5_Set_Click(btn_Attr5_Set, e);
            }
            if (btn_Attr6_Set.Visible)
            {
                btn_Attr6_Set_Click(btn_Attr6_Set, e);
            }
            if (btn_Attr7_Set.Visible)
            {
                btn_Attr7_Set_Click(btn_Attr7_Set, e);
            }
            if (btn_Attr8_Set.Visible)
            {
                btn_Attr8_Set_Click(btn_Attr8_Set, e);
            }
            if (btn_Attr9_Set.Visible)
            {
                btn_Attr9_Set_Click(btn_Attr9_Set, e);
            }
        }

        /// <summary>
        /// Closing is left to the subscriber: with no handler on onDelagateClose the button does
        /// nothing, and the form does not close itself here.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
    }
}
