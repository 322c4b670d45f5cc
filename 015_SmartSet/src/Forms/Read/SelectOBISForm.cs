/*
 * Shows the meter's object classes and use types as two stacks of buttons, and fills a list view
 * with OBIS registers when one is clicked. The fill methods read from Global.dbaccess, creating it
 * if it is still null, and tag each button with its ObjectClassUtil. The click handlers read that
 * tag into the shared obisclass field. They then query registers for the class or type ID,
 * filtered by meterPhase, and list each one as its formatted code plus its name. isHex decides how
 * each code is formatted.
 */
using System;
using System.Windows.Forms;
using Utils;
using DAL;
using Utils.DBUtility;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// select obis form
    /// </summary>
    public class SelectOBISForm : SelObisFormNew
    {
        /// <summary>
        /// Passed with every register query as the phase filter; stays 0 when the single-argument
        /// constructor is used.
        /// </summary>
        private int meterPhase;

        /// <summary>
        /// Passed to Global.GetOBISCode for every listed code; stays false when the single-argument
        /// constructor is used.
        /// </summary>
        private bool isHex;

        private System.ComponentModel.IContainer components;
        
        #region
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="_dlmsper"></param>
        /// <param name="meterphase"></param>
        /// <param name="ishex"></param>
       public SelectOBISForm(BLL.DLMSOperator _dlmsper, int meterphase,bool ishex) :
            base(_dlmsper)
        {
            InitializeComponent();
            this.meterPhase = meterphase;
            this.isHex = ishex;
        }


       /// <summary>
       /// Leaves meterPhase at 0 and isHex at false, so queries and code formatting use those
       /// defaults.
       /// </summary>
       public SelectOBISForm(BLL.DLMSOperator _dlmsOper) :
           base(_dlmsOper)
        {
            InitializeComponent();
        }
        #endregion

        #region
        /// <summary>
        /// Rebuilds the use-type panel from scratch, with one button per use type, each wired to
        /// button1_Click.
        /// </summary>
        protected override void FillFunctions()
        {
            this.pnl_fun.Controls.Clear();
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            ClassCollection classes = Global.dbaccess.GetAllUseTypes();//funs
            if (classes != null)
            {
                // Controls docked Top that are added later end up above earlier ones, so walking
                // the collection backwards shows the buttons in collection order from top to
                // bottom.
                for (int i = classes.Count - 1; i >= 0; i--)
                {
                    ObjectClassUtil someClass = classes[i];
                    Button newbut = new Button();
                    newbut.Click += new EventHandler(button1_Click);
                    newbut.Text = someClass.ClassDiscription;
                    newbut.Height = 30;
                    newbut.Tag = someClass;
                    this.pnl_fun.Controls.Add(newbut);
                    newbut.Dock = DockStyle.Top;
                }
            }
        }

        /// <summary>
        /// Rebuilds the class panel the same way, with buttons wired to button_Click, but skips the
        /// class whose ID is 7.
        /// </summary>
        protected override void FillClasses()
        {
            this.pnl_lft.Controls.Clear();
            if (Global.dbaccess == null)
            {
                Global.dbaccess =AccessDB.GetInstance();
            }
            ClassCollection classes = Global.dbaccess.GetAllClasses();
            if (classes != null)
            {
                for (int i = classes.Count - 1; i >= 0; i--)
                {
                    ObjectClassUtil someClass = classes[i];
                    if (someClass.ClassID == 7)
                    {
                        continue;
                    }
                    Button newbut = new Button();
                    newbut.Click += new EventHandler(this.button_Click);
                    newbut.Text = someClass.ClassDiscription;
                    newbut.Height = 30;
                    newbut.Tag = someClass;
                    this.pnl_lft.Controls.Add(newbut);
                    newbut.Dock = DockStyle.Top;
                }
            }
        }

        /// <summary>
        /// function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void button1_Click(object sender, EventArgs e)
        {
            // Handles a use-type button click. The button's Text goes to lab_Class before the tag
            // is checked, so the label changes even when the tag is null.
            Button obj = sender as Button;
            if (obj == null)
            {
                return;
            }
            obisclass = (ObjectClassUtil)obj.Tag;
            this.lab_Class.Text = obj.Text;
            if (obisclass == null)
            {
                return;
            }
            int _classId = obisclass.ClassID;
            // Queries only when Global.dbaccess exists, which the fill methods ensure. The old
            // items are cleared only inside this branch.
            if (Global.dbaccess != null)
            {
                OBISCollection obiss = Global.dbaccess.GetCollectionOBISByTypeID(_classId, meterPhase);
                
                this.lv_fun.Items.Clear();
                foreach (RegisterUtil regUtil in obiss)
                {
                    ListViewItem newItem = new ListViewItem();
                    // Each item keeps its RegisterUtil in Tag, so a selection can be mapped back
                    // to the register. The register name becomes the second column.
                    newItem.Text = Global.GetOBISCode(regUtil.OBISCode, this.isHex);
                    newItem.Tag = regUtil;
                    newItem.SubItems.Add(regUtil.Name);
                    this.lv_fun.Items.Add(newItem);
                }
            }
        }

        /// <summary>
        /// Does the same as button1_Click, but looks registers up by class ID instead of use-type
        /// ID and fills lv_Obis instead of lv_fun.
        /// </summary>
        protected override void button_Click(object sender, EventArgs e)
        {
            Button obj = sender as Button;
            if (obj == null)
            {
                return;
            }
            obisclass = (ObjectClassUtil)obj.Tag;
            this.lab_Class.Text = obj.Text;
            if (obisclass == null)
            {
                return;
            }
            
            int _classId = obisclass.ClassID;
            if (Global.dbaccess != null)
            {
                OBISCollection obiss = Global.dbaccess.GetCollectionOBISByClsID(_classId,meterPhase);
                this.lv_Obis.Items.Clear();
                foreach (RegisterUtil regUtil in obiss)
                {
                    ListViewItem newItem = new ListViewItem();
                    newItem.Text = Global.GetOBISCode(regUtil.OBISCode, this.isHex);//show the obis format
                    newItem.Tag = regUtil;
                    newItem.SubItems.Add(regUtil.Name);   
                    this.lv_Obis.Items.Add(newItem);
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes this form's own components container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only restyles list views already created by the base form and sets the form size; it
        /// adds no controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lv_OBis
            // 
            this.lv_Obis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            // 
            // lv_fun
            // 
            this.lv_fun.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            // 
            // SelectOBISForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 489);
            this.Name = "SelectOBISForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
