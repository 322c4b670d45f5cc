/*
 * A load-profile settings form that reuses its parent form's controls, moving and resizing them in
 * InitializeComponent, and makes GetStartIndex return 0. On Load, outside design mode, it raises
 * the class id spinner's maximum to 254 for one Opal sub type. A subclass takes the same
 * constructor arguments and then allows setting the capture period while blocking sort method,
 * sort object and profile entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BLL;
using Utils;
using SmartSet.Forms.Configure;
namespace SmartSet.Forms.Opal
{
    public class OpalDefinedLoadProfileForm : AmberDefineLoadProfileForm
    {
        private IContainer components;

        #region Constructors

        public OpalDefinedLoadProfileForm()
        {
            this.InitializeComponent();
        }
        public OpalDefinedLoadProfileForm(DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
            : base(dlmsoper, loadprofile)
        {
            this.InitializeComponent();
        }

        #endregion
        #region Protected Method

        //获取对应的捕获项在cmbCapObj的索引
        protected override int GetStartIndex()
        {

            return 0;

        }

        #endregion
        //获取捕获项具体的信息
        CaptureObjDetail GetCaptureObjDetail(string obis, string classId, string attrId)
        {
            // Returns null when the profile or its detail list is null, or when no entry matches
            // class id, OBIS code and attribute id together; otherwise the first match.
            if (null != loadProfile
               && null != loadProfile.CaptureObjDetails)
            {
                foreach (CaptureObjDetail cap in loadProfile.CaptureObjDetails)
                {
                    if (cap.ClassId.CompareTo(classId) == 0
                        && cap.Obis.CompareTo(obis) == 0
                        && cap.AttributeId.CompareTo(attrId) == 0)

                        return cap;

                }
            }
            return null;
        }

        //初始化OpalDefinedLoadProfileForm中的部分控件的值。
        private void OpalDefinedLoadProfileForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Only the Opal type with the DoryHK sub type gets the wider range; other meters
                // keep the existing maximum.
                if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK)
                {
                    ud_Classid.Maximum = 254;
                }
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
        /// Layout is suspended while the parent's controls are moved, then resumed; this also hooks
        /// the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAttribute.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.pnlCaptureObjects.SuspendLayout();
            this.gb_size.SuspendLayout();
            this.gbSortObject.SuspendLayout();
            ((ISupportInitialize)(this.ud_Classid)).BeginInit();
            ((ISupportInitialize)(this.ud_Attribute)).BeginInit();
            ((ISupportInitialize)(this.ud_DataIndex)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_Classid
            // 
            this.tb_Classid.Location = new Point(74, 18);
            this.tb_Classid.Size = new Size(103, 21);
            // 
            // tb_OBISCode
            // 
            this.tb_OBISCode.Location = new Point(74, 41);
            this.tb_OBISCode.Size = new Size(103, 21);
            // 
            // pnlAttribute
            // 
            this.pnlAttribute.Location = new Point(3, 402);
            this.pnlAttribute.Size = new Size(670, 107);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = TabAppearance.FlatButtons;
            this.tabControl1.ItemSize = new Size(0, 1);
            this.tabControl1.Size = new Size(684, 521);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            // 
            // tab_loadprofile
            // 
            this.tab_loadprofile.Location = new Point(4, 5);
            this.tab_loadprofile.Size = new Size(676, 512);
            this.tab_loadprofile.Text = "";
            this.tab_loadprofile.UseVisualStyleBackColor = true;
            // 
            // pnlCaptureObjects
            // 
            this.pnlCaptureObjects.Size = new Size(664, 99);
            // 
            // gb_size
            // 
            this.gb_size.Size = new Size(325, 108);
            // 
            // btn_SetProfileEntries
            // 
            this.btn_SetProfileEntries.Location = new Point(239, 44);
            this.btn_SetProfileEntries.Size = new Size(75, 27);
            // 
            // btn_SetSortMethod
            // 
            this.btn_SetSortMethod.Location = new Point(581, 15);
            this.btn_SetSortMethod.Size = new Size(72, 27);
            // 
            // cb_SortMethod
            // 
            this.cb_SortMethod.Location = new Point(337, 18);
            this.cb_SortMethod.Size = new Size(171, 23);
            // 
            // lab_SortMethod
            // 
            this.lab_SortMethod.Location = new Point(334, 3);
            // 
            // gbSortObject
            // 
            this.gbSortObject.Location = new Point(337, 42);
            this.gbSortObject.Size = new Size(328, 65);
            // 
            // btn_setPeriod
            // 
            this.btn_setPeriod.Location = new Point(239, 10);
            this.btn_setPeriod.Size = new Size(75, 27);
            // 
            // lab_period
            // 
            this.lab_period.Location = new Point(0, 15);
            // 
            // tb_Period
            // 
            this.tb_Period.Location = new Point(116, 11);
            // 
            // tb_ProfileEntries
            // 
            this.tb_ProfileEntries.Location = new Point(116, 45);
            // 
            // lab_ProfileEntries
            // 
            this.lab_ProfileEntries.Location = new Point(0, 49);
            // 
            // tb_EntriesInUse
            // 
            this.tb_EntriesInUse.Location = new Point(116, 76);
            // 
            // lab_EntriesInUse
            // 
            this.lab_EntriesInUse.Location = new Point(0, 80);
            // 
            // ud_Classid
            // 
            this.ud_Classid.Location = new Point(210, 47);
            // 
            // lab_Classid
            // 
            this.lab_Classid.Location = new Point(206, 27);
            // 
            // ud_Attribute
            // 
            this.ud_Attribute.Location = new Point(280, 47);
            // 
            // lab_Attribute
            // 
            this.lab_Attribute.Location = new Point(276, 27);
            // 
            // ud_DataIndex
            // 
            this.ud_DataIndex.Location = new Point(346, 47);
            // 
            // lab_DataIndex
            // 
            this.lab_DataIndex.Location = new Point(342, 27);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new Point(439, 15);
            this.btn_Add.Size = new Size(105, 27);
            // 
            // btn_SetCapObj
            // 
            this.btn_SetCapObj.Location = new Point(545, 47);
            this.btn_SetCapObj.Size = new Size(101, 27);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new Point(545, 15);
            this.btn_Del.Size = new Size(101, 27);
            // 
            // btn_SetSortObject
            // 
            this.btn_SetSortObject.Location = new Point(244, 22);
            this.btn_SetSortObject.Size = new Size(72, 27);
            // 
            // panel4
            // 
            this.panel4.Location = new Point(3, 362);
            this.panel4.Size = new Size(664, 34);
            // 
            // btn_ReadCapObj
            // 
            this.btn_ReadCapObj.Location = new Point(439, 47);
            this.btn_ReadCapObj.Size = new Size(105, 27);
            // 
            // btn_ReadProfileEntries
            // 
            this.btn_ReadProfileEntries.Location = new Point(175, 44);
            this.btn_ReadProfileEntries.Size = new Size(64, 27);
            // 
            // btn_ReadPeriod
            // 
            this.btn_ReadPeriod.Location = new Point(175, 10);
            this.btn_ReadPeriod.Size = new Size(64, 27);
            // 
            // btn_ReadEntriesInUse
            // 
            this.btn_ReadEntriesInUse.Location = new Point(175, 75);
            this.btn_ReadEntriesInUse.Size = new Size(64, 27);
            // 
            // btn_ReadSortMethod
            // 
            this.btn_ReadSortMethod.Location = new Point(517, 15);
            this.btn_ReadSortMethod.Size = new Size(64, 27);
            // 
            // btn_ReadSortObject
            // 
            this.btn_ReadSortObject.Location = new Point(180, 22);
            this.btn_ReadSortObject.Size = new Size(64, 27);
            // 
            // panel5
            // 
            this.panel5.Size = new Size(664, 245);
            // 
            // lv_CaptureObjects
            // 
            this.lv_CaptureObjects.Size = new Size(664, 245);
            // 
            // panel1
            // 
            this.panel1.Location = new Point(0, 521);
            this.panel1.Size = new Size(684, 46);
            // 
            // OpalDefinedLoadProfileForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.ClientSize = new Size(684, 567);
            this.Name = "OpalDefinedLoadProfileForm";
            this.Load += new EventHandler(this.OpalDefinedLoadProfileForm_Load);
            this.pnlAttribute.ResumeLayout(false);
            this.pnlAttribute.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_loadprofile.ResumeLayout(false);
            this.pnlCaptureObjects.ResumeLayout(false);
            this.pnlCaptureObjects.PerformLayout();
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            this.gbSortObject.ResumeLayout(false);
            this.gbSortObject.PerformLayout();
            ((ISupportInitialize)(this.ud_Classid)).EndInit();
            ((ISupportInitialize)(this.ud_Attribute)).EndInit();
            ((ISupportInitialize)(this.ud_DataIndex)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
    
    /// <summary>
    /// for Dory Meter Can't set sort object and sort method
    /// description:Meter cont response, the exception code is meterhardwaremalfunc
    /// </summary>
    public class OpalDefinedLoadProfileNoSet568Form : OpalDefinedLoadProfileForm
    {
        private IContainer components;

        #region Constructors

        /// <summary>
        /// Unlike the two-argument constructor, this one leaves the setting flags as the base gives
        /// them.
        /// </summary>
        public OpalDefinedLoadProfileNoSet568Form()
        {
            this.InitializeComponent();
        }
        public OpalDefinedLoadProfileNoSet568Form(DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
            : base(dlmsoper, loadprofile)
        {
            this.InitializeComponent();
            // These run after the base constructors, so they override anything those assigned.
            bSetCapturePeriod = true;
             bSetSortMethod = false;
            bSetSortObject=false;
             bSetProfileEntries = false;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls and layout come from the parent's InitializeComponent, which the base
        /// constructor has already run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "OpalDefinedLoadProfileNoSet568Form";
        }
    }
}
