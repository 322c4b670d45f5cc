/*
 * Asks the ZigBee control object for a HAN backup over the base form's DLMS connection and shows
 * the result. BackupHan has the call fill a BackupDevices object through a ref argument. Only on
 * success does it pass that object to ShowBackupDevices, which copies the backup time, the
 * extended PAN ID and one row per device into the controls. A failure shows the DLMS error
 * message, and the click handler shows any exception as status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate.ZigBee;
using Melsazo.DLMS;

using Device = SmartSet.Forms.Configure.DeviceClass;

using CustomDateTimeCtrl;

namespace SmartSet.Forms.CGI
{
    public partial class BackupHANForm : GGIForm
    {
        /// <summary>
        /// Only the two-argument constructor sets this field; with the other constructor it stays
        /// null and BackupHan returns false without a status message.
        /// </summary>
        ZigBeeSETCControlClass zigBeeSETCControlClass;

        public BackupHANForm()
        {
            InitializeComponent();
        }

        public BackupHANForm( BLL.DLMSOperator dlms, Device device )
            : base( dlms, device )
        {
            InitializeComponent();

            zigBeeSETCControlClass = new ZigBeeSETCControlClass( device, "0000230200FF" );
        }

        private void btn_read_Click( object sender, EventArgs e )
        {
            Global.Start( (Button)sender, this );

            try
            {
                BackupHan();
            }
            catch( Exception ex )
            {
                ShowStatusText( ex.Message, en_state.en_error );
            }
            finally
            {
                Global.End( (Button)sender, this );
            }
        }

        private bool BackupHan()
        {
            if( zigBeeSETCControlClass != null && dlmsOper != null )
            {
                Melsazo.DLMS.BackupDevices backupDevices = new BackupDevices();
                // With ref, the call can fill or replace the object built just above, and its
                // contents are read only when the call returns true.
                if ( zigBeeSETCControlClass.BackupHan( ref backupDevices, dlmsOper ) )
                {
                    ShowBackupDevices( backupDevices );

                    ShowStatusText( btn_read.Text + " " + Const.S_Succ );
                    return true;
                }
                else
                {
                    ShowStatusText( btn_read.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error );
                }
            }

            return false;
        }

        private void ShowBackupDevices( BackupDevices backupDevices )
        {
            //date time
            Melsazo.DLMS.CustomDateTime dateTime = backupDevices.BackupDateTime;
            // Copies the DLMS date field by field, because cdt_DateTime takes the control
            // library's own CustomDateTime type.
            CustomDateTimeCtrl.CustomDateTime cdt = new CustomDateTimeCtrl.CustomDateTime( dateTime.Year, dateTime.Month,
                dateTime.Dayofmonth, dateTime.Dayofweek, dateTime.Hour, dateTime.Minute, dateTime.Seconds );

            cdt_DateTime.CustomDateTime = cdt;

            //extend pan id
            tb_ExtendedPanID.Text = backupDevices.ExtendedPanId;

            List<DeviceBackup> deviceBackup = backupDevices.DevicesBackup;
            // Clearing first keeps rows from an earlier backup out of the grid.
            gv_BackupDevices.Rows.Clear();
            foreach ( DeviceBackup backup in deviceBackup )
            {
                // The array order must match the grid's columns: MAC address first, hashed TC link
                // key second.
                gv_BackupDevices.Rows.Add( new string[] { backup.MacAddress, backup.HashedTCLinkKey } );
            }
        }

        private void BackupHANForm_Load( object sender, EventArgs e )
        {
            // These indexes need the base form's combo boxes to hold at least three and four
            // items; fewer items would throw.
            cb_LogicalDevice.SelectedIndex = 2;
            cb_Client.SelectedIndex = 3;
        }
    }
}
