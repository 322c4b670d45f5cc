/*
 * Builds a settings tab page with three groups of check boxes: one for monthly data, one for daily
 * data and one for alarms, each group with its own "All" box. The form extends TabPageForm and
 * places everything inside that base class's panel1, tabControl1 and tabPage1. The code here only
 * sets layout and captions.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    public class FilterForm : TabPageForm
    {
        public FilterForm()
        {
            // Suspends and resumes the inherited panel1, tabControl1 and tabPage1, which works
            // because the base constructor runs first and creates them.
            InitializeComponent();
        }
        
            /// <summary>
            /// InitializeComponent never assigns this container, so it stays null and Dispose skips
            /// it.
            /// </summary>
            private IContainer components = null;

            /// <summary>
            /// 清理所有正在使用的资源。
            /// </summary>
            /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // The base call disposes the child controls that were added to the Controls
                // collections.
                base.Dispose(disposing);
            }

            #region 组件设计器生成的代码

            /// <summary>
            /// 设计器支持所需的方法 - 不要
            /// 使用代码编辑器修改此方法的内容。
            /// </summary>
            private void InitializeComponent()
            {
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.groupBox2 = new System.Windows.Forms.GroupBox();
                this.ck_MonthA = new System.Windows.Forms.CheckBox();
                this.ck_MonthPlusA = new System.Windows.Forms.CheckBox();
                this.ck_MonthMinusA = new System.Windows.Forms.CheckBox();
                this.ck_MonthR = new System.Windows.Forms.CheckBox();
                this.ck_MonthMinusR = new System.Windows.Forms.CheckBox();
                this.ck_MonthQ1 = new System.Windows.Forms.CheckBox();
                this.ck_MonthQ2 = new System.Windows.Forms.CheckBox();
                this.ck_MonthQ3 = new System.Windows.Forms.CheckBox();
                this.ck_MonthQ4 = new System.Windows.Forms.CheckBox();
                this.ck_MonthPlusS = new System.Windows.Forms.CheckBox();
                this.ck_MonthMinusS = new System.Windows.Forms.CheckBox();
                this.ck_MonthDevi = new System.Windows.Forms.CheckBox();
                this.ck_MonthMd1 = new System.Windows.Forms.CheckBox();
                this.ck_MonthMd2 = new System.Windows.Forms.CheckBox();
                this.ck_MonthAll = new System.Windows.Forms.CheckBox();
                this.groupBox3 = new System.Windows.Forms.GroupBox();
                this.ck_DayAll = new System.Windows.Forms.CheckBox();
                this.ck_DayMd2 = new System.Windows.Forms.CheckBox();
                this.ck_DayMd1 = new System.Windows.Forms.CheckBox();
                this.ck_DayDevi = new System.Windows.Forms.CheckBox();
                this.ck_DayMinusS = new System.Windows.Forms.CheckBox();
                this.ck_DayPlusS = new System.Windows.Forms.CheckBox();
                this.ck_DayQ4 = new System.Windows.Forms.CheckBox();
                this.ck_DayQ3 = new System.Windows.Forms.CheckBox();
                this.ck_DayQ2 = new System.Windows.Forms.CheckBox();
                this.ck_DayQ1 = new System.Windows.Forms.CheckBox();
                this.ck_DayMinusR = new System.Windows.Forms.CheckBox();
                this.ck_DayR = new System.Windows.Forms.CheckBox();
                this.ck_DayMinusA = new System.Windows.Forms.CheckBox();
                this.ck_DayPlusA = new System.Windows.Forms.CheckBox();
                this.ck_DayA = new System.Windows.Forms.CheckBox();
                this.groupBox4 = new System.Windows.Forms.GroupBox();
                this.ck_ClockInvalid = new System.Windows.Forms.CheckBox();
                this.ck_BatteryReplace = new System.Windows.Forms.CheckBox();
                this.ck_A2 = new System.Windows.Forms.CheckBox();
                this.ck_A3 = new System.Windows.Forms.CheckBox();
                this.ck_A4 = new System.Windows.Forms.CheckBox();
                this.ck_A5 = new System.Windows.Forms.CheckBox();
                this.ck_Reserved1 = new System.Windows.Forms.CheckBox();
                this.ck_Reserved2 = new System.Windows.Forms.CheckBox();
                this.ck_ProgramMemoryError = new System.Windows.Forms.CheckBox();
                this.ck_RAMError = new System.Windows.Forms.CheckBox();
                this.ck_NVMemoryError = new System.Windows.Forms.CheckBox();
                this.ck_MeasureSystemError = new System.Windows.Forms.CheckBox();
                this.ck_AlarmAll = new System.Windows.Forms.CheckBox();
                this.panel1.SuspendLayout();
                this.tabControl1.SuspendLayout();
                this.tabPage1.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.groupBox2.SuspendLayout();
                this.groupBox3.SuspendLayout();
                this.groupBox4.SuspendLayout();
                this.SuspendLayout();
                // 
                // tabPage1
                //
                this.tabPage1.Controls.Add(this.groupBox1);
                this.tabPage1.Text = "Filter";
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.groupBox4);
                this.groupBox1.Controls.Add(this.groupBox3);
                this.groupBox1.Controls.Add(this.groupBox2);
                this.groupBox1.Location = new System.Drawing.Point(6, 6);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(630, 478);
                this.groupBox1.TabIndex = 0;
                this.groupBox1.TabStop = false;
                // 
                // groupBox2
                // 
                this.groupBox2.Controls.Add(this.ck_MonthAll);
                this.groupBox2.Controls.Add(this.ck_MonthMd2);
                this.groupBox2.Controls.Add(this.ck_MonthMd1);
                this.groupBox2.Controls.Add(this.ck_MonthDevi);
                this.groupBox2.Controls.Add(this.ck_MonthMinusS);
                this.groupBox2.Controls.Add(this.ck_MonthPlusS);
                this.groupBox2.Controls.Add(this.ck_MonthQ4);
                this.groupBox2.Controls.Add(this.ck_MonthQ3);
                this.groupBox2.Controls.Add(this.ck_MonthQ2);
                this.groupBox2.Controls.Add(this.ck_MonthQ1);
                this.groupBox2.Controls.Add(this.ck_MonthMinusR);
                this.groupBox2.Controls.Add(this.ck_MonthR);
                this.groupBox2.Controls.Add(this.ck_MonthMinusA);
                this.groupBox2.Controls.Add(this.ck_MonthPlusA);
                this.groupBox2.Controls.Add(this.ck_MonthA);
                this.groupBox2.Location = new System.Drawing.Point(13, 21);
                this.groupBox2.Name = "groupBox2";
                this.groupBox2.Size = new System.Drawing.Size(604, 139);
                this.groupBox2.TabIndex = 0;
                this.groupBox2.TabStop = false;
                this.groupBox2.Text = "Monthly data filter";
                // 
                // ck_MonthA
                // 
                this.ck_MonthA.AutoSize = true;
                this.ck_MonthA.Location = new System.Drawing.Point(7, 22);
                this.ck_MonthA.Name = "ck_MonthA";
                this.ck_MonthA.Size = new System.Drawing.Size(115, 20);
                this.ck_MonthA.TabIndex = 0;
                this.ck_MonthA.Text = "Monthly A data";
                this.ck_MonthA.UseVisualStyleBackColor = true;
                // 
                // ck_MonthPlusA
                // 
                this.ck_MonthPlusA.AutoSize = true;
                this.ck_MonthPlusA.Location = new System.Drawing.Point(148, 22);
                this.ck_MonthPlusA.Name = "ck_MonthPlusA";
                this.ck_MonthPlusA.Size = new System.Drawing.Size(123, 20);
                this.ck_MonthPlusA.TabIndex = 1;
                this.ck_MonthPlusA.Text = "Monthly +A data";
                this.ck_MonthPlusA.UseVisualStyleBackColor = true;
                // 
                // ck_MonthMinusA
                // 
                this.ck_MonthMinusA.AutoSize = true;
                this.ck_MonthMinusA.Location = new System.Drawing.Point(299, 21);
                this.ck_MonthMinusA.Name = "ck_MonthMinusA";
                this.ck_MonthMinusA.Size = new System.Drawing.Size(119, 20);
                this.ck_MonthMinusA.TabIndex = 2;
                this.ck_MonthMinusA.Text = "Monthly -A data";
                this.ck_MonthMinusA.UseVisualStyleBackColor = true;
                // 
                // ck_MonthR
                // 
                this.ck_MonthR.AutoSize = true;
                this.ck_MonthR.Location = new System.Drawing.Point(442, 21);
                this.ck_MonthR.Name = "ck_MonthR";
                this.ck_MonthR.Size = new System.Drawing.Size(115, 20);
                this.ck_MonthR.TabIndex = 3;
                this.ck_MonthR.Text = "Monthly R data";
                this.ck_MonthR.UseVisualStyleBackColor = true;
                // 
                // ck_MonthMinusR
                // 
                this.ck_MonthMinusR.AutoSize = true;
                this.ck_MonthMinusR.Location = new System.Drawing.Point(7, 51);
                this.ck_MonthMinusR.Name = "ck_MonthMinusR";
                this.ck_MonthMinusR.Size = new System.Drawing.Size(119, 20);
                this.ck_MonthMinusR.TabIndex = 4;
                this.ck_MonthMinusR.Text = "Monthly -R data";
                this.ck_MonthMinusR.UseVisualStyleBackColor = true;
                // 
                // ck_MonthQ1
                // 
                this.ck_MonthQ1.AutoSize = true;
                this.ck_MonthQ1.Location = new System.Drawing.Point(148, 51);
                this.ck_MonthQ1.Name = "ck_MonthQ1";
                this.ck_MonthQ1.Size = new System.Drawing.Size(123, 20);
                this.ck_MonthQ1.TabIndex = 5;
                this.ck_MonthQ1.Text = "Monthly Q1 data";
                this.ck_MonthQ1.UseVisualStyleBackColor = true;
                // 
                // ck_MonthQ2
                // 
                this.ck_MonthQ2.AutoSize = true;
                this.ck_MonthQ2.Location = new System.Drawing.Point(299, 51);
                this.ck_MonthQ2.Name = "ck_MonthQ2";
                this.ck_MonthQ2.Size = new System.Drawing.Size(123, 20);
                this.ck_MonthQ2.TabIndex = 6;
                this.ck_MonthQ2.Text = "Monthly Q2 data";
                this.ck_MonthQ2.UseVisualStyleBackColor = true;
                // 
                // ck_MonthQ3
                // 
                this.ck_MonthQ3.AutoSize = true;
                this.ck_MonthQ3.Location = new System.Drawing.Point(442, 51);
                this.ck_MonthQ3.Name = "ck_MonthQ3";
                this.ck_MonthQ3.Size = new System.Drawing.Size(123, 20);
                this.ck_MonthQ3.TabIndex = 7;
                this.ck_MonthQ3.Text = "Monthly Q3 data";
                this.ck_MonthQ3.UseVisualStyleBackColor = true;
                // 
                // ck_MonthQ4
                // 
                this.ck_MonthQ4.AutoSize = true;
                this.ck_MonthQ4.Location = new System.Drawing.Point(7, 80);
                this.ck_MonthQ4.Name = "ck_MonthQ4";
                this.ck_MonthQ4.Size = new System.Drawing.Size(123, 20);
                this.ck_MonthQ4.TabIndex = 8;
                this.ck_MonthQ4.Text = "Monthly Q4 data";
                this.ck_MonthQ4.UseVisualStyleBackColor = true;
                // 
                // ck_MonthPlusS
                // 
                this.ck_MonthPlusS.AutoSize = true;
                this.ck_MonthPlusS.Location = new System.Drawing.Point(148, 80);
                this.ck_MonthPlusS.Name = "ck_MonthPlusS";
                this.ck_MonthPlusS.Size = new System.Drawing.Size(123, 20);
                this.ck_MonthPlusS.TabIndex = 9;
                this.ck_MonthPlusS.Text = "Monthly +S data";
                this.ck_MonthPlusS.UseVisualStyleBackColor = true;
                // 
                // ck_MonthMinusS
                // 
                this.ck_MonthMinusS.AutoSize = true;
                this.ck_MonthMinusS.Location = new System.Drawing.Point(299, 80);
                this.ck_MonthMinusS.Name = "ck_MonthMinusS";
                this.ck_MonthMinusS.Size = new System.Drawing.Size(119, 20);
                this.ck_MonthMinusS.TabIndex = 10;
                this.ck_MonthMinusS.Text = "Monthly -S data";
                this.ck_MonthMinusS.UseVisualStyleBackColor = true;
                // 
                // ck_MonthDevi
                // 
                this.ck_MonthDevi.AutoSize = true;
                this.ck_MonthDevi.Location = new System.Drawing.Point(442, 80);
                this.ck_MonthDevi.Name = "ck_MonthDevi";
                this.ck_MonthDevi.Size = new System.Drawing.Size(156, 20);
                this.ck_MonthDevi.TabIndex = 11;
                this.ck_MonthDevi.Text = "Monthly deviation data";
                this.ck_MonthDevi.UseVisualStyleBackColor = true;
                // 
                // ck_MonthMd1
                // 
                this.ck_MonthMd1.AutoSize = true;
                this.ck_MonthMd1.Location = new System.Drawing.Point(7, 109);
                this.ck_MonthMd1.Name = "ck_MonthMd1";
                this.ck_MonthMd1.Size = new System.Drawing.Size(133, 20);
                this.ck_MonthMd1.TabIndex = 12;
                this.ck_MonthMd1.Text = "Monthly MD1 data";
                this.ck_MonthMd1.UseVisualStyleBackColor = true;
                // 
                // ck_MonthMd2
                // 
                this.ck_MonthMd2.AutoSize = true;
                this.ck_MonthMd2.Location = new System.Drawing.Point(148, 109);
                this.ck_MonthMd2.Name = "ck_MonthMd2";
                this.ck_MonthMd2.Size = new System.Drawing.Size(133, 20);
                this.ck_MonthMd2.TabIndex = 13;
                this.ck_MonthMd2.Text = "Monthly MD2 data";
                this.ck_MonthMd2.UseVisualStyleBackColor = true;
                // 
                // ck_MonthAll
                // 
                this.ck_MonthAll.AutoSize = true;
                this.ck_MonthAll.Location = new System.Drawing.Point(299, 108);
                this.ck_MonthAll.Name = "ck_MonthAll";
                this.ck_MonthAll.Size = new System.Drawing.Size(42, 20);
                this.ck_MonthAll.TabIndex = 14;
                this.ck_MonthAll.Text = "All";
                this.ck_MonthAll.UseVisualStyleBackColor = true;
                // 
                // groupBox3
                // 
                this.groupBox3.Controls.Add(this.ck_DayAll);
                this.groupBox3.Controls.Add(this.ck_DayMd2);
                this.groupBox3.Controls.Add(this.ck_DayMd1);
                this.groupBox3.Controls.Add(this.ck_DayDevi);
                this.groupBox3.Controls.Add(this.ck_DayMinusS);
                this.groupBox3.Controls.Add(this.ck_DayPlusS);
                this.groupBox3.Controls.Add(this.ck_DayQ4);
                this.groupBox3.Controls.Add(this.ck_DayQ3);
                this.groupBox3.Controls.Add(this.ck_DayQ2);
                this.groupBox3.Controls.Add(this.ck_DayQ1);
                this.groupBox3.Controls.Add(this.ck_DayMinusR);
                this.groupBox3.Controls.Add(this.ck_DayR);
                this.groupBox3.Controls.Add(this.ck_DayMinusA);
                this.groupBox3.Controls.Add(this.ck_DayPlusA);
                this.groupBox3.Controls.Add(this.ck_DayA);
                this.groupBox3.Location = new System.Drawing.Point(13, 171);
                this.groupBox3.Name = "groupBox3";
                this.groupBox3.Size = new System.Drawing.Size(604, 139);
                this.groupBox3.TabIndex = 1;
                this.groupBox3.TabStop = false;
                this.groupBox3.Text = "Daily data filter";
                // 
                // ck_DayAll
                // 
                this.ck_DayAll.AutoSize = true;
                this.ck_DayAll.Location = new System.Drawing.Point(299, 108);
                this.ck_DayAll.Name = "ck_DayAll";
                this.ck_DayAll.Size = new System.Drawing.Size(42, 20);
                this.ck_DayAll.TabIndex = 14;
                this.ck_DayAll.Text = "All";
                this.ck_DayAll.UseVisualStyleBackColor = true;
                // 
                // ck_DayMd2
                // 
                this.ck_DayMd2.AutoSize = true;
                this.ck_DayMd2.Location = new System.Drawing.Point(148, 109);
                this.ck_DayMd2.Name = "ck_DayMd2";
                this.ck_DayMd2.Size = new System.Drawing.Size(116, 20);
                this.ck_DayMd2.TabIndex = 13;
                this.ck_DayMd2.Text = "Daily MD2 data";
                this.ck_DayMd2.UseVisualStyleBackColor = true;
                // 
                // ck_DayMd1
                // 
                this.ck_DayMd1.AutoSize = true;
                this.ck_DayMd1.Location = new System.Drawing.Point(7, 109);
                this.ck_DayMd1.Name = "ck_DayMd1";
                this.ck_DayMd1.Size = new System.Drawing.Size(116, 20);
                this.ck_DayMd1.TabIndex = 12;
                this.ck_DayMd1.Text = "Daily MD1 data";
                this.ck_DayMd1.UseVisualStyleBackColor = true;
                // 
                // ck_DayDevi
                // 
                this.ck_DayDevi.AutoSize = true;
                this.ck_DayDevi.Location = new System.Drawing.Point(442, 80);
                this.ck_DayDevi.Name = "ck_DayDevi";
                this.ck_DayDevi.Size = new System.Drawing.Size(139, 20);
                this.ck_DayDevi.TabIndex = 11;
                this.ck_DayDevi.Text = "Daily deviation data";
                this.ck_DayDevi.UseVisualStyleBackColor = true;
                // 
                // ck_DayMinusS
                // 
                this.ck_DayMinusS.AutoSize = true;
                this.ck_DayMinusS.Location = new System.Drawing.Point(299, 80);
                this.ck_DayMinusS.Name = "ck_DayMinusS";
                this.ck_DayMinusS.Size = new System.Drawing.Size(102, 20);
                this.ck_DayMinusS.TabIndex = 10;
                this.ck_DayMinusS.Text = "Daily -S data";
                this.ck_DayMinusS.UseVisualStyleBackColor = true;
                // 
                // ck_DayPlusS
                // 
                this.ck_DayPlusS.AutoSize = true;
                this.ck_DayPlusS.Location = new System.Drawing.Point(148, 80);
                this.ck_DayPlusS.Name = "ck_DayPlusS";
                this.ck_DayPlusS.Size = new System.Drawing.Size(106, 20);
                this.ck_DayPlusS.TabIndex = 9;
                this.ck_DayPlusS.Text = "Daily +S data";
                this.ck_DayPlusS.UseVisualStyleBackColor = true;
                // 
                // ck_DayQ4
                // 
                this.ck_DayQ4.AutoSize = true;
                this.ck_DayQ4.Location = new System.Drawing.Point(7, 80);
                this.ck_DayQ4.Name = "ck_DayQ4";
                this.ck_DayQ4.Size = new System.Drawing.Size(106, 20);
                this.ck_DayQ4.TabIndex = 8;
                this.ck_DayQ4.Text = "Daily Q4 data";
                this.ck_DayQ4.UseVisualStyleBackColor = true;
                // 
                // ck_DayQ3
                // 
                this.ck_DayQ3.AutoSize = true;
                this.ck_DayQ3.Location = new System.Drawing.Point(442, 51);
                this.ck_DayQ3.Name = "ck_DayQ3";
                this.ck_DayQ3.Size = new System.Drawing.Size(106, 20);
                this.ck_DayQ3.TabIndex = 7;
                this.ck_DayQ3.Text = "Daily Q3 data";
                this.ck_DayQ3.UseVisualStyleBackColor = true;
                // 
                // ck_DayQ2
                // 
                this.ck_DayQ2.AutoSize = true;
                this.ck_DayQ2.Location = new System.Drawing.Point(299, 51);
                this.ck_DayQ2.Name = "ck_DayQ2";
                this.ck_DayQ2.Size = new System.Drawing.Size(106, 20);
                this.ck_DayQ2.TabIndex = 6;
                this.ck_DayQ2.Text = "Daily Q2 data";
                this.ck_DayQ2.UseVisualStyleBackColor = true;
                // 
                // ck_DayQ1
                // 
                this.ck_DayQ1.AutoSize = true;
                this.ck_DayQ1.Location = new System.Drawing.Point(148, 51);
                this.ck_DayQ1.Name = "ck_DayQ1";
                this.ck_DayQ1.Size = new System.Drawing.Size(106, 20);
                this.ck_DayQ1.TabIndex = 5;
                this.ck_DayQ1.Text = "Daily Q1 data";
                this.ck_DayQ1.UseVisualStyleBackColor = true;
                // 
                // ck_DayMinusR
                // 
                this.ck_DayMinusR.AutoSize = true;
                this.ck_DayMinusR.Location = new System.Drawing.Point(7, 51);
                this.ck_DayMinusR.Name = "ck_DayMinusR";
                this.ck_DayMinusR.Size = new System.Drawing.Size(102, 20);
                this.ck_DayMinusR.TabIndex = 4;
                this.ck_DayMinusR.Text = "Daily -R data";
                this.ck_DayMinusR.UseVisualStyleBackColor = true;
                // 
                // ck_DayR
                // 
                this.ck_DayR.AutoSize = true;
                this.ck_DayR.Location = new System.Drawing.Point(442, 22);
                this.ck_DayR.Name = "ck_DayR";
                this.ck_DayR.Size = new System.Drawing.Size(98, 20);
                this.ck_DayR.TabIndex = 3;
                this.ck_DayR.Text = "Daily R data";
                this.ck_DayR.UseVisualStyleBackColor = true;
                // 
                // ck_DayMinusA
                // 
                this.ck_DayMinusA.AutoSize = true;
                this.ck_DayMinusA.Location = new System.Drawing.Point(299, 22);
                this.ck_DayMinusA.Name = "ck_DayMinusA";
                this.ck_DayMinusA.Size = new System.Drawing.Size(102, 20);
                this.ck_DayMinusA.TabIndex = 2;
                this.ck_DayMinusA.Text = "Daily -A data";
                this.ck_DayMinusA.UseVisualStyleBackColor = true;
                // 
                // ck_DayPlusA
                // 
                this.ck_DayPlusA.AutoSize = true;
                this.ck_DayPlusA.Location = new System.Drawing.Point(148, 22);
                this.ck_DayPlusA.Name = "ck_DayPlusA";
                this.ck_DayPlusA.Size = new System.Drawing.Size(106, 20);
                this.ck_DayPlusA.TabIndex = 1;
                this.ck_DayPlusA.Text = "Daily +A data";
                this.ck_DayPlusA.UseVisualStyleBackColor = true;
                // 
                // ck_DayA
                // 
                this.ck_DayA.AutoSize = true;
                this.ck_DayA.Location = new System.Drawing.Point(7, 22);
                this.ck_DayA.Name = "ck_DayA";
                this.ck_DayA.Size = new System.Drawing.Size(98, 20);
                this.ck_DayA.TabIndex = 0;
                this.ck_DayA.Text = "Daily A data";
                this.ck_DayA.UseVisualStyleBackColor = true;
                // 
                // groupBox4
                // 
                this.groupBox4.Controls.Add(this.ck_AlarmAll);
                this.groupBox4.Controls.Add(this.ck_MeasureSystemError);
                this.groupBox4.Controls.Add(this.ck_NVMemoryError);
                this.groupBox4.Controls.Add(this.ck_RAMError);
                this.groupBox4.Controls.Add(this.ck_ProgramMemoryError);
                this.groupBox4.Controls.Add(this.ck_Reserved2);
                this.groupBox4.Controls.Add(this.ck_Reserved1);
                this.groupBox4.Controls.Add(this.ck_A5);
                this.groupBox4.Controls.Add(this.ck_A4);
                this.groupBox4.Controls.Add(this.ck_A3);
                this.groupBox4.Controls.Add(this.ck_A2);
                this.groupBox4.Controls.Add(this.ck_BatteryReplace);
                this.groupBox4.Controls.Add(this.ck_ClockInvalid);
                this.groupBox4.Location = new System.Drawing.Point(15, 321);
                this.groupBox4.Name = "groupBox4";
                this.groupBox4.Size = new System.Drawing.Size(604, 140);
                this.groupBox4.TabIndex = 2;
                this.groupBox4.TabStop = false;
                this.groupBox4.Text = "Alarm data filter";
                // 
                // ck_ClockInvalid
                // 
                this.ck_ClockInvalid.AutoSize = true;
                this.ck_ClockInvalid.Location = new System.Drawing.Point(10, 30);
                this.ck_ClockInvalid.Name = "ck_ClockInvalid";
                this.ck_ClockInvalid.Size = new System.Drawing.Size(99, 20);
                this.ck_ClockInvalid.TabIndex = 0;
                this.ck_ClockInvalid.Text = "Clock invalid";
                this.ck_ClockInvalid.UseVisualStyleBackColor = true;
                // 
                // ck_BatteryReplace
                // 
                this.ck_BatteryReplace.AutoSize = true;
                this.ck_BatteryReplace.Location = new System.Drawing.Point(146, 30);
                this.ck_BatteryReplace.Name = "ck_BatteryReplace";
                this.ck_BatteryReplace.Size = new System.Drawing.Size(115, 20);
                this.ck_BatteryReplace.TabIndex = 1;
                this.ck_BatteryReplace.Text = "Battery replace";
                this.ck_BatteryReplace.UseVisualStyleBackColor = true;
                // 
                // ck_A2
                // 
                this.ck_A2.AutoSize = true;
                this.ck_A2.Location = new System.Drawing.Point(300, 30);
                this.ck_A2.Name = "ck_A2";
                this.ck_A2.Size = new System.Drawing.Size(43, 20);
                this.ck_A2.TabIndex = 2;
                this.ck_A2.Text = "A2";
                this.ck_A2.UseVisualStyleBackColor = true;
                // 
                // ck_A3
                // 
                this.ck_A3.AutoSize = true;
                this.ck_A3.Location = new System.Drawing.Point(377, 30);
                this.ck_A3.Name = "ck_A3";
                this.ck_A3.Size = new System.Drawing.Size(43, 20);
                this.ck_A3.TabIndex = 3;
                this.ck_A3.Text = "A3";
                this.ck_A3.UseVisualStyleBackColor = true;
                // 
                // ck_A4
                // 
                this.ck_A4.AutoSize = true;
                this.ck_A4.Location = new System.Drawing.Point(440, 30);
                this.ck_A4.Name = "ck_A4";
                this.ck_A4.Size = new System.Drawing.Size(43, 20);
                this.ck_A4.TabIndex = 4;
                this.ck_A4.Text = "A4";
                this.ck_A4.UseVisualStyleBackColor = true;
                // 
                // ck_A5
                // 
                this.ck_A5.AutoSize = true;
                this.ck_A5.Location = new System.Drawing.Point(520, 30);
                this.ck_A5.Name = "ck_A5";
                this.ck_A5.Size = new System.Drawing.Size(43, 20);
                this.ck_A5.TabIndex = 5;
                this.ck_A5.Text = "A5";
                this.ck_A5.UseVisualStyleBackColor = true;
                // 
                // ck_Reserved1
                // 
                this.ck_Reserved1.AutoSize = true;
                this.ck_Reserved1.Location = new System.Drawing.Point(10, 65);
                this.ck_Reserved1.Name = "ck_Reserved1";
                this.ck_Reserved1.Size = new System.Drawing.Size(159, 20);
                this.ck_Reserved1.TabIndex = 6;
                this.ck_Reserved1.Text = "Reserved for future use";
                this.ck_Reserved1.UseVisualStyleBackColor = true;
                // 
                // ck_Reserved2
                // 
                this.ck_Reserved2.AutoSize = true;
                this.ck_Reserved2.Location = new System.Drawing.Point(209, 65);
                this.ck_Reserved2.Name = "ck_Reserved2";
                this.ck_Reserved2.Size = new System.Drawing.Size(159, 20);
                this.ck_Reserved2.TabIndex = 7;
                this.ck_Reserved2.Text = "Reserved for future use";
                this.ck_Reserved2.UseVisualStyleBackColor = true;
                // 
                // ck_ProgramMemoryError
                // 
                this.ck_ProgramMemoryError.AutoSize = true;
                this.ck_ProgramMemoryError.Location = new System.Drawing.Point(406, 65);
                this.ck_ProgramMemoryError.Name = "ck_ProgramMemoryError";
                this.ck_ProgramMemoryError.Size = new System.Drawing.Size(157, 20);
                this.ck_ProgramMemoryError.TabIndex = 8;
                this.ck_ProgramMemoryError.Text = "Program memory error";
                this.ck_ProgramMemoryError.UseVisualStyleBackColor = true;
                // 
                // ck_RAMError
                // 
                this.ck_RAMError.AutoSize = true;
                this.ck_RAMError.Location = new System.Drawing.Point(10, 100);
                this.ck_RAMError.Name = "ck_RAMError";
                this.ck_RAMError.Size = new System.Drawing.Size(86, 20);
                this.ck_RAMError.TabIndex = 9;
                this.ck_RAMError.Text = "RAM error";
                this.ck_RAMError.UseVisualStyleBackColor = true;
                // 
                // ck_NVMemoryError
                // 
                this.ck_NVMemoryError.AutoSize = true;
                this.ck_NVMemoryError.Location = new System.Drawing.Point(146, 100);
                this.ck_NVMemoryError.Name = "ck_NVMemoryError";
                this.ck_NVMemoryError.Size = new System.Drawing.Size(126, 20);
                this.ck_NVMemoryError.TabIndex = 10;
                this.ck_NVMemoryError.Text = "NV memory error";
                this.ck_NVMemoryError.UseVisualStyleBackColor = true;
                // 
                // ck_MeasureSystemError
                // 
                this.ck_MeasureSystemError.AutoSize = true;
                this.ck_MeasureSystemError.Location = new System.Drawing.Point(297, 100);
                this.ck_MeasureSystemError.Name = "ck_MeasureSystemError";
                this.ck_MeasureSystemError.Size = new System.Drawing.Size(183, 20);
                this.ck_MeasureSystemError.TabIndex = 11;
                this.ck_MeasureSystemError.Text = "Measurement system error";
                this.ck_MeasureSystemError.UseVisualStyleBackColor = true;
                // 
                // ck_AlarmAll
                // 
                this.ck_AlarmAll.AutoSize = true;
                this.ck_AlarmAll.Location = new System.Drawing.Point(520, 100);
                this.ck_AlarmAll.Name = "ck_AlarmAll";
                this.ck_AlarmAll.Size = new System.Drawing.Size(42, 20);
                this.ck_AlarmAll.TabIndex = 12;
                this.ck_AlarmAll.Text = "All";
                this.ck_AlarmAll.UseVisualStyleBackColor = true;
                // 
                // FilterForm
                // 
                this.ClientSize = new System.Drawing.Size(650, 565);
                this.Name = "FilterForm";
                this.panel1.ResumeLayout(false);
                this.tabControl1.ResumeLayout(false);
                this.tabPage1.ResumeLayout(false);
                this.groupBox1.ResumeLayout(false);
                this.groupBox2.ResumeLayout(false);
                this.groupBox2.PerformLayout();
                this.groupBox3.ResumeLayout(false);
                this.groupBox3.PerformLayout();
                this.groupBox4.ResumeLayout(false);
                this.groupBox4.PerformLayout();
                this.ResumeLayout(false);

            }

            #endregion

            /// <summary>
            /// groupBox1 is the only control added to tabPage1 and holds the other three group
            /// boxes.
            /// </summary>
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.GroupBox groupBox2;
            /// <summary>
            /// The monthly boxes sit in a four-column grid at x 7, 148, 299 and 442, with rows 29
            /// px apart. Their TabIndex values 0 to 14 follow reading order.
            /// </summary>
            private System.Windows.Forms.CheckBox ck_MonthDevi;
            private System.Windows.Forms.CheckBox ck_MonthMinusS;
            private System.Windows.Forms.CheckBox ck_MonthPlusS;
            private System.Windows.Forms.CheckBox ck_MonthQ4;
            private System.Windows.Forms.CheckBox ck_MonthQ3;
            private System.Windows.Forms.CheckBox ck_MonthQ2;
            private System.Windows.Forms.CheckBox ck_MonthQ1;
            private System.Windows.Forms.CheckBox ck_MonthMinusR;
            private System.Windows.Forms.CheckBox ck_MonthR;
            private System.Windows.Forms.CheckBox ck_MonthMinusA;
            private System.Windows.Forms.CheckBox ck_MonthPlusA;
            private System.Windows.Forms.CheckBox ck_MonthA;
            /// <summary>
            /// The alarm group holds 13 boxes with TabIndex 0 to 12, in rows at y 30, 65 and 100.
            /// </summary>
            private System.Windows.Forms.GroupBox groupBox4;
            private System.Windows.Forms.CheckBox ck_A2;
            private System.Windows.Forms.CheckBox ck_BatteryReplace;
            private System.Windows.Forms.CheckBox ck_ClockInvalid;
            /// <summary>
            /// The daily group repeats the monthly coordinates and TabIndex values, moved down to y
            /// 171.
            /// </summary>
            private System.Windows.Forms.GroupBox groupBox3;
            private System.Windows.Forms.CheckBox ck_DayAll;
            private System.Windows.Forms.CheckBox ck_DayMd2;
            private System.Windows.Forms.CheckBox ck_DayMd1;
            private System.Windows.Forms.CheckBox ck_DayDevi;
            private System.Windows.Forms.CheckBox ck_DayMinusS;
            private System.Windows.Forms.CheckBox ck_DayPlusS;
            private System.Windows.Forms.CheckBox ck_DayQ4;
            private System.Windows.Forms.CheckBox ck_DayQ3;
            private System.Windows.Forms.CheckBox ck_DayQ2;
            private System.Windows.Forms.CheckBox ck_DayQ1;
            private System.Windows.Forms.CheckBox ck_DayMinusR;
            private System.Windows.Forms.CheckBox ck_DayR;
            private System.Windows.Forms.CheckBox ck_DayMinusA;
            private System.Windows.Forms.CheckBox ck_DayPlusA;
            private System.Windows.Forms.CheckBox ck_DayA;
            private System.Windows.Forms.CheckBox ck_MonthAll;
            private System.Windows.Forms.CheckBox ck_MonthMd2;
            private System.Windows.Forms.CheckBox ck_MonthMd1;
            private System.Windows.Forms.CheckBox ck_AlarmAll;
            private System.Windows.Forms.CheckBox ck_MeasureSystemError;
            private System.Windows.Forms.CheckBox ck_NVMemoryError;
            private System.Windows.Forms.CheckBox ck_RAMError;
            private System.Windows.Forms.CheckBox ck_ProgramMemoryError;
            private System.Windows.Forms.CheckBox ck_Reserved2;
            /// <summary>
            /// Both reserved boxes have the same caption, so only their Name tells them apart.
            /// </summary>
            private System.Windows.Forms.CheckBox ck_Reserved1;
            private System.Windows.Forms.CheckBox ck_A5;
            private System.Windows.Forms.CheckBox ck_A4;
            private System.Windows.Forms.CheckBox ck_A3;
            
    }
}
