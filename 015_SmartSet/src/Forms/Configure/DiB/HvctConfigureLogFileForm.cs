/*
 * Edits a meter's log-file configuration, which is held as a string of two-digit hex bytes, and
 * adds two event fields to the inherited log-file form. ShowConfigLogFile splits
 * configLogFileClass.LogFile into fields, parses each field as hex and loads it into a
 * NumericUpDown. FillConfigLogFile walks the same controls in the same order to rebuild the string
 * and store it back. Both methods share one fixed 63-field layout: nine X bytes, two earthing
 * bytes, four two-byte voltage values, then event log numbers, with the two new ones at fields 55
 * and 56. InitializeComponent moves inherited controls and renumbers their labels to make room for
 * the new pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BLL;
using DAL;
using DateFormt;

namespace SmartSet.Forms.Configure.DiB
{
    /// <summary>
    /// The inherited controls used here (numX1–numX9, numEvent1–numEvent42, the voltage and
    /// earthing spinners, groupBox2, gb_LogFileConfig, toolTipEventLog and their labels) come from
    /// PPConfigureLogFileForm. This class adds only the two _Ins spinners and their two labels.
    /// </summary>
    public class HvctConfigureLogFileForm : PPConfigureLogFileForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Spinner labelled "38:" with the tooltip SWELL. It is read-only, with a range of 10 to 30
        /// and a default of 10, and maps to field 56 of the log-file string.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numEvent38_Ins;
        protected System.Windows.Forms.Label label12;
        /// <summary>
        /// Spinner labelled "37:" with the tooltip SAG. It has the same 10 to 30 range and default
        /// of 10, and maps to field 55, just after numEvent36.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numEvent37_Ins;
        protected System.Windows.Forms.Label label13;

        /// <summary>
        /// HvctConfigureLogFileForm类的构造函数
        /// </summary>
        public HvctConfigureLogFileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 这个类的构造函数，用于有LogFielConfig的仪表
        /// </summary>
        /// <param name="dlmsoper"></param>配置操作对象
        /// <param name="configlogfileclass"></param>包含仪表中的LogFile位串和读取后的LogFile位串的类
        public HvctConfigureLogFileForm(BLL.DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
            // By C# rules this body runs after the base constructor has finished with dlmsoper and
            // configlogfileclass, so the controls are laid out after that setup.
            InitializeComponent();
        }
        /// <summary>
        /// Does nothing if configLogFileClass or its LogFile is null. Otherwise LogFile is turned
        /// into a string, passed through Global.ReBackSeparatorValues and split on ';', and each
        /// field is read as hex. Nothing here catches errors: a non-hex field makes Convert.ToByte
        /// throw FormatException, and a value outside a control's Minimum or Maximum makes the
        /// Value setter throw ArgumentOutOfRangeException. For example, "05" in field 55 throws,
        /// because numEvent37_Ins has a minimum of 10.
        /// </summary>
        protected override void ShowConfigLogFile()
        {
            if ((null != configLogFileClass) && (null != configLogFileClass.LogFile))
            {
                string logfileS = Global.ReBackSeparatorValues(Convert.ToString(configLogFileClass.LogFile));
                string[] logfileSS = logfileS.Split(';');

                // Needs at least 63 fields (indices 0 to 62). With fewer fields no control is
                // touched and the previous values stay. Fields past index 62 are ignored.
                if (logfileSS.Length > 62)
                {
                    numX1.Value = Convert.ToByte(logfileSS[0], 16);
                    numX2.Value = Convert.ToByte(logfileSS[1], 16);
                    numX3.Value = Convert.ToByte(logfileSS[2], 16);
                    numX4.Value = Convert.ToByte(logfileSS[3], 16);
                    numX5.Value = Convert.ToByte(logfileSS[4], 16);
                    numX6.Value = Convert.ToByte(logfileSS[5], 16);
                    numX7.Value = Convert.ToByte(logfileSS[6], 16);
                    numX8.Value = Convert.ToByte(logfileSS[7], 16);
                    numX9.Value = Convert.ToByte(logfileSS[8], 16);
                    numEarthingUnbalancePercent.Value = Convert.ToByte(logfileSS[9], 16);
                    numEarthingStartCurrent.Value = Convert.ToByte(logfileSS[10], 16);
                    // Each two-byte value keeps its low byte in the lower index. For example,
                    // field 11 "84" and field 12 "03" give 3*256 + 0x84 = 768 + 132 = 900, which
                    // is the designer default for this spinner.
                    numUnderVThreshold.Value = Convert.ToByte(logfileSS[12], 16) * 256 + Convert.ToByte(logfileSS[11], 16); 
                    // Same low-byte-first pairing, here on fields 13 and 14. The largest possible
                    // result is 255*256 + 255 = 65535, which still fits the UInt16 conversion.
                    numUnderVHysteresis.Value = Convert.ToUInt16(Convert.ToUInt16(logfileSS[14], 16) * 256 + Convert.ToByte(logfileSS[13], 16));
                    numOverVThreshold.Value = Convert.ToByte(logfileSS[16], 16) * 256 + Convert.ToByte(logfileSS[15], 16);
                    numOverVHysteresis.Value = Convert.ToUInt16(Convert.ToByte(logfileSS[18], 16) * 256 + Convert.ToByte(logfileSS[17], 16));

                    // The event log numbers start at field 19, after the 11 single bytes and the 8
                    // bytes of the four voltage values (11 + 8 = 19).
                    numEvent1.Value = Convert.ToByte(logfileSS[19], 16);
                    numEvent2.Value = Convert.ToByte(logfileSS[20], 16);
                    numEvent3.Value = Convert.ToByte(logfileSS[21], 16);
                    numEvent4.Value = Convert.ToByte(logfileSS[22], 16);
                    numEvent5.Value = Convert.ToByte(logfileSS[23], 16);
                    numEvent6.Value = Convert.ToByte(logfileSS[24], 16);
                    numEvent7.Value = Convert.ToByte(logfileSS[25], 16);
                    numEvent8.Value = Convert.ToByte(logfileSS[26], 16);
                    numEvent9.Value = Convert.ToByte(logfileSS[27], 16);
                    numEvent10.Value = Convert.ToByte(logfileSS[28], 16);
                    numEvent11.Value = Convert.ToByte(logfileSS[29], 16);
                    numEvent12.Value = Convert.ToByte(logfileSS[30], 16);
                    numEvent13.Value = Convert.ToByte(logfileSS[31], 16);
                    numEvent14.Value = Convert.ToByte(logfileSS[32], 16);
                    numEvent15.Value = Convert.ToByte(logfileSS[33], 16);
                    numEvent16.Value = Convert.ToByte(logfileSS[34], 16);
                    numEvent17.Value = Convert.ToByte(logfileSS[35], 16);
                    numEvent18.Value = Convert.ToByte(logfileSS[36], 16);
                    numEvent19.Value = Convert.ToByte(logfileSS[37], 16);
                    numEvent20.Value = Convert.ToByte(logfileSS[38], 16);
                    numEvent21.Value = Convert.ToByte(logfileSS[39], 16);
                    numEvent22.Value = Convert.ToByte(logfileSS[40], 16);
                    numEvent23.Value = Convert.ToByte(logfileSS[41], 16);
                    numEvent24.Value = Convert.ToByte(logfileSS[42], 16);
                    numEvent25.Value = Convert.ToByte(logfileSS[43], 16);
                    numEvent26.Value = Convert.ToByte(logfileSS[44], 16);
                    numEvent27.Value = Convert.ToByte(logfileSS[45], 16);
                    numEvent28.Value = Convert.ToByte(logfileSS[46], 16);
                    numEvent29.Value = Convert.ToByte(logfileSS[47], 16);
                    numEvent30.Value = Convert.ToByte(logfileSS[48], 16);
                    numEvent31.Value = Convert.ToByte(logfileSS[49], 16);
                    numEvent32.Value = Convert.ToByte(logfileSS[50], 16);
                    numEvent33.Value = Convert.ToByte(logfileSS[51], 16);
                    numEvent34.Value = Convert.ToByte(logfileSS[52], 16);
                    numEvent35.Value = Convert.ToByte(logfileSS[53], 16);
                    numEvent36.Value = Convert.ToByte(logfileSS[54], 16);
                    // Fields 55 and 56 belong to the two spinners this class adds. Because of
                    // them, the inherited numEvent37 to numEvent42 are read from fields 57 to 62
                    // rather than 55 to 60.
                    numEvent37_Ins.Value = Convert.ToByte(logfileSS[55], 16);
                    numEvent38_Ins.Value = Convert.ToByte(logfileSS[56], 16);
                    numEvent37.Value = Convert.ToByte(logfileSS[57], 16);
                    numEvent38.Value = Convert.ToByte(logfileSS[58], 16);
                    numEvent39.Value = Convert.ToByte(logfileSS[59], 16);
                    numEvent40.Value = Convert.ToByte(logfileSS[60], 16);
                    numEvent41.Value = Convert.ToByte(logfileSS[61], 16);
                    numEvent42.Value = Convert.ToByte(logfileSS[62], 16);
                }
            }
        }

        /// <summary>
        /// Does nothing while configLogFileClass is null. Each single-byte control goes through
        /// Convert.ToByte, which throws OverflowException above 255, and is formatted as "X2", so
        /// 10 becomes "0A". Fields are appended without any separator. The append order must match
        /// the indices that ShowConfigLogFile reads, or values come back into the wrong controls on
        /// the next read.
        /// </summary>
        protected override void FillConfigLogFile()
        {
            if (configLogFileClass != null)
            {
                StringBuilder sbLogFile = new StringBuilder();
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX1.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX2.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX3.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX4.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX5.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX6.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX7.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX8.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numX9.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEarthingUnbalancePercent.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEarthingStartCurrent.Value)));
                // The four 16-bit values go through Global.LowPostionAtHeader in the same order in
                // which ShowConfigLogFile reads fields 11 to 18. Convert.ToUInt16 throws
                // OverflowException above 65535. The two threshold spinners are capped at 10000 by
                // the designer.
                sbLogFile.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numUnderVThreshold.Value))); ;
                sbLogFile.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numUnderVHysteresis.Value))); ;
                sbLogFile.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numOverVThreshold.Value))); ;
                sbLogFile.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numOverVHysteresis.Value))); ;

                // Event numbers 1 to 36 fill fields 19 to 54, matching the read side one for one.
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent1.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent2.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent3.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent4.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent5.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent6.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent7.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent8.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent9.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent10.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent11.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent12.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent13.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent14.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent15.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent16.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent17.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent18.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent19.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent20.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent21.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent22.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent23.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent24.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent25.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent26.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent27.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent28.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent29.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent30.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent31.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent32.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent33.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent34.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent35.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent36.Value)));
                // The two added spinners are written here, between numEvent36 and numEvent37,
                // which keeps them at fields 55 and 56 as ShowConfigLogFile expects.
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent37_Ins.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent38_Ins.Value)));

                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent37.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent38.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent39.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent40.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent41.Value)));
                sbLogFile.Append(String.Format("{0:X2}", Convert.ToByte(numEvent42.Value)));

                // Replaces the whole LogFile with the rebuilt string: 55 single bytes from the
                // spinners plus the four LowPostionAtHeader values. Any part of the previous
                // string is lost.
                configLogFileClass.LogFile = sbLogFile.ToString();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true. base.Dispose is
            // still called in both cases, so the inherited form runs its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numEvent38_Ins = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numEvent37_Ins = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent40)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).BeginInit();
            this.gb_LogFileConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38_Ins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37_Ins)).BeginInit();
            this.SuspendLayout();
            // 
            // numEvent39
            // 
            this.numEvent39.Location = new System.Drawing.Point(436, 179);
            this.toolTipEventLog.SetToolTip(this.numEvent39, "Log number for the event Date & Time changes");
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(409, 182);
            this.label2.Text = "41:";
            this.toolTipEventLog.SetToolTip(this.label2, "Log number for the event Date & Time changes");
            // 
            // numEvent38
            // 
            this.numEvent38.Location = new System.Drawing.Point(357, 179);
            this.toolTipEventLog.SetToolTip(this.numEvent38, "Log number for the event demand reset");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(330, 182);
            this.label3.Text = "40:";
            this.toolTipEventLog.SetToolTip(this.label3, "Log number for the event demand reset");
            // 
            // numEvent37
            // 
            this.numEvent37.Location = new System.Drawing.Point(278, 179);
            this.toolTipEventLog.SetToolTip(this.numEvent37, "Log number for the event meter reprogramming");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(251, 182);
            this.label4.Text = "39:";
            this.toolTipEventLog.SetToolTip(this.label4, "Log number for the event meter reprogramming");
            // 
            // numEvent36
            // 
            this.numEvent36.Location = new System.Drawing.Point(41, 179);
            this.toolTipEventLog.SetToolTip(this.numEvent36, "Log number for the event demand deviations end");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 182);
            this.toolTipEventLog.SetToolTip(this.label5, "Log number for the event demand deviations end");
            // 
            // numEvent35
            // 
            this.numEvent35.Location = new System.Drawing.Point(515, 148);
            this.toolTipEventLog.SetToolTip(this.numEvent35, "Log number for the event demand deviations start");
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(488, 151);
            this.toolTipEventLog.SetToolTip(this.label6, "Log number for the event demand deviations start");
            // 
            // numEvent34
            // 
            this.numEvent34.Location = new System.Drawing.Point(436, 148);
            this.toolTipEventLog.SetToolTip(this.numEvent34, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "end");
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(409, 151);
            this.toolTipEventLog.SetToolTip(this.label7, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "end");
            // 
            // numEvent33
            // 
            this.numEvent33.Location = new System.Drawing.Point(357, 148);
            this.toolTipEventLog.SetToolTip(this.numEvent33, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "start");
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(330, 151);
            this.toolTipEventLog.SetToolTip(this.label8, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "start");
            // 
            // numEvent42
            // 
            this.numEvent42.Location = new System.Drawing.Point(120, 210);
            this.toolTipEventLog.SetToolTip(this.numEvent42, "Log number for the event access meter with wrong password");
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(93, 213);
            this.label9.Text = "44:";
            this.toolTipEventLog.SetToolTip(this.label9, "Log number for the event access meter with wrong password");
            // 
            // numEvent41
            // 
            this.numEvent41.Location = new System.Drawing.Point(41, 210);
            this.toolTipEventLog.SetToolTip(this.numEvent41, "Log number for the event access meter with right password");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(14, 213);
            this.label10.Text = "43:";
            this.toolTipEventLog.SetToolTip(this.label10, "Log number for the event access meter with right password");
            // 
            // numEvent40
            // 
            this.numEvent40.Location = new System.Drawing.Point(515, 179);
            this.toolTipEventLog.SetToolTip(this.numEvent40, "Log number for the event tariff change, tariff rate changes");
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(488, 182);
            this.label11.Text = "42:";
            this.toolTipEventLog.SetToolTip(this.label11, "Log number for the event tariff change, tariff rate changes");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numEvent38_Ins);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.numEvent37_Ins);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(21, 182);
            this.groupBox2.Size = new System.Drawing.Size(570, 256);
            this.groupBox2.Controls.SetChildIndex(this.numEvent40, 0);
            this.groupBox2.Controls.SetChildIndex(this.label11, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent39, 0);
            this.groupBox2.Controls.SetChildIndex(this.label2, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent38, 0);
            this.groupBox2.Controls.SetChildIndex(this.label3, 0);
            this.groupBox2.Controls.SetChildIndex(this.label4, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent37, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent42, 0);
            this.groupBox2.Controls.SetChildIndex(this.label9, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent41, 0);
            this.groupBox2.Controls.SetChildIndex(this.label10, 0);
            this.groupBox2.Controls.SetChildIndex(this.label101, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent1, 0);
            this.groupBox2.Controls.SetChildIndex(this.label102, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent2, 0);
            this.groupBox2.Controls.SetChildIndex(this.label103, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent3, 0);
            this.groupBox2.Controls.SetChildIndex(this.label104, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent4, 0);
            this.groupBox2.Controls.SetChildIndex(this.label105, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent5, 0);
            this.groupBox2.Controls.SetChildIndex(this.label106, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent6, 0);
            this.groupBox2.Controls.SetChildIndex(this.label107, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent7, 0);
            this.groupBox2.Controls.SetChildIndex(this.label108, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent8, 0);
            this.groupBox2.Controls.SetChildIndex(this.label109, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent9, 0);
            this.groupBox2.Controls.SetChildIndex(this.label110, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent10, 0);
            this.groupBox2.Controls.SetChildIndex(this.label111, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent11, 0);
            this.groupBox2.Controls.SetChildIndex(this.label112, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent12, 0);
            this.groupBox2.Controls.SetChildIndex(this.label129, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent17, 0);
            this.groupBox2.Controls.SetChildIndex(this.label128, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent18, 0);
            this.groupBox2.Controls.SetChildIndex(this.label113, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent13, 0);
            this.groupBox2.Controls.SetChildIndex(this.label114, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent14, 0);
            this.groupBox2.Controls.SetChildIndex(this.label115, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent15, 0);
            this.groupBox2.Controls.SetChildIndex(this.label130, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent16, 0);
            this.groupBox2.Controls.SetChildIndex(this.label127, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent19, 0);
            this.groupBox2.Controls.SetChildIndex(this.label126, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent20, 0);
            this.groupBox2.Controls.SetChildIndex(this.label125, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent21, 0);
            this.groupBox2.Controls.SetChildIndex(this.label124, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent22, 0);
            this.groupBox2.Controls.SetChildIndex(this.label123, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent23, 0);
            this.groupBox2.Controls.SetChildIndex(this.label122, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent24, 0);
            this.groupBox2.Controls.SetChildIndex(this.label121, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent25, 0);
            this.groupBox2.Controls.SetChildIndex(this.label120, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent26, 0);
            this.groupBox2.Controls.SetChildIndex(this.label119, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent27, 0);
            this.groupBox2.Controls.SetChildIndex(this.label118, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent28, 0);
            this.groupBox2.Controls.SetChildIndex(this.label117, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent29, 0);
            this.groupBox2.Controls.SetChildIndex(this.label116, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent30, 0);
            this.groupBox2.Controls.SetChildIndex(this.label131, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent31, 0);
            this.groupBox2.Controls.SetChildIndex(this.label140, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent32, 0);
            this.groupBox2.Controls.SetChildIndex(this.label1, 0);
            this.groupBox2.Controls.SetChildIndex(this.label8, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent33, 0);
            this.groupBox2.Controls.SetChildIndex(this.label7, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent34, 0);
            this.groupBox2.Controls.SetChildIndex(this.label6, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent35, 0);
            this.groupBox2.Controls.SetChildIndex(this.label5, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent36, 0);
            this.groupBox2.Controls.SetChildIndex(this.label13, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent37_Ins, 0);
            this.groupBox2.Controls.SetChildIndex(this.label12, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent38_Ins, 0);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 235);
            // 
            // numOverVHysteresis
            // 
            this.numOverVHysteresis.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numOverVThreshold
            // 
            this.numOverVThreshold.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numOverVThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOverVThreshold.Value = new decimal(new int[] {
            1100,
            0,
            0,
            0});
            // 
            // numUnderVThreshold
            // 
            this.numUnderVThreshold.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUnderVThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUnderVThreshold.Value = new decimal(new int[] {
            900,
            0,
            0,
            0});
            // 
            // numUnderVHysteresis
            // 
            this.numUnderVHysteresis.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(14, 126);
            // 
            // numX1
            // 
            this.numX1.Location = new System.Drawing.Point(70, 123);
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(131, 126);
            // 
            // numX2
            // 
            this.numX2.Location = new System.Drawing.Point(187, 123);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(248, 126);
            // 
            // numX3
            // 
            this.numX3.Location = new System.Drawing.Point(304, 123);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(365, 126);
            // 
            // numX4
            // 
            this.numX4.Location = new System.Drawing.Point(421, 123);
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(482, 126);
            // 
            // numX5
            // 
            this.numX5.Location = new System.Drawing.Point(538, 123);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(14, 157);
            // 
            // numX6
            // 
            this.numX6.Location = new System.Drawing.Point(70, 154);
            // 
            // numX9
            // 
            this.numX9.Location = new System.Drawing.Point(421, 154);
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(365, 157);
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(131, 157);
            // 
            // numX7
            // 
            this.numX7.Location = new System.Drawing.Point(187, 154);
            // 
            // numX8
            // 
            this.numX8.Location = new System.Drawing.Point(304, 154);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(248, 157);
            // 
            // numEvent4
            // 
            this.numEvent4.Location = new System.Drawing.Point(278, 20);
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(251, 23);
            // 
            // numEvent3
            // 
            this.numEvent3.Location = new System.Drawing.Point(199, 20);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(172, 23);
            // 
            // numEvent2
            // 
            this.numEvent2.Location = new System.Drawing.Point(120, 20);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(93, 23);
            // 
            // numEvent1
            // 
            this.numEvent1.Location = new System.Drawing.Point(41, 20);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(14, 23);
            // 
            // numEvent16
            // 
            this.numEvent16.Location = new System.Drawing.Point(120, 84);
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(93, 87);
            // 
            // numEvent15
            // 
            this.numEvent15.Location = new System.Drawing.Point(41, 84);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(14, 87);
            // 
            // numEvent14
            // 
            this.numEvent14.Location = new System.Drawing.Point(515, 52);
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(488, 55);
            // 
            // numEvent13
            // 
            this.numEvent13.Location = new System.Drawing.Point(436, 52);
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(409, 55);
            // 
            // numEvent18
            // 
            this.numEvent18.Location = new System.Drawing.Point(278, 84);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(251, 87);
            // 
            // numEvent17
            // 
            this.numEvent17.Location = new System.Drawing.Point(199, 84);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(172, 87);
            // 
            // numEvent12
            // 
            this.numEvent12.Location = new System.Drawing.Point(357, 52);
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(330, 55);
            // 
            // numEvent11
            // 
            this.numEvent11.Location = new System.Drawing.Point(278, 52);
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(251, 55);
            // 
            // numEvent10
            // 
            this.numEvent10.Location = new System.Drawing.Point(199, 52);
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(172, 55);
            // 
            // numEvent9
            // 
            this.numEvent9.Location = new System.Drawing.Point(120, 52);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(93, 55);
            // 
            // numEvent8
            // 
            this.numEvent8.Location = new System.Drawing.Point(41, 52);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(14, 55);
            // 
            // numEvent7
            // 
            this.numEvent7.Location = new System.Drawing.Point(515, 20);
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(488, 23);
            // 
            // numEvent6
            // 
            this.numEvent6.Location = new System.Drawing.Point(436, 20);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(409, 23);
            // 
            // numEvent5
            // 
            this.numEvent5.Location = new System.Drawing.Point(357, 20);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(330, 23);
            // 
            // numEvent24
            // 
            this.numEvent24.Location = new System.Drawing.Point(199, 116);
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(172, 119);
            // 
            // numEvent23
            // 
            this.numEvent23.Location = new System.Drawing.Point(120, 116);
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(93, 119);
            // 
            // numEvent22
            // 
            this.numEvent22.Location = new System.Drawing.Point(41, 116);
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(14, 119);
            // 
            // numEvent21
            // 
            this.numEvent21.Location = new System.Drawing.Point(515, 84);
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(488, 87);
            // 
            // numEvent20
            // 
            this.numEvent20.Location = new System.Drawing.Point(436, 84);
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(409, 87);
            // 
            // numEvent19
            // 
            this.numEvent19.Location = new System.Drawing.Point(357, 84);
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(330, 87);
            // 
            // numEvent30
            // 
            this.numEvent30.Location = new System.Drawing.Point(120, 148);
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(93, 151);
            // 
            // numEvent29
            // 
            this.numEvent29.Location = new System.Drawing.Point(41, 148);
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(14, 151);
            // 
            // numEvent28
            // 
            this.numEvent28.Location = new System.Drawing.Point(515, 116);
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(488, 119);
            // 
            // numEvent27
            // 
            this.numEvent27.Location = new System.Drawing.Point(436, 116);
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(409, 119);
            // 
            // numEvent26
            // 
            this.numEvent26.Location = new System.Drawing.Point(357, 116);
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(330, 119);
            // 
            // numEvent25
            // 
            this.numEvent25.Location = new System.Drawing.Point(278, 116);
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(251, 119);
            // 
            // numEvent32
            // 
            this.numEvent32.Location = new System.Drawing.Point(278, 148);
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(251, 151);
            // 
            // numEvent31
            // 
            this.numEvent31.Location = new System.Drawing.Point(199, 148);
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(172, 151);
            // 
            // numEvent38_Ins
            // 
            this.numEvent38_Ins.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent38_Ins.Location = new System.Drawing.Point(199, 179);
            this.numEvent38_Ins.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent38_Ins.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numEvent38_Ins.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent38_Ins.Name = "numEvent38_Ins";
            this.numEvent38_Ins.ReadOnly = true;
            this.numEvent38_Ins.Size = new System.Drawing.Size(36, 22);
            this.numEvent38_Ins.TabIndex = 101;
            this.toolTipEventLog.SetToolTip(this.numEvent38_Ins, "Log number for the event SWELL");
            this.numEvent38_Ins.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(172, 182);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 16);
            this.label12.TabIndex = 100;
            this.label12.Text = "38:";
            this.toolTipEventLog.SetToolTip(this.label12, "Log number for the event SWELL");
            // 
            // numEvent37_Ins
            // 
            this.numEvent37_Ins.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent37_Ins.Location = new System.Drawing.Point(120, 179);
            this.numEvent37_Ins.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent37_Ins.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numEvent37_Ins.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent37_Ins.Name = "numEvent37_Ins";
            this.numEvent37_Ins.ReadOnly = true;
            this.numEvent37_Ins.Size = new System.Drawing.Size(36, 22);
            this.numEvent37_Ins.TabIndex = 99;
            this.toolTipEventLog.SetToolTip(this.numEvent37_Ins, "Log number for the event SAG");
            this.numEvent37_Ins.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(93, 182);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 16);
            this.label13.TabIndex = 98;
            this.label13.Text = "37:";
            this.toolTipEventLog.SetToolTip(this.label13, "Log number for the event SAG");
            // 
            // HvctConfigureLogFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Name = "HvctConfigureLogFileForm";
            ((System.ComponentModel.ISupportInitialize)(this.numEvent39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent40)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).EndInit();
            this.gb_LogFileConfig.ResumeLayout(false);
            this.gb_LogFileConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38_Ins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37_Ins)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
