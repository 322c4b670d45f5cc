/*
 * Builds a read-all screen: on load it fills a tree view from the "treeviewall" section of the XML
 * configuration and shows the meter serial number in the status label. CheckView filters the tree,
 * and its result depends on the show mode and on Global.metertype. InitMethodList maps event id
 * 311 to ShowReadAllForm, which reuses the existing MarsAllReadForm or creates a new one from the
 * meter and DLMS operator. The meter, dlmsOper, treeConfig, methodDict and showType members are
 * shared by these steps but not declared in this class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;


using DAL;
using BLL;

using DateFormt;

using SmartSet.Forms;
using XMLConfig = SmartSet.Forms.XMLConfig;
using SmartSet.Forms.Mars.Read;
using SmartSet.Forms.Configure;

namespace SmartSet
{
    /// <summary>
    /// Description of MeterReadAll.
    /// </summary>
    public partial class MeterReadAll : ContainForm
    {
        #region Read_All/读取全部电表数据
        /// <summary>
        /// The single read-all child form. ShowReadAllForm reuses it while it is open and replaces
        /// it once it has been disposed.
        /// </summary>
        MarsAllReadForm marsReadAllForm;        //mars All Read form
        #endregion
        public MeterReadAll()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

        }
        /// <summary>
        /// The meter, operator and tree configuration go to the base constructor before the
        /// designer runs, and NewMeterReadAllForm and FillTreeView read them later.
        /// </summary>
        public MeterReadAll(MeterClass _meter, BLL.DLMSOperator _dlmsoper, XMLConfig _treeconfig)
            : base(_meter, _dlmsoper, _treeconfig)
        {

            InitializeComponent();
        }

        #region Read All 读全部窗体
        /// <summary>
        /// Builds and registers a new MarsAllReadForm only when a meter is set, overwriting any
        /// earlier form held in the field.
        /// </summary>
        protected void NewMeterReadAllForm()
        {
            //
            //read all
            //
            if (meter != null)
            {
                marsReadAllForm = new MarsAllReadForm(dlmsOper, meter);
                SetForm(marsReadAllForm);
            }
        }
        /// <summary>
        /// Reusing a form that is still open means repeated 311 events bring one window forward
        /// instead of stacking duplicate forms.
        /// </summary>
        protected void ShowReadAllForm()
        {
            if (marsReadAllForm != null && marsReadAllForm.IsDisposed == false)
            {
                BringToFront(marsReadAllForm);
            }
            else
            {
                // NewMeterReadAllForm builds nothing when meter is null, so ShowForm then gets
                // the old field value, which is either null or a disposed form.
                NewMeterReadAllForm();
                ShowForm(marsReadAllForm);
            }
        }
        #endregion
        /// <summary>
        /// Registers ShowReadAllForm under event id 311. Nothing is registered when methodDict
        /// is null.
        /// </summary>
        protected override void InitMethodList()
        {
            if (methodDict != null)
            {
                methodDict.Add(311, new MethodEvent(ShowReadAllForm));
            }
        }
        /// <summary>
        /// Returns whether a node with this value tag is shown, comparing the tag as text. In view
        /// mode each listed meter type accepts only its own set of tags, and any other meter type
        /// accepts every tag. For example, with Mt_India "52" is accepted and "4" is rejected.
        /// Outside view mode "52" is always rejected.
        /// </summary>
        bool CheckView(string val)
        {
            if (this.showType == EN_ShowType.ST_View)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_DiB:
                        switch (val)
                        {
                            case "3":
                            case "4":
                            case "5":
                            case "8":
                            case "9":
                            case "10":
                            case "11":
                            case "15":
                            case "16":
                            case "17":
                                return true;
                            default:
                                return false;
                        }
                    case EN_MeterType.Mt_India:
                        switch (val)
                        {
                            case "3":
                            case "5":
                            case "8":
                            case "9":
                            case "10":
                            case "11":
                            case "52":
                                return true;
                            default:
                                return false;
                        }
                    case EN_MeterType.Mt_Tallenor:
                        switch (val)
                        {
                            case "8":
                            case "9":
                            case "12":
                            case "13":
                            case "54":
                            case "56":
                            case "57":
                            case "59":
                            case "60":
                            case "61":
                            case "62":
                            case "63":
                            case "64":
                            case "66":
                            case "67":
                                return true;
                            default:
                                return false;
                        }
					case EN_MeterType.Mt_TuNa:
						switch (val)
                        {
							case "3":
							case "4":
							case "5":
							case "8":
							case "9":
							case "10":
							case "11":
							case "15":
							case "42":
							case "43":
							case "44":
								return true;
							default:
								return false;
						}
                    default:
                        return true;
                }
            }
            else
            {
                if (val == "52")
                    return false;
                // While reading a Mt_DoryHK meter that has no prepay mode, the "Prepay" tag is
                // also hidden.
                if (this.showType == EN_ShowType.ST_Read && Global.metertype == EN_MeterType.Mt_DoryHK
                    && Global.prepayMode == EN_PrepayMode.pm_NoPrepay)
                {
                    if (val.CompareTo("Prepay") == 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Converts one XML "node" element into a tree node, recursing into its children. Elements
        /// with another name, or missing either the name or the value attribute, are skipped.
        /// Children are visited only after their parent passes CheckView, so a rejected node drops
        /// its whole subtree.
        /// </summary>
        void FillTreeNode(XmlNode tmpnode, TreeNodeCollection treenodes)
        {
            if (tmpnode == null)
            {
                return;
            }
            if (tmpnode.Name != "node")
            {
                return;
            }
            XmlAttribute tmpNodeAttr;
            tmpNodeAttr = tmpnode.Attributes["name"];
            if (tmpNodeAttr != null)
            {
                // The name attribute becomes the visible text, and the value attribute is stored
                // in Tag.
                TreeNode tmpTreeNode = new TreeNode(tmpNodeAttr.Value);
                tmpNodeAttr = tmpnode.Attributes["value"];
                if (tmpNodeAttr != null)
                {
                    if (this.CheckView(tmpNodeAttr.Value))
                    {
                        tmpTreeNode.Tag = tmpNodeAttr.Value;
                        tmpTreeNode.ImageIndex = 2;
                        tmpTreeNode.SelectedImageIndex = 3;

                        treenodes.Add(tmpTreeNode);

                        foreach (XmlNode tmpNode in tmpnode.ChildNodes)
                        {
                            FillTreeNode(tmpNode, tmpTreeNode.Nodes);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clearing first keeps a repeated fill from duplicating nodes. Only children of
        /// "treeviewall" elements directly under the root are used, so a missing config or root
        /// leaves the tree empty.
        /// </summary>
        protected virtual void FillTreeView()
        {
            this.treeView1.Nodes.Clear();

            if (treeConfig != null)
            {
                if (treeConfig.RootElement != null)
                {
                    foreach (XmlNode xn in treeConfig.RootElement.ChildNodes)
                    {
                        if (xn.Name == "treeviewall")
                        {
                            foreach (XmlNode xnc in xn.ChildNodes)
                            {
                                FillTreeNode(xnc, this.treeView1.Nodes);
                            }
                        }
                    }

                }
            }
            // Expands every level so nested entries are visible without clicking. This also runs
            // when the tree is empty.
            this.treeView1.ExpandAll();
        }
        /// <summary>
        /// Leaves the status label unchanged when no meter is set.
        /// </summary>
        void ShowMeterInf()
        {
            if (this.meter != null)
            {
                this.sl_meter.Text = "Meter:" + this.meter.serialno;
            }
        }
        /// <summary>
        /// This handler is wired to the form's Load event. It fills the tree before writing the
        /// status text.
        /// </summary>
        void MeterReadAll_Load(object sender, EventArgs e)
        {
            FillTreeView();
            ShowMeterInf();
        }
    }
}
