/*
 * Reads one PAN connection status record from a meter through a DLMS operator and shows it in two
 * groups, a routing table entry and a neighbour table entry. Pressing Read blanks every field,
 * then calls myClass.Read with dlmsOper. When that returns true, each value's ToString is copied
 * into its text box, and the payload modulation flag goes into a check box. The result is reported
 * through ShowStatusText. Exit only raises the base form's close delegate. Read works only on a
 * form built with the two-argument constructor, which supplies both the operator and the status
 * object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02PANConnectionStatusForm : BasicForm
    {
        /// <summary>
        /// Only handed to myClass.Read; the form never uses the connection directly.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the status read from the meter in PAN_connection_status, whose fields are copied
        /// to the screen only after Read returns true.
        /// </summary>
        Cetus02PANConnectionStatusClass myClass;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.GroupBox gbrouting_table_entry;
        private System.Windows.Forms.TextBox txtroute_cost;
        private System.Windows.Forms.Label labroute_cost;
        private System.Windows.Forms.TextBox txtdestination_address;
        private System.Windows.Forms.Label labdestination_address;
        private System.Windows.Forms.TextBox txtvalid_time;
        private System.Windows.Forms.Label labvalid_time;
        private System.Windows.Forms.TextBox txthop_count;
        private System.Windows.Forms.Label labhop_count;
        private System.Windows.Forms.TextBox txtnext_hop_address;
        private System.Windows.Forms.Label labnext_hop_address;
        private System.Windows.Forms.TextBox txtweak_link_count;
        private System.Windows.Forms.Label labweak_link_count;
        private System.Windows.Forms.GroupBox gbneighbour_table_entry;
        private System.Windows.Forms.TextBox txttx_gain;
        private System.Windows.Forms.Label labtx_gain;
        private System.Windows.Forms.TextBox txtmodulation;
        private System.Windows.Forms.Label labmodulation;
        private System.Windows.Forms.TextBox txttone_map;
        private System.Windows.Forms.Label labtone_map;
        private System.Windows.Forms.TextBox txtshort_address;
        private System.Windows.Forms.Label labshort_address;
        private System.Windows.Forms.TextBox txtneighbour_valid_time;
        private System.Windows.Forms.Label labneighbour_valid_time;
        private System.Windows.Forms.TextBox txtTMR_valid_time;
        private System.Windows.Forms.Label labTMR_valid_time;
        private System.Windows.Forms.TextBox txtphase_differential;
        private System.Windows.Forms.Label labphase_differential;
        private System.Windows.Forms.TextBox txtreverse_lqi;
        private System.Windows.Forms.Label labreverse_lqi;
        private System.Windows.Forms.TextBox txttx_coeff;
        private System.Windows.Forms.Label labtx_coeff;
        private System.Windows.Forms.TextBox txttx_res;
        private System.Windows.Forms.Label labtx_res;
        private System.Windows.Forms.CheckBox ckpayload_modulation_scheme;

        /// <summary>
        /// Leaves dlmsOper and myClass null.
        /// </summary>
        public Cetus02PANConnectionStatusForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps both references as given; the form neither creates nor disposes them.
        /// </summary>
        public Cetus02PANConnectionStatusForm(BLL.DLMSOperator DlmsOper, Cetus02PANConnectionStatusClass _class)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            myClass = _class;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End in the finally runs on every path, so each Start is matched by an End
            // even when Read throws.
            Global.Start(sender as Button, this);
            try
            {
                // Blanking first means a failed or throwing read leaves empty boxes rather than
                // values from an earlier read.
                txtdestination_address.Clear();
                txtnext_hop_address.Clear();
                txtroute_cost.Clear();
                txthop_count.Clear();
                txtweak_link_count.Clear();
                txtvalid_time.Clear();
                txtshort_address.Clear();
                ckpayload_modulation_scheme.Checked = false;
                txttone_map.Clear();
                txtmodulation.Clear();
                txttx_gain.Clear();
                txttx_res.Clear();
                txttx_coeff.Clear();
                txtreverse_lqi.Clear();
                txtphase_differential.Clear();
                txtTMR_valid_time.Clear();
                txtneighbour_valid_time.Clear();

                // A false result gives an error status and leaves the fields blank; an exception
                // skips to the catch instead.
                if (myClass.Read(dlmsOper))
                {
                    // Each box shows the value's ToString, so its format follows the field's type;
                    // tone_map and tx_coeff get the wider 417-pixel boxes.
                    txtdestination_address.Text = myClass.PAN_connection_status.routing_table_entry.destination_address.ToString();
                    txtnext_hop_address.Text = myClass.PAN_connection_status.routing_table_entry.next_hop_address.ToString();
                    txtroute_cost.Text = myClass.PAN_connection_status.routing_table_entry.route_cost.ToString();
                    txthop_count.Text = myClass.PAN_connection_status.routing_table_entry.hop_count.ToString();
                    txtweak_link_count.Text = myClass.PAN_connection_status.routing_table_entry.weak_link_count.ToString();
                    txtvalid_time.Text = myClass.PAN_connection_status.routing_table_entry.valid_time.ToString();

                    txtshort_address.Text = myClass.PAN_connection_status.neighbour_table_entry.short_address.ToString();
                    // The only boolean in the record, so it is shown as a check state rather than
                    // text.
                    ckpayload_modulation_scheme.Checked = myClass.PAN_connection_status.neighbour_table_entry.payload_modulation_scheme;
                    txttone_map.Text = myClass.PAN_connection_status.neighbour_table_entry.tone_map.ToString();
                    txtmodulation.Text = myClass.PAN_connection_status.neighbour_table_entry.modulation.ToString();
                    txttx_gain.Text = myClass.PAN_connection_status.neighbour_table_entry.tx_gain.ToString();
                    txttx_res.Text = myClass.PAN_connection_status.neighbour_table_entry.tx_res.ToString();
                    txttx_coeff.Text = myClass.PAN_connection_status.neighbour_table_entry.tx_coeff.ToString();
                    txtreverse_lqi.Text = myClass.PAN_connection_status.neighbour_table_entry.reverse_lqi.ToString();
                    txtphase_differential.Text = myClass.PAN_connection_status.neighbour_table_entry.phase_differential.ToString();
                    txtTMR_valid_time.Text = myClass.PAN_connection_status.neighbour_table_entry.TMR_valid_time.ToString();
                    txtneighbour_valid_time.Text = myClass.PAN_connection_status.neighbour_table_entry.neighbour_valid_time.ToString();

                    // The success message takes its name from the routing group's caption,
                    // "routing_table_entry", while the failure messages use the fixed text "PAN
                    // connection status".
                    ShowStatusText(Const.S_Read + gbrouting_table_entry.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "PAN connection status " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception exp)
            {
                // Appends the exception message after a colon, so the status bar shows why the
                // read stopped.
                ShowStatusText(Const.S_Read + "PAN connection status " + Const.S_Fail + ":" + exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // With no handler attached, Exit does nothing.
            if (onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the button panel to the bottom, gives the routing group 146 pixels at the top, and
        /// lets the neighbour group fill the rest. The controls are added fill first, then top,
        /// then bottom. WinForms docks the last-added control first, so the bottom panel and the
        /// top group claim their space before the fill group takes what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.gbrouting_table_entry = new System.Windows.Forms.GroupBox();
            this.txtroute_cost = new System.Windows.Forms.TextBox();
            this.labroute_cost = new System.Windows.Forms.Label();
            this.txtdestination_address = new System.Windows.Forms.TextBox();
            this.labdestination_address = new System.Windows.Forms.Label();
            this.txtweak_link_count = new System.Windows.Forms.TextBox();
            this.labweak_link_count = new System.Windows.Forms.Label();
            this.txtvalid_time = new System.Windows.Forms.TextBox();
            this.labvalid_time = new System.Windows.Forms.Label();
            this.txthop_count = new System.Windows.Forms.TextBox();
            this.labhop_count = new System.Windows.Forms.Label();
            this.txtnext_hop_address = new System.Windows.Forms.TextBox();
            this.labnext_hop_address = new System.Windows.Forms.Label();
            this.gbneighbour_table_entry = new System.Windows.Forms.GroupBox();
            this.txttx_gain = new System.Windows.Forms.TextBox();
            this.labtx_gain = new System.Windows.Forms.Label();
            this.txtmodulation = new System.Windows.Forms.TextBox();
            this.labmodulation = new System.Windows.Forms.Label();
            this.txttone_map = new System.Windows.Forms.TextBox();
            this.labtone_map = new System.Windows.Forms.Label();
            this.txtshort_address = new System.Windows.Forms.TextBox();
            this.labshort_address = new System.Windows.Forms.Label();
            this.txtphase_differential = new System.Windows.Forms.TextBox();
            this.labphase_differential = new System.Windows.Forms.Label();
            this.txtreverse_lqi = new System.Windows.Forms.TextBox();
            this.labreverse_lqi = new System.Windows.Forms.Label();
            this.txttx_coeff = new System.Windows.Forms.TextBox();
            this.labtx_coeff = new System.Windows.Forms.Label();
            this.txttx_res = new System.Windows.Forms.TextBox();
            this.labtx_res = new System.Windows.Forms.Label();
            this.txtneighbour_valid_time = new System.Windows.Forms.TextBox();
            this.labneighbour_valid_time = new System.Windows.Forms.Label();
            this.txtTMR_valid_time = new System.Windows.Forms.TextBox();
            this.labTMR_valid_time = new System.Windows.Forms.Label();
            this.ckpayload_modulation_scheme = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.gbrouting_table_entry.SuspendLayout();
            this.gbneighbour_table_entry.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(396, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // gbrouting_table_entry
            // 
            this.gbrouting_table_entry.Controls.Add(this.txtvalid_time);
            this.gbrouting_table_entry.Controls.Add(this.labvalid_time);
            this.gbrouting_table_entry.Controls.Add(this.txthop_count);
            this.gbrouting_table_entry.Controls.Add(this.labhop_count);
            this.gbrouting_table_entry.Controls.Add(this.txtnext_hop_address);
            this.gbrouting_table_entry.Controls.Add(this.labnext_hop_address);
            this.gbrouting_table_entry.Controls.Add(this.txtweak_link_count);
            this.gbrouting_table_entry.Controls.Add(this.labweak_link_count);
            this.gbrouting_table_entry.Controls.Add(this.txtroute_cost);
            this.gbrouting_table_entry.Controls.Add(this.labroute_cost);
            this.gbrouting_table_entry.Controls.Add(this.txtdestination_address);
            this.gbrouting_table_entry.Controls.Add(this.labdestination_address);
            this.gbrouting_table_entry.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbrouting_table_entry.Location = new System.Drawing.Point(0, 0);
            this.gbrouting_table_entry.Name = "gbrouting_table_entry";
            this.gbrouting_table_entry.Size = new System.Drawing.Size(642, 146);
            this.gbrouting_table_entry.TabIndex = 6;
            this.gbrouting_table_entry.TabStop = false;
            this.gbrouting_table_entry.Text = "routing_table_entry";
            // 
            // txtroute_cost
            // 
            this.txtroute_cost.Location = new System.Drawing.Point(180, 64);
            this.txtroute_cost.Name = "txtroute_cost";
            this.txtroute_cost.Size = new System.Drawing.Size(124, 22);
            this.txtroute_cost.TabIndex = 19;
            // 
            // labroute_cost
            // 
            this.labroute_cost.AutoSize = true;
            this.labroute_cost.Location = new System.Drawing.Point(41, 67);
            this.labroute_cost.Name = "labroute_cost";
            this.labroute_cost.Size = new System.Drawing.Size(73, 16);
            this.labroute_cost.TabIndex = 18;
            this.labroute_cost.Text = "route_cost:";
            // 
            // txtdestination_address
            // 
            this.txtdestination_address.Location = new System.Drawing.Point(180, 29);
            this.txtdestination_address.Name = "txtdestination_address";
            this.txtdestination_address.Size = new System.Drawing.Size(124, 22);
            this.txtdestination_address.TabIndex = 17;
            // 
            // labdestination_address
            // 
            this.labdestination_address.AutoSize = true;
            this.labdestination_address.Location = new System.Drawing.Point(41, 32);
            this.labdestination_address.Name = "labdestination_address";
            this.labdestination_address.Size = new System.Drawing.Size(128, 16);
            this.labdestination_address.TabIndex = 16;
            this.labdestination_address.Text = "destination_address:";
            // 
            // txtweak_link_count
            // 
            this.txtweak_link_count.Location = new System.Drawing.Point(180, 99);
            this.txtweak_link_count.Name = "txtweak_link_count";
            this.txtweak_link_count.Size = new System.Drawing.Size(124, 22);
            this.txtweak_link_count.TabIndex = 21;
            // 
            // labweak_link_count
            // 
            this.labweak_link_count.AutoSize = true;
            this.labweak_link_count.Location = new System.Drawing.Point(41, 102);
            this.labweak_link_count.Name = "labweak_link_count";
            this.labweak_link_count.Size = new System.Drawing.Size(108, 16);
            this.labweak_link_count.TabIndex = 20;
            this.labweak_link_count.Text = "weak_link_count:";
            // 
            // txtvalid_time
            // 
            this.txtvalid_time.Location = new System.Drawing.Point(473, 99);
            this.txtvalid_time.Name = "txtvalid_time";
            this.txtvalid_time.Size = new System.Drawing.Size(124, 22);
            this.txtvalid_time.TabIndex = 33;
            // 
            // labvalid_time
            // 
            this.labvalid_time.AutoSize = true;
            this.labvalid_time.Location = new System.Drawing.Point(334, 102);
            this.labvalid_time.Name = "labvalid_time";
            this.labvalid_time.Size = new System.Drawing.Size(69, 16);
            this.labvalid_time.TabIndex = 32;
            this.labvalid_time.Text = "valid_time:";
            // 
            // txthop_count
            // 
            this.txthop_count.Location = new System.Drawing.Point(473, 64);
            this.txthop_count.Name = "txthop_count";
            this.txthop_count.Size = new System.Drawing.Size(124, 22);
            this.txthop_count.TabIndex = 31;
            // 
            // labhop_count
            // 
            this.labhop_count.AutoSize = true;
            this.labhop_count.Location = new System.Drawing.Point(334, 67);
            this.labhop_count.Name = "labhop_count";
            this.labhop_count.Size = new System.Drawing.Size(72, 16);
            this.labhop_count.TabIndex = 30;
            this.labhop_count.Text = "hop_count:";
            // 
            // txtnext_hop_address
            // 
            this.txtnext_hop_address.Location = new System.Drawing.Point(473, 29);
            this.txtnext_hop_address.Name = "txtnext_hop_address";
            this.txtnext_hop_address.Size = new System.Drawing.Size(124, 22);
            this.txtnext_hop_address.TabIndex = 29;
            // 
            // labnext_hop_address
            // 
            this.labnext_hop_address.AutoSize = true;
            this.labnext_hop_address.Location = new System.Drawing.Point(334, 32);
            this.labnext_hop_address.Name = "labnext_hop_address";
            this.labnext_hop_address.Size = new System.Drawing.Size(118, 16);
            this.labnext_hop_address.TabIndex = 28;
            this.labnext_hop_address.Text = "next_hop_address:";
            // 
            // gbneighbour_table_entry
            // 
            this.gbneighbour_table_entry.Controls.Add(this.ckpayload_modulation_scheme);
            this.gbneighbour_table_entry.Controls.Add(this.txtneighbour_valid_time);
            this.gbneighbour_table_entry.Controls.Add(this.labneighbour_valid_time);
            this.gbneighbour_table_entry.Controls.Add(this.txtTMR_valid_time);
            this.gbneighbour_table_entry.Controls.Add(this.labTMR_valid_time);
            this.gbneighbour_table_entry.Controls.Add(this.txtphase_differential);
            this.gbneighbour_table_entry.Controls.Add(this.labphase_differential);
            this.gbneighbour_table_entry.Controls.Add(this.txtreverse_lqi);
            this.gbneighbour_table_entry.Controls.Add(this.labreverse_lqi);
            this.gbneighbour_table_entry.Controls.Add(this.txttx_coeff);
            this.gbneighbour_table_entry.Controls.Add(this.labtx_coeff);
            this.gbneighbour_table_entry.Controls.Add(this.txttx_res);
            this.gbneighbour_table_entry.Controls.Add(this.labtx_res);
            this.gbneighbour_table_entry.Controls.Add(this.txttx_gain);
            this.gbneighbour_table_entry.Controls.Add(this.labtx_gain);
            this.gbneighbour_table_entry.Controls.Add(this.txtmodulation);
            this.gbneighbour_table_entry.Controls.Add(this.labmodulation);
            this.gbneighbour_table_entry.Controls.Add(this.txttone_map);
            this.gbneighbour_table_entry.Controls.Add(this.labtone_map);
            this.gbneighbour_table_entry.Controls.Add(this.txtshort_address);
            this.gbneighbour_table_entry.Controls.Add(this.labshort_address);
            this.gbneighbour_table_entry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbneighbour_table_entry.Location = new System.Drawing.Point(0, 146);
            this.gbneighbour_table_entry.Name = "gbneighbour_table_entry";
            this.gbneighbour_table_entry.Size = new System.Drawing.Size(642, 339);
            this.gbneighbour_table_entry.TabIndex = 7;
            this.gbneighbour_table_entry.TabStop = false;
            this.gbneighbour_table_entry.Text = "neighbour_table_entry";
            // 
            // txttx_gain
            // 
            this.txttx_gain.Location = new System.Drawing.Point(473, 95);
            this.txttx_gain.Name = "txttx_gain";
            this.txttx_gain.Size = new System.Drawing.Size(124, 22);
            this.txttx_gain.TabIndex = 33;
            // 
            // labtx_gain
            // 
            this.labtx_gain.AutoSize = true;
            this.labtx_gain.Location = new System.Drawing.Point(334, 98);
            this.labtx_gain.Name = "labtx_gain";
            this.labtx_gain.Size = new System.Drawing.Size(54, 16);
            this.labtx_gain.TabIndex = 32;
            this.labtx_gain.Text = "tx_gain:";
            // 
            // txtmodulation
            // 
            this.txtmodulation.Location = new System.Drawing.Point(180, 95);
            this.txtmodulation.Name = "txtmodulation";
            this.txtmodulation.Size = new System.Drawing.Size(124, 22);
            this.txtmodulation.TabIndex = 21;
            // 
            // labmodulation
            // 
            this.labmodulation.AutoSize = true;
            this.labmodulation.Location = new System.Drawing.Point(41, 98);
            this.labmodulation.Name = "labmodulation";
            this.labmodulation.Size = new System.Drawing.Size(75, 16);
            this.labmodulation.TabIndex = 20;
            this.labmodulation.Text = "modulation:";
            // 
            // txttone_map
            // 
            this.txttone_map.Location = new System.Drawing.Point(180, 60);
            this.txttone_map.Name = "txttone_map";
            this.txttone_map.Size = new System.Drawing.Size(417, 22);
            this.txttone_map.TabIndex = 19;
            // 
            // labtone_map
            // 
            this.labtone_map.AutoSize = true;
            this.labtone_map.Location = new System.Drawing.Point(41, 63);
            this.labtone_map.Name = "labtone_map";
            this.labtone_map.Size = new System.Drawing.Size(69, 16);
            this.labtone_map.TabIndex = 18;
            this.labtone_map.Text = "tone_map:";
            // 
            // txtshort_address
            // 
            this.txtshort_address.Location = new System.Drawing.Point(180, 25);
            this.txtshort_address.Name = "txtshort_address";
            this.txtshort_address.Size = new System.Drawing.Size(124, 22);
            this.txtshort_address.TabIndex = 17;
            // 
            // labshort_address
            // 
            this.labshort_address.AutoSize = true;
            this.labshort_address.Location = new System.Drawing.Point(41, 28);
            this.labshort_address.Name = "labshort_address";
            this.labshort_address.Size = new System.Drawing.Size(94, 16);
            this.labshort_address.TabIndex = 16;
            this.labshort_address.Text = "short_address:";
            // 
            // txtphase_differential
            // 
            this.txtphase_differential.Location = new System.Drawing.Point(473, 201);
            this.txtphase_differential.Name = "txtphase_differential";
            this.txtphase_differential.Size = new System.Drawing.Size(124, 22);
            this.txtphase_differential.TabIndex = 45;
            // 
            // labphase_differential
            // 
            this.labphase_differential.AutoSize = true;
            this.labphase_differential.Location = new System.Drawing.Point(334, 204);
            this.labphase_differential.Name = "labphase_differential";
            this.labphase_differential.Size = new System.Drawing.Size(112, 16);
            this.labphase_differential.TabIndex = 44;
            this.labphase_differential.Text = "phase_differential:";
            // 
            // txtreverse_lqi
            // 
            this.txtreverse_lqi.Location = new System.Drawing.Point(180, 201);
            this.txtreverse_lqi.Name = "txtreverse_lqi";
            this.txtreverse_lqi.Size = new System.Drawing.Size(124, 22);
            this.txtreverse_lqi.TabIndex = 39;
            // 
            // labreverse_lqi
            // 
            this.labreverse_lqi.AutoSize = true;
            this.labreverse_lqi.Location = new System.Drawing.Point(41, 204);
            this.labreverse_lqi.Name = "labreverse_lqi";
            this.labreverse_lqi.Size = new System.Drawing.Size(73, 16);
            this.labreverse_lqi.TabIndex = 38;
            this.labreverse_lqi.Text = "reverse_lqi:";
            // 
            // txttx_coeff
            // 
            this.txttx_coeff.Location = new System.Drawing.Point(180, 166);
            this.txttx_coeff.Name = "txttx_coeff";
            this.txttx_coeff.Size = new System.Drawing.Size(417, 22);
            this.txttx_coeff.TabIndex = 37;
            // 
            // labtx_coeff
            // 
            this.labtx_coeff.AutoSize = true;
            this.labtx_coeff.Location = new System.Drawing.Point(41, 169);
            this.labtx_coeff.Name = "labtx_coeff";
            this.labtx_coeff.Size = new System.Drawing.Size(57, 16);
            this.labtx_coeff.TabIndex = 36;
            this.labtx_coeff.Text = "tx_coeff:";
            // 
            // txttx_res
            // 
            this.txttx_res.Location = new System.Drawing.Point(180, 131);
            this.txttx_res.Name = "txttx_res";
            this.txttx_res.Size = new System.Drawing.Size(124, 22);
            this.txttx_res.TabIndex = 35;
            // 
            // labtx_res
            // 
            this.labtx_res.AutoSize = true;
            this.labtx_res.Location = new System.Drawing.Point(41, 134);
            this.labtx_res.Name = "labtx_res";
            this.labtx_res.Size = new System.Drawing.Size(48, 16);
            this.labtx_res.TabIndex = 34;
            this.labtx_res.Text = "tx_res:";
            // 
            // txtneighbour_valid_time
            // 
            this.txtneighbour_valid_time.Location = new System.Drawing.Point(473, 235);
            this.txtneighbour_valid_time.Name = "txtneighbour_valid_time";
            this.txtneighbour_valid_time.Size = new System.Drawing.Size(124, 22);
            this.txtneighbour_valid_time.TabIndex = 53;
            // 
            // labneighbour_valid_time
            // 
            this.labneighbour_valid_time.AutoSize = true;
            this.labneighbour_valid_time.Location = new System.Drawing.Point(334, 238);
            this.labneighbour_valid_time.Name = "labneighbour_valid_time";
            this.labneighbour_valid_time.Size = new System.Drawing.Size(132, 16);
            this.labneighbour_valid_time.TabIndex = 52;
            this.labneighbour_valid_time.Text = "neighbour_valid_time:";
            // 
            // txtTMR_valid_time
            // 
            this.txtTMR_valid_time.Location = new System.Drawing.Point(180, 235);
            this.txtTMR_valid_time.Name = "txtTMR_valid_time";
            this.txtTMR_valid_time.Size = new System.Drawing.Size(124, 22);
            this.txtTMR_valid_time.TabIndex = 47;
            // 
            // labTMR_valid_time
            // 
            this.labTMR_valid_time.AutoSize = true;
            this.labTMR_valid_time.Location = new System.Drawing.Point(41, 238);
            this.labTMR_valid_time.Name = "labTMR_valid_time";
            this.labTMR_valid_time.Size = new System.Drawing.Size(103, 16);
            this.labTMR_valid_time.TabIndex = 46;
            this.labTMR_valid_time.Text = "TMR_valid_time:";
            // 
            // ckpayload_modulation_scheme
            // 
            this.ckpayload_modulation_scheme.AutoSize = true;
            this.ckpayload_modulation_scheme.Location = new System.Drawing.Point(337, 27);
            this.ckpayload_modulation_scheme.Name = "ckpayload_modulation_scheme";
            this.ckpayload_modulation_scheme.Size = new System.Drawing.Size(195, 20);
            this.ckpayload_modulation_scheme.TabIndex = 54;
            this.ckpayload_modulation_scheme.Text = "payload_modulation_scheme";
            this.ckpayload_modulation_scheme.UseVisualStyleBackColor = true;
            // 
            // Cetus02PANConnectionStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbneighbour_table_entry);
            this.Controls.Add(this.gbrouting_table_entry);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02PANConnectionStatusForm";
            this.Text = "PAN connection status File Name ";
            this.panel1.ResumeLayout(false);
            this.gbrouting_table_entry.ResumeLayout(false);
            this.gbrouting_table_entry.PerformLayout();
            this.gbneighbour_table_entry.ResumeLayout(false);
            this.gbneighbour_table_entry.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
