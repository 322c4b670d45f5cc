/*
 * Reads and writes single adaptation-layer settings of a G3-PLC 6LoWPAN setup object over a DLMS
 * connection, one text box per setting. Each setting uses the same chain. A button click handler
 * wraps the work in Global.Start and Global.End and turns any exception into error status text. A
 * read method asks the setup object to read through dlmsOper, then a Show method copies the
 * object's property into the text box. A set method runs a Check on the box, a Fill method parses
 * the text into the object's property, and the object then writes it. The setup object and
 * operator come from the second constructor; while the setup object is null, each read and set
 * returns false without contacting the device.
 */
using System;
using System.Windows.Forms;
using OBISCodeControlLib;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    public partial class G3Plc6LoWPANAdaptationLayerSetupForm : TabPageForm
    {
        /// <summary>
        /// Shared data object for every setting on this form: successful reads leave the device
        /// value in its properties for the Show methods, and Fill methods store parsed text in the
        /// same properties before the matching Set call sends them.
        /// </summary>
        private G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass;
        /// <summary>
        /// Passed unchanged to every read and write call on the setup object; after a failed call,
        /// the status line reads GetClassDLMS.ErrorMessage from it to explain the failure.
        /// </summary>
        private DLMSOperator dlmsOper;
        private System.ComponentModel.IContainer components;
        private TabPage tabArray;
        protected Button btn_SetAdpMaxHops;
        protected Button btn_ReadAdpMaxHops;
        private TextBox tb_AdpMaxHops;
        private Label lb_AdpMaxHops;
        protected Button btn_SetAdpDeviceType;
        protected Button btn_AdpDeviceType;
        private Label lb_AdpDeviceType;
        protected Button btn_SetAdpDisableDefaultRouting;
        protected Button btn_ReadAdpDisableDefaultRouting;
        private TextBox tb_AdpDisableDefaultRouting;
        private Label lb_AdpDisableDefaultRouting;
        protected Button btn_SetAdpCoordShortAddress;
        protected Button btn_ReadAdpCoordShortAddress;
        private TextBox tb_AdpCoordShortAddress;
        private Label lb_AdpCoordShortAddress;
        protected Button btn_SetAdpMetricType;
        protected Button btn_ReadAdpMetricType;
        private TextBox tb_AdpMetricType;
        private Label lb_AdpMetricType;
        protected Button btn_SetAdpActiveKeyIndex;
        protected Button btn_ReadAdpActiveKeyIndex;
        private Label lb_AdpActiveKeyIndex;
        protected Button btn_SetAdpPathDiscoveryTime;
        protected Button btn_ReadAdpPathDiscoveryTime;
        private TextBox tb_AdpPathDiscoveryTime;
        private Label lb_AdpPathDiscoveryTime;
        protected Button btn_SetAdpMaxJoinWaitTime;
        protected Button btn_ReadAdpMaxJoinWaitTime;
        private TextBox tb_AdpMaxJoinWaitTime;
        private Label lb_AdpMaxJoinWaitTime;
        protected Button btn_SetAdpBroadcastLogTableEntryTtl;
        protected Button btn_ReadAdpBroadcastLogTableEntryTtl;
        private TextBox tb_AdpBroadcastLogTableEntryTtl;
        private Label lb_AdpBroadcastLogTableEntryTtl;
        protected Button btn_SetAdpSecurityLevel;
        protected Button btn_ReadAdpSecurityLevel;
        private TextBox tb_AdpSecurityLevel;
        private Label lb_AdpSecurityLevel;
        protected Button btn_SetAdpWeakLqiValue;
        protected Button btn_ReadAdpWeakLqiValue;
        private TextBox tb_AdpWeakLqiValue;
        private Label lb_AdpWeakLqiValue;
        private ComboBox cb_AdpDeviceType;
        private TextBox tb_AdpActiveKeyIndex;
        private TabControl tabControl_3;
        private TabPage tabPage_PR;
        private TabPage tabPage_RC;
        private GroupBox gb_AdpRoutingTable;
        private ListView lv_AdpRoutingTable;
        private ColumnHeader columnHeader7;
        private Button btn_ReadAdpRoutingTable;
        private GroupBox gb_AdpContextInformationTable;
        private ListView lv_AdpContextInformationTable;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btn_ReadContextInformationTable;
        private TabPage tabPage_BBG;
        private Panel panel2;
        private GroupBox gb_AdpBroadcastLogTable;
        private ListView lv_AdpBroadcastLogTable;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private Button bt_AdpBroadcastLogTable;
        private GroupBox gb_AdpGroupTable;
        private ListView lv_AdpGroupTable;
        private ColumnHeader columnHeader16;
        private Button btn_ReadAdpGroupTable;
        private GroupBox gb_AdpBlacklistTable;
        private ListView lv_AdpBlacklistTable;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private Button btn_ReadAdpBlacklistTable;
        private ColumnHeader columnHeader34;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader37;
        private ColumnHeader columnHeader38;
        private ColumnHeader columnHeader39;
        private SplitContainer splitContainer1;
        private GroupBox gb_AdpPrefixTable;
        private ListView lv_AdpPrefixTable;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader10;
        private Panel panel3;
        private Button btn_AdpPrefixTable;
        private GroupBox gb_AdpRoutingConfiguration;
        private Panel pnlAdpRoutingConfigurationDetail;
        private TextBox txadp_Krt;
        private Label lab_adp_Krt;
        private TextBox txadp_Kh;
        private Label lab_adp_Kh;
        private TextBox txadp_Kq;
        private Label lab_adp_Kq;
        private TextBox txadp_Kc;
        private Label lab_adp_Kc;
        private TextBox txadp_Km;
        private Label lab_adp_Km;
        private TextBox txadp_Kr;
        private Label lab_adp_Kr;
        private TextBox txadp_routing_table_entry_TTL;
        private Label lab_adp_routing_table_entry_TTL;
        private TextBox txadp_net_traversal_time;
        private Label lab_adp_net_traversal_time;
        private Panel panel6;
        private ListView lv_AdpRoutingConfiguration;
        private ColumnHeader col1;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader28;
        private ColumnHeader columnHeader29;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader31;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader33;
        private Panel panel4;
        private Button btn_ReadAdpRoutingConfiguration;
        private TextBox txadp_add_rev_link_cost;
        private Label lab_adp_add_rev_link_cost;
        private TextBox txadp_blacklist_table_entry_TTL;
        private Label lab_adp_blacklist_table_entry_TTL;
        private TextBox txadp_RREQ_RERR_wait;
        private Label lab_adp_RREQ_RERR_wait;
        private TextBox txadp_RREQ_retries;
        private Label lab_adp_RREQ_retries;
        private CheckBox ckadp_RLC_Enabled;
        private CheckBox ckadp_unicast_RREQ_gen_enable;
        private Button btn_AdpRoutingConfiguration_Edit;
        private Button btn_AdpRoutingConfiguration_Del;
        private Button btn_AdpRoutingConfiguration_Add;
        private Button btn_SetAdpRoutingConfiguration;
        private SplitContainer splitContainer2;
        private Panel panel7;
        private Panel panel8;
        private SplitContainer splitContainer3;
        private Panel panel9;
        private SplitContainer splitContainer4;
        private Panel panel10;
        private Panel panel11;
        private ComboBox cb_AdpDefaultCoordRouteEnabled;
        protected Button btn_SetAdpDefaultCoordRouteEnabled;
        protected Button btn_ReadAdpDefaultCoordRouteEnabled;
        private Label lb_AdpDefaultCoordRouteEnabled;
        private TabPage tabPage_D;
        private GroupBox gb_AdpDestinationAddressSet;
        private ListView lv_AdpDestinationAddressSet;
        private ColumnHeader columnHeader15;
        private Panel panel5;
        private Button btn_AdpDestinationAddressSet;
        private Button btn_SetAdpDestinationAddressSet;
        private Button btn_AdpDestinationAddressSet_Edit;
        private Button btn_AdpDestinationAddressSet_Del;
        private Button btn_AdpDestinationAddressSet_Add;
        private TextBox tb_AdpDestinationAddressSet;
        private Label lb_AdpDestinationAddressSet;
        /// <summary>
        /// With this constructor the setup object and operator stay null, so the read and set
        /// methods below return false; only a Check can still show its prompt for an empty box.
        /// </summary>
        public G3Plc6LoWPANAdaptationLayerSetupForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the caller's setup object and operator for all later reads and writes; neither
        /// argument is checked for null, and a null setup object turns every read and set into a
        /// silent false.
        /// </summary>
        public G3Plc6LoWPANAdaptationLayerSetupForm(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetup, DLMSOperator dlms)
        {
            InitializeComponent();
            this.g3Plc6LoWPANAdaptationLayerSetupClass = g3Plc6LoWPANAdaptationLayerSetup;
            this.dlmsOper = dlms;
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {			
        }
        /// <summary>
        /// Global.Start runs before the read and Global.End in finally, so End is reached whether
        /// the read succeeds, fails or throws; an exception becomes an error status line instead of
        /// leaving the event handler. The Button cast sits outside the try, so this handler must
        /// only be wired to a Button.
        /// </summary>
        void btn_ReadAdpMaxHops_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		ReadAdpMaxHops();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}	
        
        /// <summary>
        /// Returns true only when the device read succeeds; a missing setup object returns false
        /// with no status text at all. On success the box is refreshed before the success message,
        /// so the shown value and the message agree.
        /// </summary>
        bool ReadAdpMaxHops() {
        	if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
        	
			if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpMaxHops(this.dlmsOper) == true) {
				ShowAdpMaxHops();
				// The message is Const.S_Read, the label text, a space and Const.S_Succ, so the
				// status names whichever setting the label shows.
				ShowStatusText(Const.S_Read + lb_AdpMaxHops.Text + " " + Const.S_Succ);
				return true;
			} else {
				// Failure text adds a colon and the operator's last DLMS error message, and the
				// text box is not touched on this path.
				ShowStatusText(Const.S_Read + lb_AdpMaxHops.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void ShowAdpMaxHops() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return;
			
			// The box written here is the same one FillAdpMaxHops later parses, so a read followed
			// by Set sends back the value just shown unless the user edits it.
			tb_AdpMaxHops.Text =  this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpMaxHops.ToString();
		}
		/// <summary>
		/// Same Start/End bracket as the read handler; here the catch also covers parse errors from
		/// FillAdpMaxHops, whose message then appears as an error status.
		/// </summary>
		void btn_SetAdpMaxHops_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		SetAdpMaxHops();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}	
		/// <summary>
		/// Check runs before the null test, so an empty box prompts the user even when no setup
		/// object exists. Fill runs before the write so the object carries the typed value; a parse
		/// exception from Fill skips the write and reaches the click handler's catch.
		/// </summary>
		bool SetAdpMaxHops() {
			if (CheckAdpMaxHops() == false || this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			FillAdpMaxHops();
			if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpMaxHops(this.dlmsOper) == true) {
				// Success is only reported after the object's write returns true; the box keeps
				// the typed text either way.
				ShowStatusText(Const.S_Set + lb_AdpMaxHops.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Set + lb_AdpMaxHops.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		/// <summary>
		/// Convert.ToByte accepts whole numbers 0 to 255 after trimming: "12" gives 12, "256" or
		/// "-1" throws OverflowException, and "abc" or "1.5" throws FormatException, leaving the
		/// property unchanged because the assignment never runs.
		/// </summary>
		void FillAdpMaxHops() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return ;
			
			this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpMaxHops = Convert.ToByte(tb_AdpMaxHops.Text.Trim());
		}
		
		/// <summary>
		/// Only rejects text that is empty or all whitespace; format and range are left to the
		/// conversion in Fill. Focus returns to the box so the user can retype at once.
		/// </summary>
		bool CheckAdpMaxHops() {
			if (string.IsNullOrEmpty(tb_AdpMaxHops.Text.Trim())) {
				DialogForm.Msg("Please enter " + lb_AdpMaxHops.Text);
				tb_AdpMaxHops.Focus();
				return false;
			}
			return true;
		}
		
        /// <summary>
        /// Closing is handed to whoever subscribed to onDelagateClose; with no subscriber the click
        /// does nothing.
        /// </summary>
        void btn_exit_Click(object sender, EventArgs e)
		{
			if (this.onDelagateClose != null)
			{
				this.onDelagateClose();
			}
		}
		#region AdpWeakLqiValue
        /// <summary>
        /// Calls AdpWeakLqiValue, which is the read method for this setting even though it lacks
        /// the Read prefix used by ReadAdpMaxHops.
        /// </summary>
        void btn_ReadAdpWeakLqiValue_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		AdpWeakLqiValue();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		/// <summary>
		/// Runs the validate, parse and write chain for the weak LQI value under the same Start/End
		/// bracket and exception-to-status handling.
		/// </summary>
		void btn_SetAdpWeakLqiValue_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		SetAdpWeakLqiValue();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}			
		}

        /// <summary>
        /// Calls the setup object's ReadAdpWeakLQIValue with capital LQI, while the property shown
        /// afterwards is AdpWeakLqiValue; the two spellings differ and both are used as they stand.
        /// </summary>
        bool AdpWeakLqiValue() {
        	if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
        	
			if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpWeakLQIValue(this.dlmsOper) == true) {
				ShowAdpWeakLqiValue();
				ShowStatusText(Const.S_Read + lb_AdpWeakLqiValue.Text + " " + Const.S_Succ);
				return true;
			} else {
				// On failure the box keeps whatever it showed before, and the status carries the
				// DLMS error message.
				ShowStatusText(Const.S_Read + lb_AdpWeakLqiValue.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void ShowAdpWeakLqiValue() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return;
			
			tb_AdpWeakLqiValue.Text =  this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpWeakLqiValue.ToString();
		}
		/// <summary>
		/// Same order as SetAdpMaxHops: an empty box stops first, then a missing setup object, then
		/// Fill parses and the object writes through SetAdpWeakLQIValue.
		/// </summary>
		bool SetAdpWeakLqiValue() {
			if (CheckAdpWeakLqiValue() == false || this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			FillAdpWeakLqiValue();
			if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpWeakLQIValue(this.dlmsOper) == true) {
				ShowStatusText(Const.S_Set + lb_AdpWeakLqiValue.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Set + lb_AdpWeakLqiValue.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void FillAdpWeakLqiValue() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return ;
			
			// Parsed as a byte, so only 0 to 255; for example "300" throws OverflowException,
			// which the click handler shows as an error status.
			this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpWeakLqiValue = Convert.ToByte(tb_AdpWeakLqiValue.Text.Trim());
		}
		/// <summary>
		/// Rejects only empty or whitespace text, prompting with the label text and refocusing the
		/// box.
		/// </summary>
		bool CheckAdpWeakLqiValue() {
			if (string.IsNullOrEmpty(tb_AdpWeakLqiValue.Text.Trim())) {
				DialogForm.Msg("Please enter " + lb_AdpWeakLqiValue.Text);
				tb_AdpWeakLqiValue.Focus();
				return false;
			}
			return true;
		}
		#endregion
		/// <summary>
		/// Calls AdpSecurityLevel, the read method for this setting, between Global.Start and
		/// Global.End.
		/// </summary>
		void btn_ReadAdpSecurityLevel_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		AdpSecurityLevel();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		void btn_SetAdpSecurityLevel_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		SetAdpSecurityLevel();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		/// <summary>
		/// A null setup object returns false with no message; otherwise the result of the object's
		/// ReadAdpSecurityLevel decides between refreshing the box with a success status and an
		/// error status.
		/// </summary>
		bool AdpSecurityLevel() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpSecurityLevel(this.dlmsOper) == true) {
				ShowAdpSecurityLevel();
				ShowStatusText(Const.S_Read + lb_AdpSecurityLevel.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Read + lb_AdpSecurityLevel.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void ShowAdpSecurityLevel() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return;
			
			// Shows the security level the setup object holds after the read.
			tb_AdpSecurityLevel.Text =  this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpSecurityLevel.ToString();
		}

		/// <summary>
		/// Check, null test, Fill, then write, in that order; a false from either of the first two
		/// stops before anything is sent.
		/// </summary>
		bool SetAdpSecurityLevel() {
			if (CheckAdpSecurityLevel() == false || this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			FillAdpSecurityLevel();
			if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpSecurityLevel(this.dlmsOper) == true) {
				ShowStatusText(Const.S_Set + lb_AdpSecurityLevel.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Set + lb_AdpSecurityLevel.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void FillAdpSecurityLevel() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return ;
			
			// Parsed as a byte like max hops, so values outside 0 to 255 throw before the property
			// is changed.
			this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpSecurityLevel = Convert.ToByte(tb_AdpSecurityLevel.Text.Trim());
		}
		/// <summary>
		/// Only emptiness is checked here; an out-of-range number passes and fails later in Fill.
		/// </summary>
		bool CheckAdpSecurityLevel() {
			if (string.IsNullOrEmpty(tb_AdpSecurityLevel.Text.Trim())) {
				DialogForm.Msg("Please enter " + lb_AdpSecurityLevel.Text);
				tb_AdpSecurityLevel.Focus();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Reads the broadcast log table entry TTL through AdpBroadcastLogTableEntryTtl, with the
		/// same error-to-status handling.
		/// </summary>
		void btn_ReadAdpBroadcastLogTableEntryTtl_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		AdpBroadcastLogTableEntryTtl();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		void btn_SetAdpBroadcastLogTableEntryTtl_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		SetAdpBroadcastLogTableEntryTtl();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		/// <summary>
		/// The object's read method ends in TTL in capitals while the property and form methods use
		/// Ttl; the names are used exactly as they stand.
		/// </summary>
		bool AdpBroadcastLogTableEntryTtl() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpBroadcastLogTableEntryTTL(this.dlmsOper) == true) {
				ShowAdpBroadcastLogTableEntryTtl();
				ShowStatusText(Const.S_Read + lb_AdpBroadcastLogTableEntryTtl.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Read + lb_AdpBroadcastLogTableEntryTtl.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void ShowAdpBroadcastLogTableEntryTtl() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return;
			
			tb_AdpBroadcastLogTableEntryTtl.Text =  this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpBroadcastLogTableEntryTtl.ToString();
		}

		/// <summary>
		/// Same validate, parse and write order; the write goes through
		/// SetAdpBroadcastLogTableEntryTTL only after Fill succeeded.
		/// </summary>
		bool SetAdpBroadcastLogTableEntryTtl() {
			if (CheckAdpBroadcastLogTableEntryTtl() == false || this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			FillAdpBroadcastLogTableEntryTtl();
			if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpBroadcastLogTableEntryTTL(this.dlmsOper) == true) {
				ShowStatusText(Const.S_Set + lb_AdpBroadcastLogTableEntryTtl.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Set + lb_AdpBroadcastLogTableEntryTtl.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void FillAdpBroadcastLogTableEntryTtl() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return ;
			
			// Parsed with Convert.ToUInt16, so 0 to 65535 is accepted: "300" succeeds here though
			// it would overflow a byte field, while "70000" throws OverflowException.
			this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpBroadcastLogTableEntryTtl = Convert.ToUInt16(tb_AdpBroadcastLogTableEntryTtl.Text.Trim());
		}
		bool CheckAdpBroadcastLogTableEntryTtl() {
			if (string.IsNullOrEmpty(tb_AdpBroadcastLogTableEntryTtl.Text.Trim())) {
				DialogForm.Msg("Please enter " + lb_AdpBroadcastLogTableEntryTtl.Text);
				tb_AdpBroadcastLogTableEntryTtl.Focus();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Reads the maximum join wait time through AdpMaxJoinWaitTime between Global.Start and
		/// Global.End.
		/// </summary>
		void btn_ReadAdpMaxJoinWaitTime_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		AdpMaxJoinWaitTime();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		void btn_SetAdpMaxJoinWaitTime_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		SetAdpMaxJoinWaitTime();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		/// <summary>
		/// Returns false with no status when the setup object is null; otherwise reports success or
		/// the DLMS error message.
		/// </summary>
		bool AdpMaxJoinWaitTime() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpMaxJoinWaitTime(this.dlmsOper) == true) {
				ShowAdpMaxJoinWaitTime();
				ShowStatusText(Const.S_Read + lb_AdpMaxJoinWaitTime.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Read + lb_AdpMaxJoinWaitTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void ShowAdpMaxJoinWaitTime() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return;
			
			tb_AdpMaxJoinWaitTime.Text =  this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpMaxJoinWaitTime.ToString();
		}
		/// <summary>
		/// Check, null test, Fill, then write; a parse exception in Fill leaves the device
		/// untouched.
		/// </summary>
		bool SetAdpMaxJoinWaitTime() {
			if (CheckAdpMaxJoinWaitTime() == false || this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			FillAdpMaxJoinWaitTime();
			if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpMaxJoinWaitTime(this.dlmsOper) == true) {
				ShowStatusText(Const.S_Set + lb_AdpMaxJoinWaitTime.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Set + lb_AdpMaxJoinWaitTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void FillAdpMaxJoinWaitTime() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return ;
			
			// Also parsed as UInt16, so the same 0 to 65535 range as the broadcast log TTL
			// applies.
			this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpMaxJoinWaitTime = Convert.ToUInt16(tb_AdpMaxJoinWaitTime.Text.Trim());
		}
		/// <summary>
		/// Rejects empty or whitespace text only, naming the setting from its label in the prompt.
		/// </summary>
		bool CheckAdpMaxJoinWaitTime() {
			if (string.IsNullOrEmpty(tb_AdpMaxJoinWaitTime.Text.Trim())) {
				DialogForm.Msg("Please enter " + lb_AdpMaxJoinWaitTime.Text);
				tb_AdpMaxJoinWaitTime.Focus();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Reads the path discovery time through AdpPathDiscoveryTime under the same Start/End
		/// bracket.
		/// </summary>
		void btn_ReadAdpPathDiscoveryTime_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		AdpPathDiscoveryTime();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		void btn_SetAdpPathDiscoveryTime_Click(object sender, EventArgs e)
		{
        	Global.Start((Button)sender, this);
        	
        	try {
        		SetAdpPathDiscoveryTime();
        	}catch(Exception ex){
        		ShowStatusText(ex.Message, en_state.en_error);
        	}finally {
        		Global.End((Button)sender, this);
        	}
		}
		
		/// <summary>
		/// Null setup object gives false silently; a failed device read leaves the box unchanged
		/// and shows the DLMS error.
		/// </summary>
		bool AdpPathDiscoveryTime() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpPathDiscoveryTime(this.dlmsOper) == true) {
				ShowAdpPathDiscoveryTime();
				ShowStatusText(Const.S_Read + lb_AdpPathDiscoveryTime.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Read + lb_AdpPathDiscoveryTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void ShowAdpPathDiscoveryTime() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return;
			
			tb_AdpPathDiscoveryTime.Text =  this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpPathDiscoveryTime.ToString();
		}
		/// <summary>
		/// Same validate, fill and write order; a false from the check or a null setup object stops
		/// before anything is sent.
		/// </summary>
		bool SetAdpPathDiscoveryTime() {
			if (CheckAdpPathDiscoveryTime() == false || this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return false;
			
			FillAdpPathDiscoveryTime();
			if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpPathDiscoveryTime(this.dlmsOper) == true) {
				ShowStatusText(Const.S_Set + lb_AdpPathDiscoveryTime.Text + " " + Const.S_Succ);
				return true;
			} else {
				ShowStatusText(Const.S_Set + lb_AdpPathDiscoveryTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
		}
		void FillAdpPathDiscoveryTime() {
			if (this.g3Plc6LoWPANAdaptationLayerSetupClass == null)
				return ;
			
			// Parsed as a byte, so only 0 to 255, narrower than the UInt16 join wait time and
			// broadcast log TTL; for example "300" throws OverflowException, which the click
			// handler turns into an error status.
			this.g3Plc6LoWPANAdaptationLayerSetupClass.AdpPathDiscoveryTime = Convert.ToByte(tb_AdpPathDiscoveryTime.Text.Trim());
		}
    }
}
