/*
 * Shows and edits the settings of a client device reached over a wired meter bus, on top of a base
 * setup form that owns most of the controls, the device objects and the shared Read, Set and Exit
 * buttons. Construction runs the base setup and then this class's InitializeComponent, which
 * adjusts the inherited layout and adds a Set button for the port reference row. When the form
 * loads it applies a list of per-attribute and per-method rights from the setup object, showing or
 * hiding each row and the shared buttons. The port reference Set button copies the text box into
 * the setup object, writes it through the DLMS operator and reports the outcome in the status
 * text.
 */
namespace SmartSet.Forms.ClassTemplate
{
    using BLL;
    using SmartSet.Forms.Configure;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Adds no fields of its own beyond the designer container and one button; all other controls,
    /// the setup object (mbusClientSetupClass) and the operator (dlmsOper) come from
    /// MBusClientSetupForm and are used here through base.
    /// </summary>
    public class MBusClientForm : MBusClientSetupForm
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null, and
        /// InitializeComponent here never assigns it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The only control this class creates; it is placed in groupBox1 beside the inherited port
        /// reference field and is shown or hidden by the attribute Id 2 rights alongside that
        /// field.
        /// </summary>
        private Button btn_SetMBusPortRefer;

        /// <summary>
        /// Parameterless constructor; runs the base parameterless constructor and then this class's
        /// layout, so no setup object or operator is passed in.
        /// </summary>
        public MBusClientForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Single-channel constructor; the base stores the setup object and operator before
        /// InitializeComponent runs, so the inherited controls already exist when this class
        /// repositions them.
        /// </summary>
        public MBusClientForm(MBusClientSetupClass mbusclientsetupclass, DLMSOperator dlmsoper) : base(mbusclientsetupclass, dlmsoper)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Four-channel constructor; the operator comes first here, unlike the single-channel
        /// overload, and all four setup objects go to the base, which uses them for the other
        /// channel tabs.
        /// </summary>
        public MBusClientForm(DLMSOperator dlmsoper, MBusClientSetupClass mbusclientsetupclass, MBusClientSetupClass mbusclientsetupclass2, MBusClientSetupClass mbusclientsetupclass3, MBusClientSetupClass mbusclientsetupclass4) : base(dlmsoper, mbusclientsetupclass, mbusclientsetupclass2, mbusclientsetupclass3, mbusclientsetupclass4)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Turns the rights list of the first setup object into control visibility. Attribute
        /// entries drive the rows for Ids 2 to 14, method entries drive the method buttons for Ids
        /// 1 to 8, and three flags collected along the way decide the shared Read and Set buttons
        /// and the method group. Being virtual, a derived form can replace it, and Load reaches it
        /// through that dispatch.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty rights list nothing is changed, so every control keeps the
            // visibility set by the designer and the shared buttons stay as the base form left
            // them.
            if ((base.mbusClientSetupClass.lstRight != null) && (base.mbusClientSetupClass.lstRight.Count > 0))
            {
                // These only ever go from false to true, so one granting entry is enough to show
                // the shared button.
                bool canRead = false;
                bool canWrite = false;
                bool canRun = false;
                // Entries are applied in list order, so if one Id appears twice the later entry
                // decides the row's visibility, while the flags keep any grant from the earlier
                // one; for example Id 4 ST_All followed by Id 4 ST_No hides the capture period row
                // but leaves canRead and canWrite true.
                foreach (RightInfo info in base.mbusClientSetupClass.lstRight)
                {
                    // Attribute entries control a row of label, field and per-row buttons; an
                    // entry whose Right is none of the four handled values changes nothing and
                    // grants nothing.
                    if (info.Type == en_AttrMethod.en_Attribute)
                    {
                        // Ids 2 to 14 each map to one row; any other Id falls to the default
                        // branch and is ignored.
                        switch (info.Id)
                        {
                            // Id 2 drives the port reference row, including the Set button this
                            // class adds.
                            case 2:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_MBusPortRefer.Visible = true;
                                        this.tb_MBusPortRefer.Visible = true;
                                        this.btn_ReadMBusPortRefer.Visible = true;
                                        this.btn_SetMBusPortRefer.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    // Read-only keeps the field visible for the read result but
                                    // hides the per-row Set button.
                                    case EN_ShowType.ST_Read:
                                        this.lab_MBusPortRefer.Visible = true;
                                        this.tb_MBusPortRefer.Visible = true;
                                        this.btn_ReadMBusPortRefer.Visible = true;
                                        this.btn_SetMBusPortRefer.Visible = false;
                                        canRead = true;
                                        break;

                                    // Set-only keeps the field visible so a value can be typed,
                                    // hides the per-row Read button and grants only the shared Set
                                    // button.
                                    case EN_ShowType.ST_Set:
                                        this.lab_MBusPortRefer.Visible = true;
                                        this.tb_MBusPortRefer.Visible = true;
                                        this.btn_ReadMBusPortRefer.Visible = false;
                                        this.btn_SetMBusPortRefer.Visible = true;
                                        canWrite = true;
                                        break;

                                    // Hiding a row grants nothing, so the shared buttons appear
                                    // only if some other entry allows them.
                                    case EN_ShowType.ST_No:
                                        this.lab_MBusPortRefer.Visible = false;
                                        this.tb_MBusPortRefer.Visible = false;
                                        this.btn_ReadMBusPortRefer.Visible = false;
                                        this.btn_SetMBusPortRefer.Visible = false;
                                        break;
                                }
                                break;

                            // Id 3 drives the capture definition group, which has Read, Set, Add
                            // and Delete buttons plus two input boxes instead of one field.
                            case 3:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.gb_CaptureDefinition.Visible = true;
                                        this.btn_ReadCaptureDefinition.Visible = true;
                                        this.btn_SetCaptureDefinition.Visible = true;
                                        this.btn_DelCaptureDefinition.Visible = true;
                                        this.btn_AddCaptureDefinition.Visible = true;
                                        this.lab_DataInformationBlock.Visible = true;
                                        this.tb_DataInformationBlock.Visible = true;
                                        this.lab_ValueInformationBlock.Visible = true;
                                        this.tb_ValueInformationBlock.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    // Unlike the single-field rows, read-only here also hides both
                                    // input boxes and their labels, since they are only needed to
                                    // add or change entries.
                                    case EN_ShowType.ST_Read:
                                        this.gb_CaptureDefinition.Visible = true;
                                        this.btn_ReadCaptureDefinition.Visible = true;
                                        this.btn_SetCaptureDefinition.Visible = false;
                                        this.btn_DelCaptureDefinition.Visible = false;
                                        this.btn_AddCaptureDefinition.Visible = false;
                                        this.lab_DataInformationBlock.Visible = false;
                                        this.tb_DataInformationBlock.Visible = false;
                                        this.lab_ValueInformationBlock.Visible = false;
                                        this.tb_ValueInformationBlock.Visible = false;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.gb_CaptureDefinition.Visible = true;
                                        this.btn_ReadCaptureDefinition.Visible = false;
                                        this.btn_SetCaptureDefinition.Visible = true;
                                        this.btn_DelCaptureDefinition.Visible = true;
                                        this.btn_AddCaptureDefinition.Visible = true;
                                        this.lab_DataInformationBlock.Visible = true;
                                        this.tb_DataInformationBlock.Visible = true;
                                        this.lab_ValueInformationBlock.Visible = true;
                                        this.tb_ValueInformationBlock.Visible = true;
                                        canWrite = true;
                                        break;

                                    // Only the group box is hidden; its buttons and input boxes
                                    // keep whatever Visible value they had before.
                                    case EN_ShowType.ST_No:
                                        this.gb_CaptureDefinition.Visible = false;
                                        break;
                                }
                                break;

                            // Id 4 drives the capture period row with the same four-way pattern as
                            // Id 2.
                            case 4:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_CapturePeriod.Visible = true;
                                        this.tb_CapturePeriod.Visible = true;
                                        this.btn_ReadCapturePeriod.Visible = true;
                                        this.btn_SetCapturePeriod.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_CapturePeriod.Visible = true;
                                        this.tb_CapturePeriod.Visible = true;
                                        this.btn_ReadCapturePeriod.Visible = true;
                                        this.btn_SetCapturePeriod.Visible = false;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_CapturePeriod.Visible = true;
                                        this.tb_CapturePeriod.Visible = true;
                                        this.btn_ReadCapturePeriod.Visible = false;
                                        this.btn_SetCapturePeriod.Visible = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_CapturePeriod.Visible = false;
                                        this.tb_CapturePeriod.Visible = false;
                                        this.btn_ReadCapturePeriod.Visible = false;
                                        this.btn_SetCapturePeriod.Visible = false;
                                        break;
                                }
                                break;

                            // Id 5 drives the primary address row.
                            case 5:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_PrimaryAddress.Visible = true;
                                        this.tb_PrimaryAddress.Visible = true;
                                        this.btn_ReadPrimaryAddress.Visible = true;
                                        this.btn_SetPrimaryAddress.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_PrimaryAddress.Visible = true;
                                        this.tb_PrimaryAddress.Visible = true;
                                        this.btn_ReadPrimaryAddress.Visible = true;
                                        this.btn_SetPrimaryAddress.Visible = false;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_PrimaryAddress.Visible = true;
                                        this.tb_PrimaryAddress.Visible = true;
                                        this.btn_ReadPrimaryAddress.Visible = false;
                                        this.btn_SetPrimaryAddress.Visible = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_PrimaryAddress.Visible = false;
                                        this.tb_PrimaryAddress.Visible = false;
                                        this.btn_ReadPrimaryAddress.Visible = false;
                                        this.btn_SetPrimaryAddress.Visible = false;
                                        break;
                                }
                                break;

                            // Id 6 drives the identification number row.
                            case 6:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_IdentificationNumber.Visible = true;
                                        this.tb_IdentificationNumber.Visible = true;
                                        this.btn_ReadIdentificationNumber.Visible = true;
                                        this.btn_SetIdentificationNumber.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_IdentificationNumber.Visible = true;
                                        this.tb_IdentificationNumber.Visible = true;
                                        this.btn_ReadIdentificationNumber.Visible = true;
                                        this.btn_SetIdentificationNumber.Visible = false;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_IdentificationNumber.Visible = true;
                                        this.tb_IdentificationNumber.Visible = true;
                                        this.btn_ReadIdentificationNumber.Visible = false;
                                        this.btn_SetIdentificationNumber.Visible = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_IdentificationNumber.Visible = false;
                                        this.tb_IdentificationNumber.Visible = false;
                                        this.btn_ReadIdentificationNumber.Visible = false;
                                        this.btn_SetIdentificationNumber.Visible = false;
                                        break;
                                }
                                break;

                            // Id 7 drives the manufacturer id row.
                            case 7:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_ManufacturerId.Visible = true;
                                        this.tb_ManufacturerId.Visible = true;
                                        this.btn_ReadManufacturerId.Visible = true;
                                        this.btn_SetManufacturerId.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_ManufacturerId.Visible = true;
                                        this.tb_ManufacturerId.Visible = true;
                                        this.btn_ReadManufacturerId.Visible = true;
                                        this.btn_SetManufacturerId.Visible = false;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_ManufacturerId.Visible = true;
                                        this.tb_ManufacturerId.Visible = true;
                                        this.btn_ReadManufacturerId.Visible = false;
                                        this.btn_SetManufacturerId.Visible = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_ManufacturerId.Visible = false;
                                        this.tb_ManufacturerId.Visible = false;
                                        this.btn_ReadManufacturerId.Visible = false;
                                        this.btn_SetManufacturerId.Visible = false;
                                        break;
                                }
                                break;

                            // Id 8 drives the version row.
                            case 8:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_Version.Visible = true;
                                        this.tb_Version.Visible = true;
                                        this.btn_ReadVersion.Visible = true;
                                        this.btn_SetVersion.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_Version.Visible = true;
                                        this.tb_Version.Visible = true;
                                        this.btn_ReadVersion.Visible = true;
                                        this.btn_SetVersion.Visible = false;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_Version.Visible = true;
                                        this.tb_Version.Visible = true;
                                        this.btn_ReadVersion.Visible = false;
                                        this.btn_SetVersion.Visible = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_Version.Visible = false;
                                        this.tb_Version.Visible = false;
                                        this.btn_ReadVersion.Visible = false;
                                        this.btn_SetVersion.Visible = false;
                                        break;
                                }
                                break;

                            // Id 9 drives the device type row.
                            case 9:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_DeviceType.Visible = true;
                                        this.tb_DeviceType.Visible = true;
                                        this.btn_ReadDeviceType.Visible = true;
                                        this.btn_SetDeviceType.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_DeviceType.Visible = true;
                                        this.tb_DeviceType.Visible = true;
                                        this.btn_ReadDeviceType.Visible = true;
                                        this.btn_SetDeviceType.Visible = false;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_DeviceType.Visible = true;
                                        this.tb_DeviceType.Visible = true;
                                        this.btn_ReadDeviceType.Visible = false;
                                        this.btn_SetDeviceType.Visible = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_DeviceType.Visible = false;
                                        this.tb_DeviceType.Visible = false;
                                        this.btn_ReadDeviceType.Visible = false;
                                        this.btn_SetDeviceType.Visible = false;
                                        break;
                                }
                                break;

                            case 10:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        // Access number, status, alarm, configuration and
                                        // encryption key status have no set button of their own,
                                        // so ST_Set shows only the label and field and still turns
                                        // on the shared Set button through canWrite.
                                        this.lab_AccessNumber.Visible = true;
                                        this.tb_AccessNumber.Visible = true;
                                        this.btn_ReadAccessNumber.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_AccessNumber.Visible = true;
                                        this.tb_AccessNumber.Visible = true;
                                        this.btn_ReadAccessNumber.Visible = true;
                                        canRead = true;
                                        break;

                                    // With no Read button left on this row, a set-only right shows
                                    // just the label and field.
                                    case EN_ShowType.ST_Set:
                                        this.lab_AccessNumber.Visible = true;
                                        this.tb_AccessNumber.Visible = true;
                                        this.btn_ReadAccessNumber.Visible = false;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_AccessNumber.Visible = false;
                                        this.tb_AccessNumber.Visible = false;
                                        this.btn_ReadAccessNumber.Visible = false;
                                        break;
                                }
                                break;

                            // Id 11 drives the status row, with no per-row Set button.
                            case 11:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_Status.Visible = true;
                                        this.tb_Status.Visible = true;
                                        this.btn_ReadStatus.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_Status.Visible = true;
                                        this.tb_Status.Visible = true;
                                        this.btn_ReadStatus.Visible = true;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_Status.Visible = true;
                                        this.tb_Status.Visible = true;
                                        this.btn_ReadStatus.Visible = false;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_Status.Visible = false;
                                        this.tb_Status.Visible = false;
                                        this.btn_ReadStatus.Visible = false;
                                        break;
                                }
                                break;

                            // Id 12 drives the alarm row, with no per-row Set button.
                            case 12:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_Alarm.Visible = true;
                                        this.tb_Alarm.Visible = true;
                                        this.btn_ReadAlarm.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_Alarm.Visible = true;
                                        this.tb_Alarm.Visible = true;
                                        this.btn_ReadAlarm.Visible = true;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_Alarm.Visible = true;
                                        this.tb_Alarm.Visible = true;
                                        this.btn_ReadAlarm.Visible = false;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_Alarm.Visible = false;
                                        this.tb_Alarm.Visible = false;
                                        this.btn_ReadAlarm.Visible = false;
                                        break;
                                }
                                break;

                            // Id 13 drives the configuration row, with no per-row Set button.
                            case 13:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_Configuration.Visible = true;
                                        this.tb_Configuration.Visible = true;
                                        this.btn_ReadConfiguration.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_Configuration.Visible = true;
                                        this.tb_Configuration.Visible = true;
                                        this.btn_ReadConfiguration.Visible = true;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_Configuration.Visible = true;
                                        this.tb_Configuration.Visible = true;
                                        this.btn_ReadConfiguration.Visible = false;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_Configuration.Visible = false;
                                        this.tb_Configuration.Visible = false;
                                        this.btn_ReadConfiguration.Visible = false;
                                        break;
                                }
                                break;

                            // Id 14 drives the encryption key status row, which uses a combo box
                            // instead of a text box.
                            case 14:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_EncryptionKeyStatus.Visible = true;
                                        this.cb_EncryptionKeyStatus.Visible = true;
                                        this.btn_ReadEncryptionKeyStatuss.Visible = true;
                                        canRead = true;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_EncryptionKeyStatus.Visible = true;
                                        this.cb_EncryptionKeyStatus.Visible = true;
                                        this.btn_ReadEncryptionKeyStatuss.Visible = true;
                                        canRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        this.lab_EncryptionKeyStatus.Visible = true;
                                        this.cb_EncryptionKeyStatus.Visible = true;
                                        this.btn_ReadEncryptionKeyStatuss.Visible = false;
                                        canWrite = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_EncryptionKeyStatus.Visible = false;
                                        this.cb_EncryptionKeyStatus.Visible = false;
                                        this.btn_ReadEncryptionKeyStatuss.Visible = false;
                                        break;
                                }
                                break;

                            // Unknown attribute Ids are skipped without affecting the flags.
                            default:
                                break;
                        }
                    }
                    // Method entries use a separate test rather than an else branch, so an entry
                    // is matched by whichever Type value it carries.
                    if (info.Type == en_AttrMethod.en_Method)
                    {
                        switch (info.Id)
                        {
                            // For every method Id any right other than ST_No counts as permission,
                            // so ST_All, ST_Read and ST_Set all show the button and set canRun.
                            case 1:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_SlaveInstall.Visible = false;
                                        break;

                                    default:
                                        this.btn_SlaveInstall.Visible = true;
                                        canRun = true;
                                        break;
                                }
                                break;

                            case 2:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_SlaveDeinstall.Visible = false;
                                        break;

                                    default:
                                        this.btn_SlaveDeinstall.Visible = true;
                                        canRun = true;
                                        break;
                                }
                                break;

                            case 3:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_Capture.Visible = false;
                                        break;

                                    default:
                                        this.btn_Capture.Visible = true;
                                        canRun = true;
                                        break;
                                }
                                break;

                            case 4:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_ResetAlarm.Visible = false;
                                        break;

                                    default:
                                        this.btn_ResetAlarm.Visible = true;
                                        canRun = true;
                                        break;
                                }
                                break;

                            case 5:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_SynchronizeClock.Visible = false;
                                        break;

                                    default:
                                        this.btn_SynchronizeClock.Visible = true;
                                        canRun = true;
                                        break;
                                }
                                break;

                            // Method Id 6 has no button on this form, yet an allowed right still
                            // sets canRun and so can keep the method group visible on its own.
                            case 6:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        break;

                                    default:
                                        canRun = true;
                                        break;
                                }
                                break;

                            case 7:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_SetEncryptionKey.Visible = false;
                                        break;

                                    default:
                                        this.btn_SetEncryptionKey.Visible = true;
                                        canRun = true;
                                        break;
                                }
                                break;

                            case 8:
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_TransferKey.Visible = false;
                                        break;

                                    default:
                                        this.btn_TransferKey.Visible = true;
                                        canRun = true;
                                        break;
                                }
                                break;

                            // Method Ids outside 1 to 8 are ignored.
                            default:
                                break;
                        }
                    }
                }
                // The shared buttons follow the collected flags, not the designer state: with
                // entries Id 2 ST_Read and Id 4 ST_Set both become visible, and a non-empty list
                // that grants nothing hides Read, Set and the method group together.
                base.btn_read.Visible = canRead;
                base.btn_Set.Visible = canWrite;
                // The method group is hidden when no method entry, including Id 6 without a
                // button, granted anything.
                this.gbMethod.Visible = canRun;
            }
        }

        /// <summary>
        /// Releases the designer container if one exists, then lets the base form dispose its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts the inherited layout rather than building it: it suspends layout on the base
        /// containers, moves and resizes inherited controls, creates the port reference Set button,
        /// adds it to groupBox1 and wires its Click, sets the form size and name, hooks Load, and
        /// then resumes layout. Each SetChildIndex call moves a control to index 0, so the last one
        /// called, the new Set button, ends up frontmost. The tab control is placed at y = -24 and
        /// the form's ClientSize is 639 by 570.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_SetMBusPortRefer = new Button();
            panel1.SuspendLayout();
            tabPage1.SuspendLayout();
            tab_Channel3.SuspendLayout();
            tab_Channel4.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox11.SuspendLayout();
            tc_Channel.SuspendLayout();
            tab_Channel1.SuspendLayout();
            groupBox1.SuspendLayout();
            tab_Channel2.SuspendLayout();
            groupBox3.SuspendLayout();
            tabControl1.SuspendLayout();
            gb_CaptureDefinition.SuspendLayout();
            gbMethod.SuspendLayout();
            base.SuspendLayout();
            panel1.Location = new System.Drawing.Point(0, 0x20c);
            panel1.Size = new System.Drawing.Size(0x27f, 0x2e);
            btn_Set.Location = new System.Drawing.Point(0x1aa, 4);
            btn_read.Location = new System.Drawing.Point(280, 4);
            btn_exit.Location = new System.Drawing.Point(0x206, 4);
            tabPage1.Size = new System.Drawing.Size(0x274, 0x202);
            this.cb_EncryptionKeyStatus2.Size = new System.Drawing.Size(0x6d, 24);
            this.tb_SlaveInstall3.Size = new System.Drawing.Size(0x4c, 0x15);
            this.label15.Size = new System.Drawing.Size(0x83, 12);
            this.tb_Configuration3.Size = new System.Drawing.Size(0x6d, 0x15);
            this.label16.Size = new System.Drawing.Size(0x53, 12);
            this.tb_Alarm3.Size = new System.Drawing.Size(0x6b, 0x15);
            this.label17.Size = new System.Drawing.Size(0x29, 12);
            this.tb_Status3.Size = new System.Drawing.Size(0x6d, 0x15);
            this.label18.Size = new System.Drawing.Size(0x29, 12);
            this.tb_AccessNumber3.Size = new System.Drawing.Size(0x6b, 0x15);
            this.label19.Size = new System.Drawing.Size(0x53, 12);
            this.tb_DeviceType3.Size = new System.Drawing.Size(0x3b, 0x15);
            this.label20.Size = new System.Drawing.Size(0x47, 12);
            this.tb_Version3.Size = new System.Drawing.Size(0x3b, 0x15);
            this.label21.Size = new System.Drawing.Size(0x2f, 12);
            this.tb_ManufacturerId3.Size = new System.Drawing.Size(0x3b, 0x15);
            this.label22.Size = new System.Drawing.Size(0x5f, 12);
            this.tb_IdentificationNumber3.Size = new System.Drawing.Size(0x79, 0x15);
            this.label23.Size = new System.Drawing.Size(0x83, 12);
            this.tb_PrimaryAddress3.Size = new System.Drawing.Size(0x79, 0x15);
            this.label24.Size = new System.Drawing.Size(0x5f, 12);
            this.tb_ValueInformationBlock3.Size = new System.Drawing.Size(0x89, 0x15);
            this.label25.Size = new System.Drawing.Size(0x8f, 12);
            this.tb_DataInformationBlock3.Size = new System.Drawing.Size(0x89, 0x15);
            this.label26.Size = new System.Drawing.Size(0x89, 12);
            this.tb_CapturePeriod3.Size = new System.Drawing.Size(0x79, 0x15);
            this.label27.Size = new System.Drawing.Size(0x59, 12);
            this.tb_MBusPortRefer3.Size = new System.Drawing.Size(0xb5, 0x15);
            this.label28.Size = new System.Drawing.Size(0x77, 12);
            this.tb_SlaveInstall4.Size = new System.Drawing.Size(0x4e, 0x15);
            this.label29.Size = new System.Drawing.Size(0x83, 12);
            this.tb_Configuration4.Size = new System.Drawing.Size(0x6d, 0x15);
            this.label30.Size = new System.Drawing.Size(0x53, 12);
            this.tb_Alarm4.Size = new System.Drawing.Size(0x6b, 0x15);
            this.label31.Size = new System.Drawing.Size(0x29, 12);
            this.tb_Status4.Size = new System.Drawing.Size(0x6d, 0x15);
            this.label32.Size = new System.Drawing.Size(0x29, 12);
            this.tb_AccessNumber4.Size = new System.Drawing.Size(0x6b, 0x15);
            this.label33.Size = new System.Drawing.Size(0x53, 12);
            this.tb_DeviceType4.Size = new System.Drawing.Size(0x3b, 0x15);
            this.label34.Size = new System.Drawing.Size(0x47, 12);
            this.tb_Version4.Size = new System.Drawing.Size(0x3b, 0x15);
            this.label35.Size = new System.Drawing.Size(0x2f, 12);
            this.tb_ManufacturerId4.Size = new System.Drawing.Size(0x3b, 0x15);
            this.label36.Size = new System.Drawing.Size(0x5f, 12);
            this.tb_IdentificationNumber4.Size = new System.Drawing.Size(0x79, 0x15);
            this.label37.Size = new System.Drawing.Size(0x83, 12);
            this.tb_PrimaryAddress4.Size = new System.Drawing.Size(0x79, 0x15);
            this.label38.Size = new System.Drawing.Size(0x5f, 12);
            this.tb_ValueInformationBlock4.Size = new System.Drawing.Size(0x89, 0x15);
            this.label39.Size = new System.Drawing.Size(0x8f, 12);
            this.tb_DataInformationBlock4.Size = new System.Drawing.Size(0x89, 0x15);
            this.label40.Size = new System.Drawing.Size(0x89, 12);
            this.tb_CapturePeriod4.Size = new System.Drawing.Size(0x79, 0x15);
            this.label41.Size = new System.Drawing.Size(0x59, 12);
            this.tb_MBusPortRefer4.Size = new System.Drawing.Size(0xb5, 0x15);
            this.label42.Size = new System.Drawing.Size(0x77, 12);
            this.tc_Channel.Dock = DockStyle.None;
            this.tc_Channel.Size = new System.Drawing.Size(0x26e, 0x1fc);
            this.tab_Channel1.Size = new System.Drawing.Size(0x266, 0x1dc);
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.groupBox1.Controls.Add(this.btn_SetMBusPortRefer);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Size = new System.Drawing.Size(0x260, 0x1d6);
            this.groupBox1.Controls.SetChildIndex(this.lab_MBusPortRefer, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_MBusPortRefer, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_CapturePeriod, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_CapturePeriod, 0);
            this.groupBox1.Controls.SetChildIndex(this.gb_CaptureDefinition, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_PrimaryAddress, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_PrimaryAddress, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_IdentificationNumber, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_IdentificationNumber, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_ManufacturerId, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_ManufacturerId, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_Version, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_Version, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_DeviceType, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_DeviceType, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_AccessNumber, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_AccessNumber, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_Status, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_Status, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_Alarm, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_Alarm, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_Configuration, 0);
            this.groupBox1.Controls.SetChildIndex(this.tb_Configuration, 0);
            this.groupBox1.Controls.SetChildIndex(this.lab_EncryptionKeyStatus, 0);
            this.groupBox1.Controls.SetChildIndex(this.cb_EncryptionKeyStatus, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadEncryptionKeyStatuss, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadConfiguration, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadStatus, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadAlarm, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadAccessNumber, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadVersion, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadDeviceType, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadManufacturerId, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadIdentificationNumber, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadPrimaryAddress, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadCapturePeriod, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadMBusPortRefer, 0);
            this.groupBox1.Controls.SetChildIndex(this.gbMethod, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetVersion, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetDeviceType, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetManufacturerId, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetIdentificationNumber, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetPrimaryAddress, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetCapturePeriod, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetMBusPortRefer, 0);
            this.tab_Channel2.Size = new System.Drawing.Size(0x266, 0x1dc);
            this.tabControl1.Dock = DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(0, -24);
            this.tabControl1.Size = new System.Drawing.Size(0x27c, 0x21f);
            this.gb_CaptureDefinition.Size = new System.Drawing.Size(370, 0xa1);
            this.btn_ReadCaptureDefinition.Size = new System.Drawing.Size(0x47, 0x1a);
            this.btn_DelCaptureDefinition.Size = new System.Drawing.Size(0x44, 0x1a);
            this.btn_AddCaptureDefinition.Size = new System.Drawing.Size(0x44, 0x1a);
            this.btn_SetCaptureDefinition.Size = new System.Drawing.Size(0x47, 0x1a);
            this.gbMethod.Location = new System.Drawing.Point(-2, 0xbf);
            this.tb_MBusPortRefer.Location = new System.Drawing.Point(0, 0x24);
            this.tb_MBusPortRefer.Size = new System.Drawing.Size(0x7b, 0x16);
            this.lab_MBusPortRefer.Location = new System.Drawing.Point(0, 0x12);
            this.tb_CapturePeriod.Location = new System.Drawing.Point(0, 0x4f);
            this.lab_CapturePeriod.Location = new System.Drawing.Point(0, 0x3d);
            this.tb_Configuration.Location = new System.Drawing.Point(0x188, 0xca);
            this.tb_Configuration.Size = new System.Drawing.Size(110, 0x16);
            this.lab_Configuration.Location = new System.Drawing.Point(0x106, 0xcf);
            this.tb_Alarm.Location = new System.Drawing.Point(0x188, 0x8c);
            this.tb_Alarm.Size = new System.Drawing.Size(110, 0x16);
            this.lab_Alarm.Location = new System.Drawing.Point(0x106, 0x8e);
            this.tb_Status.Location = new System.Drawing.Point(0x188, 0xab);
            this.tb_Status.Size = new System.Drawing.Size(110, 0x16);
            this.lab_Status.Location = new System.Drawing.Point(0x106, 0xae);
            this.tb_AccessNumber.Location = new System.Drawing.Point(0x188, 0x6d);
            this.tb_AccessNumber.Size = new System.Drawing.Size(110, 0x16);
            this.lab_AccessNumber.Location = new System.Drawing.Point(0x106, 0x6f);
            this.tb_DeviceType.Location = new System.Drawing.Point(0x188, 0x2f);
            this.lab_DeviceType.Location = new System.Drawing.Point(0x106, 0x31);
            this.tb_Version.Location = new System.Drawing.Point(0x188, 0x4f);
            this.lab_Version.Location = new System.Drawing.Point(0x106, 0x51);
            this.tb_ManufacturerId.Location = new System.Drawing.Point(0x188, 0x10);
            this.lab_ManufacturerId.Location = new System.Drawing.Point(0x106, 0x12);
            this.tb_IdentificationNumber.Location = new System.Drawing.Point(2, 0xa7);
            this.lab_IdentificationNumber.Location = new System.Drawing.Point(0, 0x94);
            this.tb_PrimaryAddress.Location = new System.Drawing.Point(2, 0x7b);
            this.lab_PrimaryAddress.Location = new System.Drawing.Point(0, 0x68);
            this.lab_EncryptionKeyStatus.Location = new System.Drawing.Point(0x106, 0xeb);
            this.cb_EncryptionKeyStatus.Location = new System.Drawing.Point(0x188, 0xe8);
            this.cb_EncryptionKeyStatus.Size = new System.Drawing.Size(110, 0x18);
            this.btn_ReadMBusPortRefer.Location = new System.Drawing.Point(0x7b, 0x22);
            this.btn_ReadMBusPortRefer.Size = new System.Drawing.Size(0x37, 0x1a);
            this.btn_ReadDeviceType.Location = new System.Drawing.Point(0x1c3, 0x2c);
            this.btn_ReadStatus.Location = new System.Drawing.Point(0x1f7, 170);
            this.btn_ReadStatus.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_ReadAccessNumber.Location = new System.Drawing.Point(0x1f7, 0x6b);
            this.btn_ReadAccessNumber.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_ReadAlarm.Location = new System.Drawing.Point(0x1f7, 0x8a);
            this.btn_ReadAlarm.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_ReadManufacturerId.Location = new System.Drawing.Point(0x1c3, 0xd);
            this.btn_ReadPrimaryAddress.Location = new System.Drawing.Point(0x7b, 0x79);
            this.btn_ReadPrimaryAddress.Size = new System.Drawing.Size(0x37, 0x1a);
            this.btn_ReadVersion.Location = new System.Drawing.Point(0x1c3, 0x4c);
            this.btn_ReadCapturePeriod.Location = new System.Drawing.Point(0x7b, 0x4d);
            this.btn_ReadCapturePeriod.Size = new System.Drawing.Size(0x37, 0x1a);
            this.btn_ReadEncryptionKeyStatuss.Location = new System.Drawing.Point(0x1f7, 0xe7);
            this.btn_ReadEncryptionKeyStatuss.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_ReadConfiguration.Location = new System.Drawing.Point(0x1f7, 200);
            this.btn_ReadConfiguration.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_ReadIdentificationNumber.Location = new System.Drawing.Point(0x7b, 0xa5);
            this.btn_ReadIdentificationNumber.Size = new System.Drawing.Size(0x37, 0x1a);
            this.btn_SetPrimaryAddress.Location = new System.Drawing.Point(0xb1, 0x79);
            this.btn_SetPrimaryAddress.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_SetCapturePeriod.Location = new System.Drawing.Point(0xb1, 0x4d);
            this.btn_SetCapturePeriod.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_SetIdentificationNumber.Location = new System.Drawing.Point(0xb1, 0xa5);
            this.btn_SetIdentificationNumber.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_SetDeviceType.Location = new System.Drawing.Point(0x1f7, 0x2c);
            this.btn_SetDeviceType.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_SetManufacturerId.Location = new System.Drawing.Point(0x1f7, 13);
            this.btn_SetManufacturerId.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_SetVersion.Location = new System.Drawing.Point(0x1f7, 0x4c);
            this.btn_SetVersion.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_SetMBusPortRefer.Location = new System.Drawing.Point(0xb1, 0x22);
            this.btn_SetMBusPortRefer.Name = "btn_SetMBusPortRefer";
            this.btn_SetMBusPortRefer.Size = new System.Drawing.Size(0x55, 0x1a);
            this.btn_SetMBusPortRefer.TabIndex = 0x2f;
            this.btn_SetMBusPortRefer.Text = "Set";
            this.btn_SetMBusPortRefer.UseVisualStyleBackColor = true;
            this.btn_SetMBusPortRefer.Click += new EventHandler(this.btn_SetMBusPortRefer_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x27f, 570);
            base.Name = "MBusClientForm";
            this.Text = "MBusClientForm";
            base.Load += new EventHandler(this.MBusClientForm_Load);
            panel1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tab_Channel3.ResumeLayout(false);
            tab_Channel4.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            tc_Channel.ResumeLayout(false);
            tab_Channel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tab_Channel2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            tabControl1.ResumeLayout(false);
            gb_CaptureDefinition.ResumeLayout(false);
            gb_CaptureDefinition.PerformLayout();
            gbMethod.ResumeLayout(false);
            gbMethod.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Skips all work in the designer, so rights and channel adjustments run only at run time,
        /// once the controls and the base state all exist.
        /// </summary>
        private void MBusClientForm_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                // With a single channel page the inner tab strip is moved up by 24 pixels and the
                // outer tab control is made 40 pixels shorter.
                if (this.tc_Channel.TabPages.Count == 1)
                {
                    this.tc_Channel.Top = -24;
                    this.tabControl1.Height -= 40;
                }
                // Rights are applied last, after any layout change, so their visibility settings
                // override the designer defaults.
                this.DoComponentRights();
            }
        }

        /// <summary>
        /// Writes the port reference of the first setup object only; the other channel setup
        /// objects passed to the four-channel constructor are not touched here.
        /// </summary>
        private void SetMBusPortRefer()
        {
            // With no setup object the method returns silently, with no write and no status
            // message.
            if (base.mbusClientSetupClass != null)
            {
                // The text must be copied into the setup object before the write call, since
                // SetMBusPortRefer receives only the operator and otherwise would send the
                // previous value.
                base.mbusClientSetupClass.MBusPortReference = this.tb_MBusPortRefer.Text;
                if (base.mbusClientSetupClass.SetMBusPortRefer(base.dlmsOper))
                {
                    // The status message is built from the shared Const prefix, the row's label
                    // text and the success word.
                    base.ShowStatusText(Const.S_Set + this.lab_MBusPortRefer.Text + " " + Const.S_Succ);
                }
                else
                {
                    // On failure the message adds the operator's last DLMS error text after a
                    // colon and is shown in the error state.
                    base.ShowStatusText(Const.S_Set + this.lab_MBusPortRefer.Text + " " + Const.S_Fail + ":" + base.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Wraps the write between Global.Start and Global.End on the clicked button. Any exception
        /// is shown as error status text instead of escaping the handler, and the finally block
        /// makes sure End still runs after a failure.
        /// </summary>
        private void btn_SetMBusPortRefer_Click(object sender, EventArgs e)
        {
            // The cast relies on this handler being attached only to the port reference Set
            // button.
            Global.Start((Button) sender, this);
            try
            {
                this.SetMBusPortRefer();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }
    }
}
