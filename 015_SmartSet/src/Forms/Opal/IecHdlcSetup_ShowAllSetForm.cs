/*
 * Limits an inherited HDLC setup form to what a rights list allows. When the form loads outside
 * the designer, DoComponentRights walks iecHdlcSetupClass.lstRight and, for each attribute entry
 * with Id 2 to 9, shows or hides one row made of a label, an input control, a Read button and a
 * Set button. During the walk it records whether any row was granted read or set access, and it
 * then uses those two flags to show or hide the form-wide btn_read and btn_Set.
 * InitializeComponent only moves the inherited controls into eight evenly spaced rows and hooks up
 * the Load handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Declares no controls of its own, because every control it touches comes from IecHdlcForm.
    /// Renaming or removing one of them in the base breaks both the rights rules and the layout
    /// here.
    /// </summary>
    public class IecHdlcSetup_ShowAllSetForm : IecHdlcForm
    {
        /// <summary>
        /// Disposed in Dispose, and only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
      

        /// <summary>
        /// Builds the form without a setup object or operator and only applies the layout below.
        /// </summary>
        public IecHdlcSetup_ShowAllSetForm()
        {
            InitializeComponent();
 
        }
        /// <summary>
        /// The base constructor runs first, so the base has the setup object and the DLMS operator
        /// before InitializeComponent moves its controls and before the Load handler later reads
        /// lstRight.
        /// </summary>
        public IecHdlcSetup_ShowAllSetForm(IecHdlcSetupClass iechdlcsetupclass, BLL.DLMSOperator dlmsoper) 
            : base(iechdlcsetupclass,dlmsoper)
        {
            InitializeComponent();
          
        }

    
      
        /// <summary>
        /// Applies the rights on Load rather than in the constructor, so they are applied once the
        /// form is about to be shown.
        /// </summary>
        private void IecHdlcSetup_ShowAllSetForm_Load(object sender, EventArgs e)
        {
            // In design mode the rights walk is skipped, so the designer shows every row with the
            // visibility set in the designer code.
            if (!DesignMode)
            {
                DoComponentRights();
            }
        }

        /// <summary>
        /// Virtual, so a derived form can apply its own rules and still be triggered by this Load
        /// handler. Rows whose Id never appears in the list keep the visibility they already had,
        /// and when two entries share an Id, the one that comes later in the list decides that row.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // A null or empty list leaves everything untouched, including btn_read and btn_Set. A
            // list that holds only non-attribute entries, or Ids outside 2 to 9, instead hides
            // both buttons, because the flags stay false.
            if (iecHdlcSetupClass.lstRight != null && iecHdlcSetupClass.lstRight.Count > 0)
            {
                // Both flags only ever change from false to true. One ST_Read or ST_All anywhere
                // in the list is enough to show btn_read, and a later ST_No for another row does
                // not undo it.
                bool readright = false;
                bool setright = false;
                // Walked in list order, so for a repeated Id the last entry wins for row
                // visibility, while the flags keep every grant that was seen.
                foreach (RightInfo item in iecHdlcSetupClass.lstRight)
                {
                    // Only attribute entries drive individual rows. Entries of any other type
                    // are ignored here.
                    if (item.Type == en_AttrMethod.en_Attribute)
                    {
                        // Each attribute Id selects one row: 2 communication speed, 3 and 4
                        // transmit and receive window size, 5 and 6 transmit and receive maximum
                        // info length, 7 inter-octet timeout, 8 inactivity timeout, 9 device
                        // address. Any other Id is skipped without changing anything.
                        switch (item.Id)
                        {
                            
                            // Communication speed is the only row whose input is the combo box
                            // cb_CommSpeed; every other row uses a text box.
                            case 2:
                                // Only the four listed rights are handled. Any other value matches
                                // no case and leaves this row exactly as it was.
                                switch (item.Right)
                                {
                                    // Full access shows the whole row and marks both read and set
                                    // as granted.
                                    case EN_ShowType.ST_All:
                                        lab_CommSpeed.Visible = true;
                                        cb_CommSpeed.Visible = true;
                                        btn_ReadCommSpeed.Visible = true;
                                        btn_SetCommSpeed.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    // Read-only access keeps the label and input visible so a read
                                    // value has somewhere to appear, and hides only the row's Set
                                    // button.
                                    case EN_ShowType.ST_Read:
                                        lab_CommSpeed.Visible = true;
                                        cb_CommSpeed.Visible = true;
                                        btn_ReadCommSpeed.Visible = true;
                                        btn_SetCommSpeed.Visible = false;
                                        readright = true;
                                        break;
                                    // Set-only access keeps the input visible for typing a new
                                    // value, hides only the Read button, and raises only setright.
                                    case EN_ShowType.ST_Set:
                                        lab_CommSpeed.Visible = true;
                                        cb_CommSpeed.Visible = true;
                                        btn_ReadCommSpeed.Visible = false;
                                        btn_SetCommSpeed.Visible = true;
                                        setright = true;
                                        break;
                                    // Hides the whole row but leaves both flags alone, so rights
                                    // granted by other entries still show the form-wide buttons.
                                    case EN_ShowType.ST_No:
                                        lab_CommSpeed.Visible = false;
                                        cb_CommSpeed.Visible = false;
                                        btn_ReadCommSpeed.Visible = false;
                                        btn_SetCommSpeed.Visible = false;
                                        break;
                                }
                                break;
                            // Transmit window size row, handled the same way as Id 2 with a text
                            // box input.
                            case 3:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_WindowSizeTransmit.Visible = true;
                                        tb_WindowSizeTransmit.Visible = true;
                                        btn_ReadWindowSizeTransmit.Visible = true;
                                        btn_SetWindowSizeTransmit.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_WindowSizeTransmit.Visible = true;
                                        tb_WindowSizeTransmit.Visible = true;
                                        btn_ReadWindowSizeTransmit.Visible = true;
                                        btn_SetWindowSizeTransmit.Visible = false;
                                        readright = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_WindowSizeTransmit.Visible = true;
                                        tb_WindowSizeTransmit.Visible = true;
                                        btn_ReadWindowSizeTransmit.Visible = false;
                                        btn_SetWindowSizeTransmit.Visible = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_WindowSizeTransmit.Visible = false;
                                        tb_WindowSizeTransmit.Visible = false;
                                        btn_ReadWindowSizeTransmit.Visible = false;
                                        btn_SetWindowSizeTransmit.Visible = false;
                                        break;
                                }
                                break;
                            // Receive window size row, same four-way handling.
                            case 4:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_WindowSizeReceive.Visible = true;
                                        tb_WindowSizeReceive.Visible = true;
                                        btn_ReadWindowSizeReceive.Visible = true;
                                        btn_SetWindowSizeReceive.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_WindowSizeReceive.Visible = true;
                                        tb_WindowSizeReceive.Visible = true;
                                        btn_ReadWindowSizeReceive.Visible = true;
                                        btn_SetWindowSizeReceive.Visible = false;
                                        readright = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_WindowSizeReceive.Visible = true;
                                        tb_WindowSizeReceive.Visible = true;
                                        btn_ReadWindowSizeReceive.Visible = false;
                                        btn_SetWindowSizeReceive.Visible = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_WindowSizeReceive.Visible = false;
                                        tb_WindowSizeReceive.Visible = false;
                                        btn_ReadWindowSizeReceive.Visible = false;
                                        btn_SetWindowSizeReceive.Visible = false;
                                        break;
                                }
                                break;
                            // Transmit maximum info length row, same four-way handling.
                            case 5:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_MaxInfoLengthTransmit.Visible = true;
                                        tb_MaxInfoLengthTransmit.Visible = true;
                                        btn_ReadMaxInfoLengthTransmit.Visible = true;
                                        btn_SetMaxInfoLengthTransmit.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_MaxInfoLengthTransmit.Visible = true;
                                        tb_MaxInfoLengthTransmit.Visible = true;
                                        btn_ReadMaxInfoLengthTransmit.Visible = true;
                                        btn_SetMaxInfoLengthTransmit.Visible = false;
                                        readright = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_MaxInfoLengthTransmit.Visible = true;
                                        tb_MaxInfoLengthTransmit.Visible = true;
                                        btn_ReadMaxInfoLengthTransmit.Visible = false;
                                        btn_SetMaxInfoLengthTransmit.Visible = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_MaxInfoLengthTransmit.Visible = false;
                                        tb_MaxInfoLengthTransmit.Visible = false;
                                        btn_ReadMaxInfoLengthTransmit.Visible = false;
                                        btn_SetMaxInfoLengthTransmit.Visible = false;
                                        break;
                                }
                                break;
                            // Receive maximum info length row, same four-way handling.
                            case 6:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_MaxInfoLengthReceive.Visible = true;
                                        tb_MaxInfoLengthReceive.Visible = true;
                                        btn_ReadMaxInfoLengthReceive.Visible = true;
                                        btn_SetMaxInfoLengthReceive.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_MaxInfoLengthReceive.Visible = true;
                                        tb_MaxInfoLengthReceive.Visible = true;
                                        btn_ReadMaxInfoLengthReceive.Visible = true;
                                        btn_SetMaxInfoLengthReceive.Visible = false;
                                        readright = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_MaxInfoLengthReceive.Visible = true;
                                        tb_MaxInfoLengthReceive.Visible = true;
                                        btn_ReadMaxInfoLengthReceive.Visible = false;
                                        btn_SetMaxInfoLengthReceive.Visible = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_MaxInfoLengthReceive.Visible = false;
                                        tb_MaxInfoLengthReceive.Visible = false;
                                        btn_ReadMaxInfoLengthReceive.Visible = false;
                                        btn_SetMaxInfoLengthReceive.Visible = false;
                                        break;
                                }
                                break;
                            // Inter-octet timeout row, same four-way handling.
                            case 7:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_InterOctetTimeOut.Visible = true;
                                        tb_InterOctetTimeOut.Visible = true;
                                        btn_ReadInterOctetTimeOut.Visible = true;
                                        btn_SetInterOctetTimeOut.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_InterOctetTimeOut.Visible = true;
                                        tb_InterOctetTimeOut.Visible = true;
                                        btn_ReadInterOctetTimeOut.Visible = true;
                                        btn_SetInterOctetTimeOut.Visible = false;
                                        readright = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_InterOctetTimeOut.Visible = true;
                                        tb_InterOctetTimeOut.Visible = true;
                                        btn_ReadInterOctetTimeOut.Visible = false;
                                        btn_SetInterOctetTimeOut.Visible = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_InterOctetTimeOut.Visible = false;
                                        tb_InterOctetTimeOut.Visible = false;
                                        btn_ReadInterOctetTimeOut.Visible = false;
                                        btn_SetInterOctetTimeOut.Visible = false;
                                        break;
                                }
                                break;
                            // Inactivity timeout row, same four-way handling.
                            case 8:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_InactivityTimeOut.Visible = true;
                                        tb_InactivityTimeOut.Visible = true;
                                        btn_ReadInactivityTimeOut.Visible = true;
                                        btn_SetInactivityTimeOut.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_InactivityTimeOut.Visible = true;
                                        tb_InactivityTimeOut.Visible = true;
                                        btn_ReadInactivityTimeOut.Visible = true;
                                        btn_SetInactivityTimeOut.Visible = false;
                                        readright = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_InactivityTimeOut.Visible = true;
                                        tb_InactivityTimeOut.Visible = true;
                                        btn_ReadInactivityTimeOut.Visible = false;
                                        btn_SetInactivityTimeOut.Visible = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_InactivityTimeOut.Visible = false;
                                        tb_InactivityTimeOut.Visible = false;
                                        btn_ReadInactivityTimeOut.Visible = false;
                                        btn_SetInactivityTimeOut.Visible = false;
                                        break;
                                }
                                break;
                            // Device address row, the last of the eight and the lowest on the
                            // form.
                            case 9:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_DeviceAddress.Visible = true;
                                        tb_DeviceAddress.Visible = true;
                                        btn_ReadDeviceAddress.Visible = true;
                                        btn_SetDeviceAddress.Visible = true;
                                        readright = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_DeviceAddress.Visible = true;
                                        tb_DeviceAddress.Visible = true;
                                        btn_ReadDeviceAddress.Visible = true;
                                        btn_SetDeviceAddress.Visible = false;
                                        readright = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_DeviceAddress.Visible = true;
                                        tb_DeviceAddress.Visible = true;
                                        btn_ReadDeviceAddress.Visible = false;
                                        btn_SetDeviceAddress.Visible = true;
                                        setright = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_DeviceAddress.Visible = false;
                                        tb_DeviceAddress.Visible = false;
                                        btn_ReadDeviceAddress.Visible = false;
                                        btn_SetDeviceAddress.Visible = false;
                                        break;
                                }
                                break;
                        }
                    }
                }
                // Example: entries (attribute, 2, ST_Read) and (attribute, 9, ST_Set) show the
                // speed row with only its Read button and the address row with only its Set
                // button. Because readright and setright both end true, both btn_read and btn_Set
                // are shown. A list made only of ST_No entries hides both.
                btn_read.Visible = readright;
                btn_Set.Visible = setright;
            }
        }


        /// <summary>
        /// Disposes the container only on an explicit dispose, not from the finalizer path, then
        /// lets the base release the inherited controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Rows sit 45 pixels apart in the order of the Ids, so a row's buttons are at y = 59 + 45
        /// × (Id − 2). For example, Id 9 gives 59 + 315 = 374. The columns are label x 17, input x
        /// 309, Read x 421 and Set x 516; inputs sit 2 pixels and labels 4 pixels below their
        /// buttons. The Set buttons, except the speed row's, are made visible here, which is the
        /// state DoComponentRights starts from. Layout is suspended on the containers before the
        /// changes and resumed after them, so the form lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Size = new System.Drawing.Size(614, 458);
            // 
            // lab_CommSpeed
            // 
            this.lab_CommSpeed.Location = new System.Drawing.Point(17, 63);
            // 
            // cb_CommSpeed
            // 
            this.cb_CommSpeed.Location = new System.Drawing.Point(309, 60);
            this.cb_CommSpeed.Size = new System.Drawing.Size(100, 24);
            // 
            // btn_SetWindowSizeTransmit
            // 
            this.btn_SetWindowSizeTransmit.Location = new System.Drawing.Point(516, 104);
            this.btn_SetWindowSizeTransmit.Visible = true;
            // 
            // btn_ReadWindowSizeTransmit
            // 
            this.btn_ReadWindowSizeTransmit.Location = new System.Drawing.Point(421, 104);
            // 
            // tb_WindowSizeTransmit
            // 
            this.tb_WindowSizeTransmit.Location = new System.Drawing.Point(309, 106);
            // 
            // lab_WindowSizeTransmit
            // 
            this.lab_WindowSizeTransmit.Location = new System.Drawing.Point(17, 108);
            // 
            // btn_SetCommSpeed
            // 
            this.btn_SetCommSpeed.Location = new System.Drawing.Point(516, 59);
            // 
            // btn_ReadCommSpeed
            // 
            this.btn_ReadCommSpeed.Location = new System.Drawing.Point(421, 59);
            // 
            // btn_SetWindowSizeReceive
            // 
            this.btn_SetWindowSizeReceive.Location = new System.Drawing.Point(516, 149);
            this.btn_SetWindowSizeReceive.Visible = true;
            // 
            // btn_ReadWindowSizeReceive
            // 
            this.btn_ReadWindowSizeReceive.Location = new System.Drawing.Point(421, 149);
            // 
            // tb_WindowSizeReceive
            // 
            this.tb_WindowSizeReceive.Location = new System.Drawing.Point(309, 151);
            // 
            // lab_WindowSizeReceive
            // 
            this.lab_WindowSizeReceive.Location = new System.Drawing.Point(17, 153);
            // 
            // btn_SetInterOctetTimeOut
            // 
            this.btn_SetInterOctetTimeOut.Location = new System.Drawing.Point(516, 284);
            this.btn_SetInterOctetTimeOut.Visible = true;
            // 
            // btn_ReadInterOctetTimeOut
            // 
            this.btn_ReadInterOctetTimeOut.Location = new System.Drawing.Point(421, 284);
            // 
            // tb_InterOctetTimeOut
            // 
            this.tb_InterOctetTimeOut.Location = new System.Drawing.Point(309, 286);
            // 
            // lab_InterOctetTimeOut
            // 
            this.lab_InterOctetTimeOut.Location = new System.Drawing.Point(17, 288);
            // 
            // btn_SetMaxInfoLengthReceive
            // 
            this.btn_SetMaxInfoLengthReceive.Location = new System.Drawing.Point(516, 239);
            this.btn_SetMaxInfoLengthReceive.Visible = true;
            // 
            // btn_ReadMaxInfoLengthReceive
            // 
            this.btn_ReadMaxInfoLengthReceive.Location = new System.Drawing.Point(421, 239);
            // 
            // tb_MaxInfoLengthReceive
            // 
            this.tb_MaxInfoLengthReceive.Location = new System.Drawing.Point(309, 241);
            // 
            // lab_MaxInfoLengthReceive
            // 
            this.lab_MaxInfoLengthReceive.Location = new System.Drawing.Point(17, 243);
            // 
            // btn_SetMaxInfoLengthTransmit
            // 
            this.btn_SetMaxInfoLengthTransmit.Location = new System.Drawing.Point(516, 194);
            this.btn_SetMaxInfoLengthTransmit.Visible = true;
            // 
            // btn_ReadMaxInfoLengthTransmit
            // 
            this.btn_ReadMaxInfoLengthTransmit.Location = new System.Drawing.Point(421, 194);
            // 
            // tb_MaxInfoLengthTransmit
            // 
            this.tb_MaxInfoLengthTransmit.Location = new System.Drawing.Point(309, 196);
            // 
            // lab_MaxInfoLengthTransmit
            // 
            this.lab_MaxInfoLengthTransmit.Location = new System.Drawing.Point(17, 198);
            // 
            // btn_SetDeviceAddress
            // 
            this.btn_SetDeviceAddress.Location = new System.Drawing.Point(516, 374);
            this.btn_SetDeviceAddress.Visible = true;
            // 
            // btn_ReadDeviceAddress
            // 
            this.btn_ReadDeviceAddress.Location = new System.Drawing.Point(421, 374);
            // 
            // tb_DeviceAddress
            // 
            this.tb_DeviceAddress.Location = new System.Drawing.Point(309, 376);
            // 
            // lab_DeviceAddress
            // 
            this.lab_DeviceAddress.Location = new System.Drawing.Point(17, 378);
            // 
            // btn_SetInactivityTimeOut
            // 
            this.btn_SetInactivityTimeOut.Location = new System.Drawing.Point(516, 329);
            this.btn_SetInactivityTimeOut.Visible = true;
            // 
            // btn_ReadInactivityTimeOut
            // 
            this.btn_ReadInactivityTimeOut.Location = new System.Drawing.Point(421, 329);
            // 
            // tb_InactivityTimeOut
            // 
            this.tb_InactivityTimeOut.Location = new System.Drawing.Point(309, 331);
            // 
            // lab_InactivityTimeOut
            // 
            this.lab_InactivityTimeOut.Location = new System.Drawing.Point(17, 333);
            // 
            // IecHdlcSetup_ShowAllSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Name = "IecHdlcSetup_ShowAllSetForm";
            this.Text = "IecHdlcSetup_ShowAllSetForm";
            this.Load += new System.EventHandler(this.IecHdlcSetup_ShowAllSetForm_Load);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

     
    }
}
