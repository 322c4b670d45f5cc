using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The designer half of the push setup form: the push setup page holds one sub-page per
    /// attribute group (object list, communication window, protection parameters, the other
    /// attributes, the push method), each a plain stack of rows; Read, Set and Exit sit below.
    /// The service, message and operation method lists are the DLMS push setup's enumerations.
    /// </summary>
    public partial class PushSetupV2Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel() { Name = "panel1", Dock = DockStyle.Bottom, Height = 41 };
            btn_Set = new Button() { Name = "btn_Set", Text = "Set", AutoSize = true };
            btn_read = new Button() { Name = "btn_read", Text = "Read", AutoSize = true };
            btn_exit = new Button() { Name = "btn_exit", Text = "Exit", AutoSize = true };
            tab_PushSetup = new TabPage() { Name = "tab_PushSetup", Text = "Push setup", AutoScroll = true };
            tabControl2 = new TabControl() { Name = "tabControl2", Dock = DockStyle.Fill };
            tab_Other = new TabPage() { Name = "tab_Other", Text = "Other", AutoScroll = true };
            btn_SetRepetitionDelay = new Button() { Name = "btn_SetRepetitionDelay", Text = "Delete", AutoSize = true };
            btn_ReadRepetitionDelay = new Button() { Name = "btn_ReadRepetitionDelay", Text = "Delete", AutoSize = true };
            btn_SetNumberOfRetries = new Button() { Name = "btn_SetNumberOfRetries", Text = "Set", AutoSize = true };
            btn_ReadNumberOfRetries = new Button() { Name = "btn_ReadNumberOfRetries", Text = "Read", AutoSize = true };
            btn_SetRandStartIntvl = new Button() { Name = "btn_SetRandStartIntvl", Text = "Set", AutoSize = true };
            btn_ReadRandStartIntvl = new Button() { Name = "btn_ReadRandStartIntvl", Text = "Read", AutoSize = true };
            tb_RepetitionDelayMin = new TextBox() { Name = "tb_RepetitionDelayMin", Width = 200 };
            lab_RepetitionDelayMin = new Label() { Name = "lab_RepetitionDelayMin", Text = "Repetition delay min", Width = 200 };
            tb_NumberOfRetries = new TextBox() { Name = "tb_NumberOfRetries", Width = 200 };
            lab_NumberOfRetries = new Label() { Name = "lab_NumberOfRetries", Text = "Number of retries", Width = 200 };
            tb_RandStartIntvl = new TextBox() { Name = "tb_RandStartIntvl", Width = 200 };
            lab_RandStartIntvl = new Label() { Name = "lab_RandStartIntvl", Text = "Randomisation start interval", Width = 200 };
            gb_SendDestAndMeth = new GroupBox() { Name = "gb_SendDestAndMeth", Text = "Send destination and method", AutoSize = true };
            btn_SetSendDestAndMeth = new Button() { Name = "btn_SetSendDestAndMeth", Text = "Set", AutoSize = true };
            btn_ReadSendDestAndMeth = new Button() { Name = "btn_ReadSendDestAndMeth", Text = "Read", AutoSize = true };
            cb_Message = new ComboBox() { Name = "cb_Message", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            lab_Message = new Label() { Name = "lab_Message", Text = "Message", Width = 200 };
            tb_Destination = new TextBox() { Name = "tb_Destination", Width = 200 };
            lab_Destination = new Label() { Name = "lab_Destination", Text = "Destination", Width = 200 };
            cb_Service = new ComboBox() { Name = "cb_Service", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            lab_Service = new Label() { Name = "lab_Service", Text = "Service", Width = 200 };
            tab_CommWindow = new TabPage() { Name = "tab_CommWindow", Text = "Communication window", AutoScroll = true };
            gb_CommunicationWindow = new GroupBox() { Name = "gb_CommunicationWindow", Text = "Communication window", AutoSize = true };
            btn_AddCommunicationWindow = new Button() { Name = "btn_AddCommunicationWindow", Text = "Add", AutoSize = true };
            btn_DelCommunicationWindow = new Button() { Name = "btn_DelCommunicationWindow", Text = "Delete", AutoSize = true };
            lv_CommunicationWindow = new ListView() { Name = "lv_CommunicationWindow", View = View.Details, FullRowSelect = true, GridLines = true, Width = 640, Height = 180 };
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            btn_SetCommunicationWindow = new Button() { Name = "btn_SetCommunicationWindow", Text = "Set", AutoSize = true };
            btn_ReadCommunicationWindow = new Button() { Name = "btn_ReadCommunicationWindow", Text = "Read", AutoSize = true };
            lab_EndTime = new Label() { Name = "lab_EndTime", Text = "End time", Width = 200 };
            lab_StartTime = new Label() { Name = "lab_StartTime", Text = "Start time", Width = 200 };
            lb_DestinationMport = new Label() { Name = "lb_DestinationMport", Text = "Port", Width = 200 };
            tb_Port = new TextBox() { Name = "tb_Port", Width = 200 };
            cdt_EndTime = new CustomDateTimeCtrl.CustomDateTimeControl() { Name = "cdt_EndTime" };
            cdt_StartTime = new CustomDateTimeCtrl.CustomDateTimeControl() { Name = "cdt_StartTime" };
            pnlCommunicationWindow_Detail = new Panel() { Name = "pnlCommunicationWindow_Detail", AutoSize = true };
            tab_Method = new TabPage() { Name = "tab_Method", Text = "Method", AutoScroll = true };
            gbMethod = new GroupBox() { Name = "gbMethod", Text = "Push", AutoSize = true };
            btn_Push = new Button() { Name = "btn_Push", Text = "Push", AutoSize = true };
            groupBox2 = new GroupBox() { Name = "groupBox2", Text = "Reset", AutoSize = true };
            panel4 = new Panel() { Name = "panel4", AutoSize = true };
            btn_Reset = new Button() { Name = "btn_Reset", Text = "Reset", AutoSize = true };
            tab_PushObjectList = new TabPage() { Name = "tab_PushObjectList", Text = "Push object list", AutoScroll = true };
            gb_PushObjectList = new GroupBox() { Name = "gb_PushObjectList", Text = "Push object list", AutoSize = true };
            lv_PushObjectList = new ListView() { Name = "lv_PushObjectList", View = View.Details, FullRowSelect = true, GridLines = true, Width = 640, Height = 180 };
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            btn_ReadPushObjectList = new Button() { Name = "btn_ReadPushObjectList", Text = "Push", AutoSize = true };
            btn_SetPushObjectList = new Button() { Name = "btn_SetPushObjectList", Text = "Set", AutoSize = true };
            pnlPushObjectList_Detail = new Panel() { Name = "pnlPushObjectList_Detail", AutoSize = true };
            btn_EditPushObjectList = new Button() { Name = "btn_EditPushObjectList", Text = "Edit", AutoSize = true };
            btn_DelPushObjectList = new Button() { Name = "btn_DelPushObjectList", Text = "Delete", AutoSize = true };
            btn_AddPushObjectList = new Button() { Name = "btn_AddPushObjectList", Text = "Add", AutoSize = true };
            gb_RepetitionDelay = new GroupBox() { Name = "gb_RepetitionDelay", Text = "Repetition delay", AutoSize = true };
            lab_RepetitionDelayMax = new Label() { Name = "lab_RepetitionDelayMax", Text = "Max", Width = 200 };
            lab_RepetitionDelayExponent = new Label() { Name = "lab_RepetitionDelayExponent", Text = "Exponent", Width = 200 };
            tb_RepetitionDelayMax = new TextBox() { Name = "tb_RepetitionDelayMax", Width = 200 };
            tb_RepetitionDelayExponent = new TextBox() { Name = "tb_RepetitionDelayExponent", Width = 200 };
            tab_PushProtectionPara = new TabPage() { Name = "tab_PushProtectionPara", Text = "Push protection parameters", AutoScroll = true };
            label1 = new Label() { Name = "label1", Text = "Protection type", Width = 200 };
            colNo = new ColumnHeader();
            colprotection_type = new ColumnHeader();
            coltransaction_id = new ColumnHeader();
            coloriginator_system_title = new ColumnHeader();
            colrecipient_system_title = new ColumnHeader();
            colother_information = new ColumnHeader();
            colkey_info_type = new ColumnHeader();
            btn_ModifyPushProtectionParameter = new Button() { Name = "btn_ModifyPushProtectionParameter", Text = "Modify", AutoSize = true };
            btn_AddPushProtectionParameter = new Button() { Name = "btn_AddPushProtectionParameter", Text = "Add", AutoSize = true };
            btn_DelPushProtectionParameter = new Button() { Name = "btn_DelPushProtectionParameter", Text = "Delete", AutoSize = true };
            tbOtherInformation = new TextBox() { Name = "tbOtherInformation", Width = 200 };
            label5 = new Label() { Name = "label5", Text = "Other information", Width = 200 };
            tbRecipientSystemTitle = new TextBox() { Name = "tbRecipientSystemTitle", Width = 200 };
            label4 = new Label() { Name = "label4", Text = "Recipient system title", Width = 200 };
            tbOriginatorSystemTitle = new TextBox() { Name = "tbOriginatorSystemTitle", Width = 200 };
            label3 = new Label() { Name = "label3", Text = "Originator system title", Width = 200 };
            tbTransactionId = new TextBox() { Name = "tbTransactionId", Width = 200 };
            label2 = new Label() { Name = "label2", Text = "Transaction id", Width = 200 };
            cbprotection_type = new ComboBox() { Name = "cbprotection_type", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            btn_SetPushClientSAP = new Button() { Name = "btn_SetPushClientSAP", Text = "Set", AutoSize = true };
            btn_ReadPushClientSAP = new Button() { Name = "btn_ReadPushClientSAP", Text = "Push", AutoSize = true };
            tbPushClientSAP = new TextBox() { Name = "tbPushClientSAP", Width = 200 };
            labPushClientSAP = new Label() { Name = "labPushClientSAP", Text = "Push client SAP", Width = 200 };
            btn_SetPortReference = new Button() { Name = "btn_SetPortReference", Text = "Set", AutoSize = true };
            btn_ReadPortReference = new Button() { Name = "btn_ReadPortReference", Text = "Read", AutoSize = true };
            tbPortReference = new TextBox() { Name = "tbPortReference", Width = 200 };
            labPortReference = new Label() { Name = "labPortReference", Text = "Port reference", Width = 200 };
            gbConfirmationParameters = new GroupBox() { Name = "gbConfirmationParameters", Text = "Confirmation parameters", AutoSize = true };
            btn_ReadConfirmationParameters = new Button() { Name = "btn_ReadConfirmationParameters", Text = "Read", AutoSize = true };
            btn_SetConfirmationParameters = new Button() { Name = "btn_SetConfirmationParameters", Text = "Set", AutoSize = true };
            tbConfirmationInterval = new TextBox() { Name = "tbConfirmationInterval", Width = 200 };
            cdtConfirmationStartDate = new CustomDateTimeCtrl.CustomDateTimeControl() { Name = "cdtConfirmationStartDate" };
            label11 = new Label() { Name = "label11", Text = "Interval", Width = 200 };
            label10 = new Label() { Name = "label10", Text = "Start date", Width = 200 };
            cbPushOperationMethod = new ComboBox() { Name = "cbPushOperationMethod", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            labPushOperationMethod = new Label() { Name = "labPushOperationMethod", Text = "Push operation method", Width = 200 };
            btn_SetPushProtectionParameters = new Button() { Name = "btn_SetPushProtectionParameters", Text = "Set", AutoSize = true };
            btn_ReadPushProtectionParameters = new Button() { Name = "btn_ReadPushProtectionParameters", Text = "Push", AutoSize = true };
            btn_SetPushOperationMethod = new Button() { Name = "btn_SetPushOperationMethod", Text = "Set", AutoSize = true };
            btn_ReadPushOperationMethod = new Button() { Name = "btn_ReadPushOperationMethod", Text = "Push", AutoSize = true };
            columnHeader7 = new ColumnHeader();
            columnHeader8 = new ColumnHeader();
            tabKeyInfoElement = new TabControl() { Name = "tabKeyInfoElement", Width = 560, Height = 120 };
            tabIdentified = new TabPage() { Name = "tabIdentified", Text = "Identified key", AutoScroll = true };
            cbIdentifiedKeyInfoOptions = new ComboBox() { Name = "cbIdentifiedKeyInfoOptions", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            label6 = new Label() { Name = "label6", Text = "Key", Width = 200 };
            tabWrapped = new TabPage() { Name = "tabWrapped", Text = "Wrapped key", AutoScroll = true };
            tbWrappedKeyCiphereData = new TextBox() { Name = "tbWrappedKeyCiphereData", Width = 200 };
            label8 = new Label() { Name = "label8", Text = "Wrapped key ciphered data", Width = 200 };
            cbKekId = new ComboBox() { Name = "cbKekId", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            label7 = new Label() { Name = "label7", Text = "KEK id", Width = 200 };
            tabAgreed = new TabPage() { Name = "tabAgreed", Text = "Agreed key", AutoScroll = true };
            tbKeyParameters = new TextBox() { Name = "tbKeyParameters", Width = 200 };
            tbAgreedKeyCipheredData = new TextBox() { Name = "tbAgreedKeyCipheredData", Width = 200 };
            label9 = new Label() { Name = "label9", Text = "Key parameters", Width = 200 };
            label12 = new Label() { Name = "label12", Text = "Key ciphered data", Width = 200 };
            labLastConfirmationDateTime = new Label() { Name = "labLastConfirmationDateTime", Text = "Last confirmation date time", Width = 200 };
            btnReadLastConfirmationDateTime = new Button() { Name = "btnReadLastConfirmationDateTime", Text = "Read", AutoSize = true };
            tbLastConfirmationDateTime = new TextBox() { Name = "tbLastConfirmationDateTime", Width = 200 };
            cb_Service.Items.AddRange(new object[] { "TCP", "UDP", "FTP", "SMTP", "SMS", "HDLC", "M-Bus", "ZigBee" });
            cb_Message.Items.AddRange(new object[] { "A-XDR encoded xDLMS APDU", "XML encoded xDLMS APDU" });
            cbPushOperationMethod.Items.AddRange(new object[] { "Unconfirmed, retry on supporting protocol layer failure", "Unconfirmed, retry on missing supporting protocol layer confirmation", "Confirmed, retry on missing confirmation" });
            cbprotection_type.Items.AddRange(System.Enum.GetNames(typeof(Melsazo.DLMS.protection_type)));
            cbIdentifiedKeyInfoOptions.Items.AddRange(System.Enum.GetNames(typeof(Melsazo.DLMS.identified_key_info_options)));
            cbKekId.Items.Add("Master key (KEK)");
            columnHeader1.Text = "Class id"; columnHeader1.Width = 110;
            columnHeader2.Text = "Logical name"; columnHeader2.Width = 110;
            columnHeader3.Text = "Attribute index"; columnHeader3.Width = 110;
            columnHeader4.Text = "Data index"; columnHeader4.Width = 110;
            columnHeader7.Text = "Restriction type"; columnHeader7.Width = 110;
            columnHeader8.Text = "Columns"; columnHeader8.Width = 110;
            lv_PushObjectList.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader7, columnHeader8 });
            columnHeader5.Text = "Start time"; columnHeader5.Width = 110;
            columnHeader6.Text = "End time"; columnHeader6.Width = 110;
            lv_CommunicationWindow.Columns.AddRange(new ColumnHeader[] { columnHeader5, columnHeader6 });
            colNo.Text = "No."; colNo.Width = 110;
            colprotection_type.Text = "Protection type"; colprotection_type.Width = 110;
            coltransaction_id.Text = "Transaction id"; coltransaction_id.Width = 110;
            coloriginator_system_title.Text = "Originator system title"; coloriginator_system_title.Width = 110;
            colrecipient_system_title.Text = "Recipient system title"; colrecipient_system_title.Width = 110;
            colother_information.Text = "Other information"; colother_information.Width = 110;
            colkey_info_type.Text = "Key info type"; colkey_info_type.Width = 110;
            lvPushProtectionParameters.Columns.AddRange(new ColumnHeader[] { colNo, colprotection_type, coltransaction_id, coloriginator_system_title, colrecipient_system_title, colother_information, colkey_info_type });
            panel1.Controls.AddRange(new Control[] { Row(btn_read, btn_Set, btn_exit) });
            tabControl1.TabPages.Add(tab_PushSetup);
            tab_PushSetup.Controls.Add(tabControl2);
            tabControl2.TabPages.AddRange(new TabPage[] { tab_PushObjectList, tab_CommWindow, tab_PushProtectionPara, tab_Other, tab_Method });
            Stack(pnlPushObjectList_Detail).Controls.AddRange(new Control[] { Row(btn_AddPushObjectList, btn_EditPushObjectList, btn_DelPushObjectList) });
            Stack(gb_PushObjectList).Controls.AddRange(new Control[] { Row(btn_ReadPushObjectList, btn_SetPushObjectList), lv_PushObjectList, pnlPushObjectList_Detail });
            Stack(tab_PushObjectList).Controls.AddRange(new Control[] { gb_PushObjectList });
            Stack(pnlCommunicationWindow_Detail).Controls.AddRange(new Control[] { Row(lab_StartTime, cdt_StartTime), Row(lab_EndTime, cdt_EndTime), Row(btn_AddCommunicationWindow, btn_DelCommunicationWindow) });
            Stack(gb_CommunicationWindow).Controls.AddRange(new Control[] { Row(btn_ReadCommunicationWindow, btn_SetCommunicationWindow), lv_CommunicationWindow, pnlCommunicationWindow_Detail });
            Stack(tab_CommWindow).Controls.AddRange(new Control[] { gb_CommunicationWindow });
            tabKeyInfoElement.TabPages.AddRange(new TabPage[] { tabIdentified, tabWrapped, tabAgreed });
            Stack(tabIdentified).Controls.AddRange(new Control[] { Row(label6, cbIdentifiedKeyInfoOptions) });
            Stack(tabWrapped).Controls.AddRange(new Control[] { Row(label7, cbKekId), Row(label8, tbWrappedKeyCiphereData) });
            Stack(tabAgreed).Controls.AddRange(new Control[] { Row(label9, tbKeyParameters), Row(label12, tbAgreedKeyCipheredData) });
            Stack(tab_PushProtectionPara).Controls.AddRange(new Control[] { Row(btn_ReadPushProtectionParameters, btn_SetPushProtectionParameters), lvPushProtectionParameters, Row(label1, cbprotection_type), Row(label2, tbTransactionId), Row(label3, tbOriginatorSystemTitle), Row(label4, tbRecipientSystemTitle), Row(label5, tbOtherInformation), tabKeyInfoElement, Row(btn_AddPushProtectionParameter, btn_ModifyPushProtectionParameter, btn_DelPushProtectionParameter) });
            Stack(gb_SendDestAndMeth).Controls.AddRange(new Control[] { Row(lab_Service, cb_Service), Row(lab_Destination, tb_Destination, lb_DestinationMport, tb_Port), Row(lab_Message, cb_Message), Row(btn_ReadSendDestAndMeth, btn_SetSendDestAndMeth) });
            Stack(gb_RepetitionDelay).Controls.AddRange(new Control[] { Row(lab_RepetitionDelayMin, tb_RepetitionDelayMin), Row(lab_RepetitionDelayExponent, tb_RepetitionDelayExponent), Row(lab_RepetitionDelayMax, tb_RepetitionDelayMax), Row(btn_ReadRepetitionDelay, btn_SetRepetitionDelay) });
            Stack(gbConfirmationParameters).Controls.AddRange(new Control[] { Row(label10, cdtConfirmationStartDate), Row(label11, tbConfirmationInterval), Row(btn_ReadConfirmationParameters, btn_SetConfirmationParameters) });
            Stack(tab_Other).Controls.AddRange(new Control[] { Row(lab_RandStartIntvl, tb_RandStartIntvl, btn_ReadRandStartIntvl, btn_SetRandStartIntvl), Row(lab_NumberOfRetries, tb_NumberOfRetries, btn_ReadNumberOfRetries, btn_SetNumberOfRetries), gb_RepetitionDelay, gb_SendDestAndMeth, Row(labPushClientSAP, tbPushClientSAP, btn_ReadPushClientSAP, btn_SetPushClientSAP), Row(labPortReference, tbPortReference, btn_ReadPortReference, btn_SetPortReference), Row(labPushOperationMethod, cbPushOperationMethod, btn_ReadPushOperationMethod, btn_SetPushOperationMethod), gbConfirmationParameters, Row(labLastConfirmationDateTime, tbLastConfirmationDateTime, btnReadLastConfirmationDateTime) });
            Stack(gbMethod).Controls.AddRange(new Control[] { btn_Push });
            Stack(panel4).Controls.AddRange(new Control[] { btn_Reset });
            Stack(groupBox2).Controls.AddRange(new Control[] { panel4 });
            Stack(tab_Method).Controls.AddRange(new Control[] { gbMethod, groupBox2 });
            btn_Set.Click += btn_Set_Click;
            btn_read.Click += btn_read_Click;
            btn_exit.Click += btn_exit_Click;
            btn_SetRepetitionDelay.Click += btn_SetRepetitionDelay_Click;
            btn_ReadRepetitionDelay.Click += btn_ReadRepetitionDelay_Click;
            btn_SetNumberOfRetries.Click += btn_SetNumberOfRetries_Click;
            btn_ReadNumberOfRetries.Click += btn_ReadNumberOfRetries_Click;
            btn_SetRandStartIntvl.Click += btn_SetRandStartIntvl_Click;
            btn_ReadRandStartIntvl.Click += btn_ReadRandStartIntvl_Click;
            btn_SetSendDestAndMeth.Click += btn_SetSendDestAndMeth_Click;
            btn_ReadSendDestAndMeth.Click += btn_ReadSendDestAndMeth_Click;
            btn_AddCommunicationWindow.Click += btn_AddCommunicationWindow_Click;
            btn_DelCommunicationWindow.Click += btn_DelCommunicationWindow_Click;
            btn_SetCommunicationWindow.Click += btn_SetCommunicationWindow_Click;
            btn_ReadCommunicationWindow.Click += btn_ReadCommunicationWindow_Click;
            btn_Push.Click += btn_Push_Click;
            btn_Reset.Click += btn_Reset_Click;
            btn_ReadPushObjectList.Click += btn_ReadPushObjectList_Click;
            btn_SetPushObjectList.Click += btn_SetPushObjectList_Click;
            btn_EditPushObjectList.Click += btn_EditPushObjectList_Click;
            btn_DelPushObjectList.Click += btn_DelPushObjectList_Click;
            btn_AddPushObjectList.Click += btn_AddPushObjectList_Click;
            btn_ModifyPushProtectionParameter.Click += btn_ModifyPushProtectionParameter_Click;
            btn_AddPushProtectionParameter.Click += btn_AddPushProtectionParameter_Click;
            btn_DelPushProtectionParameter.Click += btn_DelPushProtectionParameter_Click;
            btn_SetPushClientSAP.Click += btn_SetPushClientSAP_Click;
            btn_ReadPushClientSAP.Click += btn_ReadPushClientSAP_Click;
            btn_SetPortReference.Click += btn_SetPortReference_Click;
            btn_ReadPortReference.Click += btn_ReadPortReference_Click;
            btn_ReadConfirmationParameters.Click += btn_ReadConfirmationParameters_Click;
            btn_SetConfirmationParameters.Click += btn_SetConfirmationParameters_Click;
            btn_SetPushProtectionParameters.Click += btn_SetPushProtectionParameters_Click;
            btn_ReadPushProtectionParameters.Click += btn_ReadPushProtectionParameters_Click;
            btn_SetPushOperationMethod.Click += btn_SetPushOperationMethod_Click;
            btn_ReadPushOperationMethod.Click += btn_ReadPushOperationMethod_Click;
            btnReadLastConfirmationDateTime.Click += btnReadLastConfirmationDateTime_Click;
            tabControl2.SelectedIndexChanged += tabControl2_SelectedIndexChanged;
            Load += PushSetupForm_Load;
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            ClientSize = new System.Drawing.Size(760, 560);
        }

        /// <summary>A top-down, scrolling stack filling the container.</summary>
        private static FlowLayoutPanel Stack(Control parent)
        {
            FlowLayoutPanel stack = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, AutoSize = true };
            parent.Controls.Add(stack);
            return stack;
        }

        /// <summary>One left-to-right row of controls.</summary>
        private static FlowLayoutPanel Row(params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            row.Controls.AddRange(controls);
            return row;
        }
    }
}
