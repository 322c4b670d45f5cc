/*
 * Drives firmware image transfer to a meter through a DLMSOperator. The form collects an image
 * file path and identifier, then hands them to an ImageTransferClass to upload, resume, verify or
 * activate the image, and lets the user read or set single image transfer values. Every button
 * handler wraps its action in Global.Start and Global.End and turns any exception into an error
 * status line. Read and set share one pattern: a combo box item's value selects the action, the
 * matching ImageTransferClass method runs, and on success the cached property is shown, otherwise
 * dlmsOper's error message. A rights list read at load decides whether Set is visible and whether
 * it offers a save-to-bin choice.
 */
namespace SmartSet.Forms.ClassTemplate
{
    using BLL;
    using Melsazo.DLMS;
    using SmartSet.Common;
    using SmartSet.Common.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class ImageTransferForm : BasicForm
    {
        /// <summary>
        /// Designer container; released in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private Button btn_exit;
        private Label label3;
        private Label label2;
        private ComboBox cb_SetItem;
        private ComboBox cb_SetValue;
        private Button btn_Read;
        private Label label5;
        private Label label4;
        private ComboBox cb_ReadItem;
        private Button btn_Set;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        protected TextBox tb_ImageIdentifier;
        protected Button btnPathProfile;
        protected TextBox tb_path;
        protected GroupBox gb_Read;
        protected GroupBox gb_Set;
        protected CheckBox ck_ActivateImage;
        protected Panel pnl_Body;
        protected RichTextBox rtb_Value;
        protected ListView lv_Value;
        protected Panel panel1;
        protected Button btn_ImageVerify;
        protected Button btn_ImageActivate;
        protected Button btn_Transfer;
        protected Button btn_ResumeTransfer;
        protected GroupBox gbImageIdentifier;
        protected RadioButton rbImageIdentifier_NoOctet;
        protected RadioButton rbImageIdentifier_AllNoOctet;
        protected RadioButton rbImageIdentifier_Original;
        protected GroupBox gb_Identifier;
        protected GroupBox gb_File;
        /// <summary>
        /// Connection handed to every ImageTransferClass call; its GetClassDLMS.ErrorMessage
        /// supplies the failure text shown after a failed call.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Passed on to UpdateImage by both transfer paths; set from the constructor argument,
        /// which defaults to true.
        /// </summary>
        protected bool IsSetImageTransferEnabled = true;
        /// <summary>
        /// Holds both the operations and the values they read back, so each Show method displays
        /// whatever the last successful Read call stored here.
        /// </summary>
        protected ImageTransferClass imageTransferClass;
        /// <summary>
        /// Set during load from the rights list; when true, the Set button opens the context menu
        /// instead of setting directly.
        /// </summary>
        private bool IsShowSaveToBinFile_3_enable = false;
        /// <summary>
        /// Menu offering "Set to Meter" or "Save to Bin File"; its items are added only by
        /// InitSetOption.
        /// </summary>
        private ContextMenuStrip cmsSetOption_3_enable = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_3_enable = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_3_enable = new ToolStripMenuItem();

        /// <summary>
        /// Leaves imageTransferClass and dlmsOper null, so the transfer, verify and activate
        /// actions do nothing; the load handler still reads imageTransferClass.lstRight.
        /// </summary>
        public ImageTransferForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the shared image transfer object and connection after building the controls;
        /// bSetImageTransferEnabled is later forwarded to UpdateImage.
        /// </summary>
        public ImageTransferForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper, bool bSetImageTransferEnabled = true)
        {
            this.InitializeComponent();
            this.imageTransferClass = ImageTransfer;
            this.dlmsOper = DlmsOper;
            IsSetImageTransferEnabled = bSetImageTransferEnabled;
        }

        /// <summary>
        /// Closes by invoking the onDelagateClose delegate if one is attached; with none attached
        /// the button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// Global.End sits in finally so it runs even when ImageActivate throws; the exception text
        /// becomes an error status.
        /// </summary>
        private void btn_ImageActivate_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ImageActivate();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_ImageVerify_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ImageVerify();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same wrapper as the other buttons; which value is read is decided in ReadItem from the
        /// selected combo item.
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ReadItem();
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Refuses to run under General-Block-Transfer, then requires an identifier and a file
        /// before resuming; either check failing returns quietly after its own message.
        /// </summary>
        private void btn_ResumeTransfer_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (!CheckIsGBT())
                {
                    return;
                }
                if (this.CheckValid())
                {
                    this.ResumeTransfer();
                }
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// With the save-to-bin option on, this only opens the menu at the button's right edge, 5
        /// pixels down, and returns, so Global.End runs before the user picks an item; the menu
        /// handlers then call SetItem themselves.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (IsShowSaveToBinFile_3_enable)
                {
                    cmsSetOption_3_enable.Show(sender as Button, (sender as Button).Size.Width, 5);
                    return;
                }
                SetItem();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same gating order as resume: the GBT check first, then CheckValid, and only then the
        /// full transfer.
        /// </summary>
        private void btn_Transfer_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (!CheckIsGBT())
                {
                    return;
                }
                if (this.CheckValid())
                {
                    this.Transfer();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// The path box is read-only, so this dialog is the only way it gets a value; cancelling
        /// keeps the previous path.
        /// </summary>
        protected virtual void btnPathProfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.tb_path.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Reads the UsingGbtTrans flag from the connection's AARQ parameters; when set it shows a
        /// message and returns false, blocking both transfer buttons.
        /// </summary>
        protected virtual bool CheckIsGBT()
        {
            if (this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsingGbtTrans)
            {
                DialogForm.Msg("It can't Transfer when General-Block-Transfer(GBT)");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses each group box caption as the prompt text and moves focus to the empty box; Trim
        /// makes whitespace-only input count as empty. The identifier is checked before the path,
        /// so only the first missing field is reported.
        /// </summary>
        protected virtual bool CheckValid()
        {
            if (string.IsNullOrEmpty(this.tb_ImageIdentifier.Text.Trim()))
            {
                DialogForm.Msg(this.gb_Identifier.Text);
                this.tb_ImageIdentifier.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.tb_path.Text.Trim()))
            {
                DialogForm.Msg(this.gb_File.Text);
                this.tb_path.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refills the value list only for item value 5: index 0 is "False" and index 1 is "True",
        /// which SetImageTransferEnabled turns into a bool by testing index != 0.
        /// </summary>
        private void cb_SetItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem selectedItem = (ComboBoxItem)this.cb_SetItem.SelectedItem;
            if ((selectedItem != null) && (((int)selectedItem.value) == 5))
            {
                this.cb_SetValue.Items.Clear();
                this.cb_SetValue.Items.Add(Lang.Get("False"));
                this.cb_SetValue.Items.Add(Lang.Get("True"));
                this.cb_SetValue.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each item's value is the number ReadItem switches on; the first item is selected so Read
        /// works without a prior choice.
        /// </summary>
        private void FillReadItemCombox()
        {
            this.cb_ReadItem.Items.Clear();
            ComboBoxItem item = new ComboBoxItem
            {
                text = Lang.Get("Image block size"),
                value = 2
            };
            this.cb_ReadItem.Items.Add(item);
            item = new ComboBoxItem
            {
                text = Lang.Get("Image transferred blocks status"),
                value = 3
            };
            this.cb_ReadItem.Items.Add(item);
            item = new ComboBoxItem
            {
                text = Lang.Get("Image first not transferred block number"),
                value = 4
            };
            this.cb_ReadItem.Items.Add(item);
            item = new ComboBoxItem
            {
                text = Lang.Get("Image transfer enabled"),
                value = 5
            };
            this.cb_ReadItem.Items.Add(item);
            item = new ComboBoxItem
            {
                text = Lang.Get("Image transfer status"),
                value = 6
            };
            this.cb_ReadItem.Items.Add(item);
            item = new ComboBoxItem
            {
                text = Lang.Get("Image to activate info"),
                value = 7
            };
            this.cb_ReadItem.Items.Add(item);
            this.cb_ReadItem.SelectedIndex = 0;
        }

        /// <summary>
        /// Only one settable item exists, value 5, matching the only case SetItem handles.
        /// </summary>
        private void FillSetItemCombox()
        {
            this.cb_SetItem.Items.Clear();
            ComboBoxItem item = new ComboBoxItem
            {
                text = Lang.Get("Image transfer enabled"),
                value = 5
            };
            this.cb_SetItem.Items.Add(item);
            this.cb_SetItem.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps status values 0 through 7 to fixed text prefixed by the number, e.g. 4 gives "(4)
        /// Image verification failed"; any other value yields an empty string.
        /// </summary>
        private string GetImageTransferStatusDescription(ImageTransferStatus imageTransferStatus)
        {
            switch (((int)imageTransferStatus))
            {
                case 0:
                    return "(0) Image transfer not initiated";

                case 1:
                    return "(1) Image transfer initiated";

                case 2:
                    return "(2) Image verification initiated";

                case 3:
                    return "(3) Image verification successful";

                case 4:
                    return "(4) Image verification failed";

                case 5:
                    return "(5) Image activation initiated";

                case 6:
                    return "(6) Image activation successful";

                case 7:
                    return "(7) Image activation failed";
            }
            return "";
        }

        /// <summary>
        /// Chooses the conversion mode from the radio buttons: Original gives 0, All No Octet gives
        /// 1, and otherwise (No Octet part 2) 2; Original is checked by default.
        /// </summary>
        protected virtual string GetImageIdetifier(string imagId)
        {
            return Global.GetImageIdetifier(imagId, this.rbImageIdentifier_Original.Checked ? 0 : (this.rbImageIdentifier_AllNoOctet.Checked ? 1 : 2));
        }

        /// <summary>
        /// Does nothing unless both the image transfer object and the connection are present; shows
        /// a progress tip, then success or the connection's error message.
        /// </summary>
        private void ImageVerify()
        {
            if ((this.imageTransferClass != null) && (this.dlmsOper != null))
            {
                this.ShowStatusText(this.btn_ImageVerify.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ImageVerify(this.dlmsOper))
                {
                    this.ShowStatusText(this.btn_ImageVerify.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText((this.btn_ImageVerify.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same flow as ImageVerify, but calling ImageActivate and labelling results with the
        /// activate button's text.
        /// </summary>
        private void ImageActivate()
        {
            if ((this.imageTransferClass != null) && (this.dlmsOper != null))
            {
                this.ShowStatusText(this.btn_ImageActivate.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ImageActivate(this.dlmsOper))
                {
                    this.ShowStatusText(this.btn_ImageActivate.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText((this.btn_ImageActivate.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Skipped in design mode. Reads imageTransferClass.lstRight, so the form must be built
        /// with the constructor that supplies an ImageTransferClass. The combo boxes are filled
        /// first, then the flag is reset before the rights scan.
        /// </summary>
        private void ImageTransferForm_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                this.FillSetItemCombox();
                this.FillReadItemCombox();
                IsShowSaveToBinFile_3_enable = false;
                if (this.imageTransferClass.lstRight != null && this.imageTransferClass.lstRight.Count > 0)
                {
                    foreach (RightInfo tmpRight in imageTransferClass.lstRight)
                    {
                        // Only attribute entries with Id 3 matter here; any other entry, and any
                        // other Right value, leaves btn_Set's visibility as the designer set it.
                        if (tmpRight.Type == en_AttrMethod.en_Attribute)
                        {
                            int ID = tmpRight.Id;
                            switch (ID)
                            {
                                case 3:
                                    switch (tmpRight.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            this.btn_Set.Visible = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.btn_Set.Visible = false;
                                            break;
                                    }
                                    // Only the two SaveToBin variants turn the menu on; if several
                                    // matching entries exist, one SaveToBin entry is enough since
                                    // the flag is never cleared inside the loop.
                                    if ((tmpRight.Right == EN_ShowType.ST_AllAndSaveToBin) || (tmpRight.Right == EN_ShowType.ST_SetAndSaveToBin))
                                    {
                                        IsShowSaveToBinFile_3_enable = true;
                                    }
                                    break;
                            }
                        }
                    }
                    // Called only when the rights list is non-empty, so without rights the menu
                    // stays empty and the flag stays false.
                    InitSetOption();
                }
            }
        }

        /// <summary>
        /// Designer layout: the bottom panel holds the action buttons, and the body panel holds the
        /// file, identifier, set and read groups. Verify and activate start hidden. rtb_Value and
        /// lv_Value have the same size at nearly the same spot, which is why the Show methods
        /// toggle their Visible flags.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btn_ImageVerify = new Button();
            this.btn_ImageActivate = new Button();
            this.btn_ResumeTransfer = new Button();
            this.btn_Transfer = new Button();
            this.btn_exit = new Button();
            this.pnl_Body = new Panel();
            this.gb_File = new GroupBox();
            this.tb_path = new TextBox();
            this.btnPathProfile = new Button();
            this.gb_Identifier = new GroupBox();
            this.tb_ImageIdentifier = new TextBox();
            this.gbImageIdentifier = new GroupBox();
            this.rbImageIdentifier_NoOctet = new RadioButton();
            this.rbImageIdentifier_AllNoOctet = new RadioButton();
            this.rbImageIdentifier_Original = new RadioButton();
            this.ck_ActivateImage = new CheckBox();
            this.gb_Read = new GroupBox();
            this.btn_Read = new Button();
            this.label5 = new Label();
            this.label4 = new Label();
            this.cb_ReadItem = new ComboBox();
            this.rtb_Value = new RichTextBox();
            this.lv_Value = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.gb_Set = new GroupBox();
            this.btn_Set = new Button();
            this.cb_SetValue = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.cb_SetItem = new ComboBox();
            this.panel1.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.gb_File.SuspendLayout();
            this.gb_Identifier.SuspendLayout();
            this.gbImageIdentifier.SuspendLayout();
            this.gb_Read.SuspendLayout();
            this.gb_Set.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.btn_ImageVerify);
            this.panel1.Controls.Add(this.btn_ImageActivate);
            this.panel1.Controls.Add(this.btn_ResumeTransfer);
            this.panel1.Controls.Add(this.btn_Transfer);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x1f7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x282, 0x2e);
            this.panel1.TabIndex = 2;
            this.btn_ImageVerify.Anchor = AnchorStyles.Right;
            this.btn_ImageVerify.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ImageVerify.Location = new Point(0x34, 4);
            this.btn_ImageVerify.Name = "btn_ImageVerify";
            this.btn_ImageVerify.Size = new Size(0x6f, 0x26);
            this.btn_ImageVerify.TabIndex = 0x13;
            this.btn_ImageVerify.Tag = "1";
            this.btn_ImageVerify.Text = "Image verify";
            this.btn_ImageVerify.UseVisualStyleBackColor = true;
            this.btn_ImageVerify.Visible = false;
            this.btn_ImageVerify.Click += new EventHandler(this.btn_ImageVerify_Click);
            this.btn_ImageActivate.Anchor = AnchorStyles.Right;
            this.btn_ImageActivate.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ImageActivate.Location = new Point(0xa9, 4);
            this.btn_ImageActivate.Margin = new Padding(3, 5, 3, 5);
            this.btn_ImageActivate.Name = "btn_ImageActivate";
            this.btn_ImageActivate.Size = new Size(0x6f, 0x26);
            this.btn_ImageActivate.TabIndex = 0x12;
            this.btn_ImageActivate.Text = "Image activate";
            this.btn_ImageActivate.UseVisualStyleBackColor = true;
            this.btn_ImageActivate.Visible = false;
            this.btn_ImageActivate.Click += new EventHandler(this.btn_ImageActivate_Click);
            this.btn_ResumeTransfer.Anchor = AnchorStyles.Right;
            this.btn_ResumeTransfer.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ResumeTransfer.Location = new Point(0x120, 4);
            this.btn_ResumeTransfer.Name = "btn_ResumeTransfer";
            this.btn_ResumeTransfer.Size = new Size(0x6f, 0x26);
            this.btn_ResumeTransfer.TabIndex = 0x11;
            this.btn_ResumeTransfer.Tag = "1";
            this.btn_ResumeTransfer.Text = "Resume transfer";
            this.btn_ResumeTransfer.UseVisualStyleBackColor = true;
            this.btn_ResumeTransfer.Click += new EventHandler(this.btn_ResumeTransfer_Click);
            this.btn_Transfer.Anchor = AnchorStyles.Right;
            this.btn_Transfer.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_Transfer.Location = new Point(0x195, 4);
            this.btn_Transfer.Margin = new Padding(3, 5, 3, 5);
            this.btn_Transfer.Name = "btn_Transfer";
            this.btn_Transfer.Size = new Size(0x6f, 0x26);
            this.btn_Transfer.TabIndex = 1;
            this.btn_Transfer.Text = "Transfer";
            this.btn_Transfer.UseVisualStyleBackColor = true;
            this.btn_Transfer.Click += new EventHandler(this.btn_Transfer_Click);
            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_exit.Location = new Point(0x20a, 4);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(0x6f, 0x26);
            this.btn_exit.TabIndex = 0;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            this.pnl_Body.BorderStyle = BorderStyle.Fixed3D;
            this.pnl_Body.Controls.Add(this.gb_File);
            this.pnl_Body.Controls.Add(this.gb_Identifier);
            this.pnl_Body.Controls.Add(this.ck_ActivateImage);
            this.pnl_Body.Controls.Add(this.gb_Read);
            this.pnl_Body.Controls.Add(this.gb_Set);
            this.pnl_Body.Dock = DockStyle.Fill;
            this.pnl_Body.Location = new Point(0, 0);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new Size(0x282, 0x1f7);
            this.pnl_Body.TabIndex = 3;
            this.gb_File.Anchor = AnchorStyles.None;
            this.gb_File.Controls.Add(this.tb_path);
            this.gb_File.Controls.Add(this.btnPathProfile);
            this.gb_File.Location = new Point(90, 0x68);
            this.gb_File.Name = "gb_File";
            this.gb_File.Size = new Size(0x1e7, 0x34);
            this.gb_File.TabIndex = 0x1b;
            this.gb_File.TabStop = false;
            this.gb_File.Text = "Please select firmware file";
            this.tb_path.Location = new Point(6, 0x16);
            this.tb_path.Margin = new Padding(3, 4, 3, 4);
            this.tb_path.Name = "tb_path";
            this.tb_path.ReadOnly = true;
            this.tb_path.Size = new Size(0x1b4, 0x16);
            this.tb_path.TabIndex = 0x12;
            this.btnPathProfile.FlatStyle = FlatStyle.System;
            this.btnPathProfile.Location = new Point(0x1c0, 0x16);
            this.btnPathProfile.Margin = new Padding(3, 4, 3, 4);
            this.btnPathProfile.Name = "btnPathProfile";
            this.btnPathProfile.Size = new Size(0x1b, 0x16);
            this.btnPathProfile.TabIndex = 0x10;
            this.btnPathProfile.Tag = "2";
            this.btnPathProfile.Text = "...";
            this.btnPathProfile.UseVisualStyleBackColor = true;
            this.btnPathProfile.Click += new EventHandler(this.btnPathProfile_Click);
            this.gb_Identifier.Anchor = AnchorStyles.None;
            this.gb_Identifier.Controls.Add(this.tb_ImageIdentifier);
            this.gb_Identifier.Controls.Add(this.gbImageIdentifier);
            this.gb_Identifier.Location = new Point(90, 10);
            this.gb_Identifier.Name = "gb_Identifier";
            this.gb_Identifier.Size = new Size(0x1e7, 0x58);
            this.gb_Identifier.TabIndex = 0x1a;
            this.gb_Identifier.TabStop = false;
            this.gb_Identifier.Text = "Please enter image identifier";
            this.tb_ImageIdentifier.Location = new Point(6, 0x3b);
            this.tb_ImageIdentifier.Margin = new Padding(3, 4, 3, 4);
            this.tb_ImageIdentifier.Name = "tb_ImageIdentifier";
            this.tb_ImageIdentifier.Size = new Size(0x1b4, 0x16);
            this.tb_ImageIdentifier.TabIndex = 20;
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_NoOctet);
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_AllNoOctet);
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_Original);
            this.gbImageIdentifier.Location = new Point(6, 0x15);
            this.gbImageIdentifier.Name = "gbImageIdentifier";
            this.gbImageIdentifier.Size = new Size(0x1b4, 0x21);
            this.gbImageIdentifier.TabIndex = 0x19;
            this.gbImageIdentifier.TabStop = false;
            this.rbImageIdentifier_NoOctet.AutoSize = true;
            this.rbImageIdentifier_NoOctet.Location = new Point(0x137, 11);
            this.rbImageIdentifier_NoOctet.Name = "rbImageIdentifier_NoOctet";
            this.rbImageIdentifier_NoOctet.Size = new Size(0x77, 0x14);
            this.rbImageIdentifier_NoOctet.TabIndex = 2;
            this.rbImageIdentifier_NoOctet.Text = "No Octet(part 2)";
            this.rbImageIdentifier_NoOctet.UseVisualStyleBackColor = true;
            this.rbImageIdentifier_AllNoOctet.AutoSize = true;
            this.rbImageIdentifier_AllNoOctet.Location = new Point(0x90, 11);
            this.rbImageIdentifier_AllNoOctet.Name = "rbImageIdentifier_AllNoOctet";
            this.rbImageIdentifier_AllNoOctet.Size = new Size(0x61, 0x14);
            this.rbImageIdentifier_AllNoOctet.TabIndex = 1;
            this.rbImageIdentifier_AllNoOctet.Text = "All No Octet";
            this.rbImageIdentifier_AllNoOctet.UseVisualStyleBackColor = true;
            this.rbImageIdentifier_Original.AutoSize = true;
            this.rbImageIdentifier_Original.Checked = true;
            this.rbImageIdentifier_Original.Location = new Point(4, 11);
            this.rbImageIdentifier_Original.Name = "rbImageIdentifier_Original";
            this.rbImageIdentifier_Original.Size = new Size(70, 0x14);
            this.rbImageIdentifier_Original.TabIndex = 0;
            this.rbImageIdentifier_Original.TabStop = true;
            this.rbImageIdentifier_Original.Text = "Original";
            this.rbImageIdentifier_Original.UseVisualStyleBackColor = true;
            this.ck_ActivateImage.Anchor = AnchorStyles.None;
            this.ck_ActivateImage.AutoSize = true;
            this.ck_ActivateImage.Location = new Point(90, 469);
            this.ck_ActivateImage.Name = "ck_ActivateImage";
            this.ck_ActivateImage.Size = new Size(0x8b, 0x14);
            this.ck_ActivateImage.TabIndex = 0x17;
            this.ck_ActivateImage.Text = "Activate image now";
            this.ck_ActivateImage.UseVisualStyleBackColor = true;
            this.gb_Read.Anchor = AnchorStyles.None;
            this.gb_Read.Controls.Add(this.btn_Read);
            this.gb_Read.Controls.Add(this.label5);
            this.gb_Read.Controls.Add(this.label4);
            this.gb_Read.Controls.Add(this.cb_ReadItem);
            this.gb_Read.Controls.Add(this.rtb_Value);
            this.gb_Read.Controls.Add(this.lv_Value);
            this.gb_Read.Location = new Point(90, 0xf6);
            this.gb_Read.Name = "gb_Read";
            this.gb_Read.Size = new Size(0x1e7, 0xd9);
            this.gb_Read.TabIndex = 0x16;
            this.gb_Read.TabStop = false;
            this.gb_Read.Text = "Image transfer read";
            this.btn_Read.Location = new Point(0x16e, 40);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new Size(0x42, 0x1b);
            this.btn_Read.TabIndex = 0x18;
            this.btn_Read.Text = "Read";
            this.btn_Read.UseVisualStyleBackColor = true;
            this.btn_Read.Click += new EventHandler(this.btn_Read_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x1b, 0x4c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x47, 0x10);
            this.label5.TabIndex = 4;
            this.label5.Text = "Read value";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x1b, 0x17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x43, 0x10);
            this.label4.TabIndex = 3;
            this.label4.Text = "Read item";
            this.cb_ReadItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ReadItem.FormattingEnabled = true;
            this.cb_ReadItem.Items.AddRange(new object[] { "Image first not transferred block number" });
            this.cb_ReadItem.Location = new Point(0x1b, 0x2b);
            this.cb_ReadItem.Name = "cb_ReadItem";
            this.cb_ReadItem.Size = new Size(0x13d, 0x18);
            this.cb_ReadItem.TabIndex = 2;
            this.rtb_Value.Location = new Point(0x1b, 0x5e);
            this.rtb_Value.Name = "rtb_Value";
            this.rtb_Value.Size = new Size(0x198, 110);
            this.rtb_Value.TabIndex = 5;
            this.rtb_Value.Text = "";
            this.lv_Value.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.lv_Value.FullRowSelect = true;
            this.lv_Value.GridLines = true;
            this.lv_Value.HideSelection = false;
            this.lv_Value.Location = new Point(0x1b, 0x5f);
            this.lv_Value.Name = "lv_Value";
            this.lv_Value.Size = new Size(0x198, 110);
            this.lv_Value.TabIndex = 0x19;
            this.lv_Value.UseCompatibleStateImageBehavior = false;
            this.lv_Value.View = View.Details;
            this.columnHeader1.Text = "Image size";
            this.columnHeader1.Width = 0x52;
            this.columnHeader2.Text = "Image identification";
            this.columnHeader2.Width = 0xa8;
            this.columnHeader3.Text = "Image signature";
            this.columnHeader3.Width = 0x91;
            this.gb_Set.Anchor = AnchorStyles.None;
            this.gb_Set.Controls.Add(this.btn_Set);
            this.gb_Set.Controls.Add(this.cb_SetValue);
            this.gb_Set.Controls.Add(this.label3);
            this.gb_Set.Controls.Add(this.label2);
            this.gb_Set.Controls.Add(this.cb_SetItem);
            this.gb_Set.Location = new Point(90, 0xa2);
            this.gb_Set.Name = "gb_Set";
            this.gb_Set.Size = new Size(0x1e7, 0x4e);
            this.gb_Set.TabIndex = 0x15;
            this.gb_Set.TabStop = false;
            this.gb_Set.Text = "Image transfer set";
            this.btn_Set.Location = new Point(0x16e, 0x2b);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new Size(0x42, 0x1b);
            this.btn_Set.TabIndex = 0x17;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.cb_SetValue.FormattingEnabled = true;
            this.cb_SetValue.Location = new Point(0xcf, 0x2d);
            this.cb_SetValue.Name = "cb_SetValue";
            this.cb_SetValue.Size = new Size(0x86, 0x18);
            this.cb_SetValue.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xcc, 0x19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3d, 0x10);
            this.label3.TabIndex = 2;
            this.label3.Text = "Set value";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x1b, 0x19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x39, 0x10);
            this.label2.TabIndex = 1;
            this.label2.Text = "Set item";
            this.cb_SetItem.FormattingEnabled = true;
            this.cb_SetItem.Location = new Point(0x1b, 0x2d);
            this.cb_SetItem.Name = "cb_SetItem";
            this.cb_SetItem.Size = new Size(0x99, 0x18);
            this.cb_SetItem.TabIndex = 0;
            this.cb_SetItem.SelectedIndexChanged += new EventHandler(this.cb_SetItem_SelectedIndexChanged);
            base.ClientSize = new Size(0x282, 0x225);
            base.Controls.Add(this.pnl_Body);
            base.Controls.Add(this.panel1);
            base.Name = "ImageTransferForm";
            this.Text = "Image transfer";
            base.Load += new EventHandler(this.ImageTransferForm_Load);
            this.panel1.ResumeLayout(false);
            this.pnl_Body.ResumeLayout(false);
            this.pnl_Body.PerformLayout();
            this.gb_File.ResumeLayout(false);
            this.gb_File.PerformLayout();
            this.gb_Identifier.ResumeLayout(false);
            this.gb_Identifier.PerformLayout();
            this.gbImageIdentifier.ResumeLayout(false);
            this.gbImageIdentifier.PerformLayout();
            this.gb_Read.ResumeLayout(false);
            this.gb_Read.PerformLayout();
            this.gb_Set.ResumeLayout(false);
            this.gb_Set.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Adds the two menu items and wires their click handlers only when the flag is set;
        /// calling it again would add the items and handlers a second time.
        /// </summary>
        private void InitSetOption()
        {
            if (IsShowSaveToBinFile_3_enable)
            {
                this.cmsSetOption_3_enable.Items.AddRange(new ToolStripItem[] { this.tsSetOption_SetToMeter_3_enable, this.tsSetOption_SaveToBinFile_3_enable });
                this.cmsSetOption_3_enable.Name = "cmsSetOption_3_enable";
                this.cmsSetOption_3_enable.Size = new Size(0x1a7, 0x30);
                this.tsSetOption_SetToMeter_3_enable.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_3_enable.Size = new Size(0x1a6, 0x16);
                this.tsSetOption_SetToMeter_3_enable.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_3_enable.Click += new EventHandler(this.tsSetOption_SetToMeter_3_enable_Click);
                this.tsSetOption_SaveToBinFile_3_enable.Name = "tsSetOption_SaveToBinFile_3_enable";
                this.tsSetOption_SaveToBinFile_3_enable.Size = new Size(0x1a6, 0x16);
                this.tsSetOption_SaveToBinFile_3_enable.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_3_enable.Click += new EventHandler(this.tsSetOption_SaveToBinFile_3_enable_Click);
            }
        }

        /// <summary>
        /// Callback handed to ImageTransferClass during transfers; each firmware update state is
        /// turned into text by Global and shown as the status line.
        /// </summary>
        protected void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            base.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Shows a progress tip, asks the image transfer object to read the block size, then
        /// displays it or appends the connection's error message; the five other Read methods
        /// follow this same shape.
        /// </summary>
        private void ReadImageBlockSize()
        {
            if (this.imageTransferClass != null)
            {
                this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ReadImageBlockSize(this.dlmsOper))
                {
                    this.ShowImageBlockSize();
                    this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The number is shown in hex by ShowImageFirstNotTransferredBlockNumber.
        /// </summary>
        private void ReadImageFirstNotTransferredBlockNumber()
        {
            if (this.imageTransferClass != null)
            {
                this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ReadImageFirstNotTransferredBlockNumber(this.dlmsOper))
                {
                    this.ShowImageFirstNotTransferredBlockNumber();
                    this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadImageTransferEnabled()
        {
            if (this.imageTransferClass != null)
            {
                this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ReadImageTransferEnabled(this.dlmsOper))
                {
                    this.ShowImageTransferEnabled();
                    this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// On success the status is displayed as the string the image transfer object holds.
        /// </summary>
        private void ReadImageTransferredBlockStatus()
        {
            if (this.imageTransferClass != null)
            {
                this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ReadImageTransferredBlocksStatus(this.dlmsOper))
                {
                    this.ShowImageTransferredBlocksStatus();
                    this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadImageTransferStatus()
        {
            if (this.imageTransferClass != null)
            {
                this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ReadImageTransferStatus(this.dlmsOper))
                {
                    this.ShowImageTransferStatus();
                    this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// On success the entries are shown in the list view rather than the text box.
        /// </summary>
        private void ReadImageToActivateInfo()
        {
            if (this.imageTransferClass != null)
            {
                this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " ......", en_state.en_tip);
                if (this.imageTransferClass.ReadImageToActivateInformation(this.dlmsOper))
                {
                    this.ShowImageToActivateInformation();
                    this.ShowStatusText(Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((Const.S_Read + this.cb_ReadItem.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Dispatches on the selected item's value as filled in FillReadItemCombox, 2 through 7; an
        /// unlisted value or no selection reads nothing.
        /// </summary>
        private void ReadItem()
        {
            if (this.cb_ReadItem.SelectedIndex > -1)
            {
                ComboBoxItem selectedItem = (ComboBoxItem)this.cb_ReadItem.SelectedItem;
                if (selectedItem != null)
                {
                    switch (((int)selectedItem.value))
                    {
                        case 2:
                            this.ReadImageBlockSize();
                            break;

                        case 3:
                            this.ReadImageTransferredBlockStatus();
                            break;

                        case 4:
                            this.ReadImageFirstNotTransferredBlockNumber();
                            break;

                        case 5:
                            this.ReadImageTransferEnabled();
                            break;

                        case 6:
                            this.ReadImageTransferStatus();
                            break;

                        case 7:
                            this.ReadImageToActivateInfo();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Resume without immediate activation passes CustomDateTime.Zero as the extra argument;
        /// returns -2 without touching the meter when no image transfer object is set.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (this.imageTransferClass != null)
            {
                return this.imageTransferClass.ResumeUpdateImage(this.tb_path.Text, this.tb_ImageIdentifier.Text, CustomDateTime.Zero, this.dlmsOper, true);
            }
            return -2;
        }

        /// <summary>
        /// Hooks the state and progress callbacks before starting so updates reach this form.
        /// Unlike Transfer, it passes the identifier text unconverted. A result of 0 means success;
        /// any other code is turned into text by Global.GetUpdateErrInfo.
        /// </summary>
        private void ResumeTransfer()
        {
            if (this.imageTransferClass != null)
            {
                this.imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                this.imageTransferClass.onUpdateProcess = this.OnUpdateProcess;
                int result = -2;
                if (this.ck_ActivateImage.Checked)
                {
                    result = this.imageTransferClass.ResumeUpdateImage(this.tb_path.Text, this.tb_ImageIdentifier.Text, this.dlmsOper, true);
                }
                else
                {
                    result = ResumeUpdateImageLater();
                }
                if (result == 0)
                {
                    string outMsg = "Image transfer OK";
                    if (this.ck_ActivateImage.Checked)
                    {
                        outMsg += ", meter will disconnect for upgrading.";
                    }
                    this.ShowStatusText(outMsg);
                }
                else
                {
                    // Reports progress 100 before the error message; this call needs
                    // OnUpdateProcess to be assigned.
                    this.OnUpdateProcess.Invoke(100);
                    string errMsg = Global.GetUpdateErrInfo(result);
                    this.ShowStatusText(this.btn_Transfer.Text + " " + Const.S_Fail + ":" + errMsg, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Needs a selected value; an empty or typed value leaves SelectedIndex at -1 and nothing
        /// is sent. Example: choosing "True" (index 1) stores true in ImageTransferEnabled before
        /// the set call, which reads it from there.
        /// </summary>
        private void SetImageTransferEnabled(bool IsDoSaveToBinFile = false)
        {
            if ((this.imageTransferClass != null) && (this.cb_SetValue.SelectedIndex > -1))
            {
                this.ShowStatusText(Const.S_Set + this.cb_SetItem.Text + " ......", en_state.en_tip);
                this.imageTransferClass.ImageTransferEnabled = this.cb_SetValue.SelectedIndex != 0;
                if (this.imageTransferClass.SetImageTransferEnabled(this.dlmsOper, IsDoSaveToBinFile))
                {
                    this.ShowStatusText(Const.S_Set + this.cb_SetItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((Const.S_Set + this.cb_SetItem.Text + " " + Const.S_Fail) + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only item value 5 is handled; IsDoSaveToBinFile is true only when reached from the "Save
        /// to Bin File" menu item.
        /// </summary>
        private void SetItem(bool IsDoSaveToBinFile = false)
        {
            if (this.cb_SetItem.SelectedIndex > -1)
            {
                ComboBoxItem selectedItem = (ComboBoxItem)this.cb_SetItem.SelectedItem;
                if (selectedItem != null)
                {
                    int value = (int)selectedItem.value;
                    if (value == 5)
                    {
                        this.SetImageTransferEnabled(IsDoSaveToBinFile);
                    }
                }
            }
        }

        /// <summary>
        /// Hides the list view and clears the text box first, so an absent image transfer object
        /// leaves an empty box rather than stale text.
        /// </summary>
        private void ShowImageBlockSize()
        {
            this.lv_Value.Visible = false;
            this.rtb_Value.Visible = true;
            this.rtb_Value.Clear();
            if (this.imageTransferClass != null)
            {
                this.rtb_Value.Text = this.imageTransferClass.ImageBlockSize.ToString();
            }
        }

        /// <summary>
        /// Formats as uppercase hex with a prefix, e.g. 26 is shown as "0x1A".
        /// </summary>
        private void ShowImageFirstNotTransferredBlockNumber()
        {
            this.lv_Value.Visible = false;
            this.rtb_Value.Visible = true;
            this.rtb_Value.Clear();
            if (this.imageTransferClass != null)
            {
                this.rtb_Value.Text = "0x" + this.imageTransferClass.ImageFirstNotTransferredBlockNumber.ToString("X");
            }
        }

        /// <summary>
        /// Swaps to the list view and adds one row per entry with size, identification and
        /// signature, in the order of the list view's three columns.
        /// </summary>
        private void ShowImageToActivateInformation()
        {
            this.rtb_Value.Clear();
            if (this.imageTransferClass != null)
            {
                this.lv_Value.Visible = true;
                this.rtb_Value.Visible = false;
                this.lv_Value.Items.Clear();
                foreach (ImageToActivateInfo info in this.imageTransferClass.ImageToActivateInformation)
                {
                    this.lv_Value.Items.Add(new ListViewItem(new string[] { info.imageSize.ToString(), info.imageIdentification, info.imageSignature }));
                }
            }
        }

        /// <summary>
        /// The bool is turned into "True" or "False" and passed through Lang.Get, matching the
        /// translated choices in the set combo box.
        /// </summary>
        private void ShowImageTransferEnabled()
        {
            this.lv_Value.Visible = false;
            this.rtb_Value.Visible = true;
            this.rtb_Value.Clear();
            if (this.imageTransferClass != null)
            {
                this.rtb_Value.Text = Lang.Get(this.imageTransferClass.ImageTransferEnabled.ToString());
            }
        }

        private void ShowImageTransferredBlocksStatus()
        {
            this.lv_Value.Visible = false;
            this.rtb_Value.Visible = true;
            this.rtb_Value.Clear();
            if (this.imageTransferClass != null)
            {
                this.rtb_Value.Text = this.imageTransferClass.ImageTransferredBlocksStatus;
            }
        }

        /// <summary>
        /// Translates the text built by GetImageTransferStatusDescription, so an unknown status is
        /// passed to Lang.Get as an empty string.
        /// </summary>
        private void ShowImageTransferStatus()
        {
            this.lv_Value.Visible = false;
            this.rtb_Value.Visible = true;
            this.rtb_Value.Clear();
            if (this.imageTransferClass != null)
            {
                this.rtb_Value.Text = Lang.Get(this.GetImageTransferStatusDescription(this.imageTransferClass.ImageTransferProcessStatus));
            }
        }

        /// <summary>
        /// Same path as a direct Set, but with the save-to-bin flag on.
        /// </summary>
        private void tsSetOption_SaveToBinFile_3_enable_Click(object sender, EventArgs e)
        {
            SetItem(true);
        }

        private void tsSetOption_SetToMeter_3_enable_Click(object sender, EventArgs e)
        {
            SetItem();
        }

        /// <summary>
        /// Converts the identifier with the selected mode, then transfers without immediate
        /// activation, passing CustomDateTime.Zero; returns -2 without any call when no image
        /// transfer object is set.
        /// </summary>
        protected virtual int UpdateImageLater()
        {
            if (this.imageTransferClass != null)
            {
                string tmpImageIdetifier = GetImageIdetifier(this.tb_ImageIdentifier.Text);
                return imageTransferClass.UpdateImage(this.tb_path.Text, tmpImageIdetifier, CustomDateTime.Zero, this.dlmsOper, IsSetImageTransferEnabled, true);
            }
            return -2;
        }

        /// <summary>
        /// Hooks the state and progress callbacks, converts the identifier once, then uses the
        /// immediate UpdateImage overload when "Activate image now" is checked and UpdateImageLater
        /// otherwise. Result 0 shows success, with a disconnect note when activating now; any other
        /// code reports progress 100 and shows the text from Global.GetUpdateErrInfo.
        /// </summary>
        protected virtual void Transfer()
        {
            if (this.imageTransferClass != null)
            {
                this.imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                this.imageTransferClass.onUpdateProcess = this.OnUpdateProcess;
                string tmpImageIdetifier = GetImageIdetifier(this.tb_ImageIdentifier.Text);
                int result = -2;
                if (this.ck_ActivateImage.Checked)
                {
                    result = this.imageTransferClass.UpdateImage(this.tb_path.Text, tmpImageIdetifier, this.dlmsOper, IsSetImageTransferEnabled, true);
                }
                else
                {
                    result = UpdateImageLater();
                }
                if (result == 0)
                {
                    string outMsg = "Image transfer OK";
                    if (this.ck_ActivateImage.Checked)
                    {
                        outMsg += ", meter will disconnect for upgrading.";
                    }
                    this.ShowStatusText(outMsg);
                }
                else
                {
                    this.OnUpdateProcess.Invoke(100);
                    string errMsg = Global.GetUpdateErrInfo(result);
                    this.ShowStatusText(this.btn_Transfer.Text + " " + Const.S_Fail + ":" + errMsg, en_state.en_error);
                }
            }
        }
    }
}
