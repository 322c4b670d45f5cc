/*
 * Wraps the inherited association form, then its own layout pass hides the three client radio
 * buttons and moves or resizes inherited controls.
 */
using System.Windows.Forms;
using AccessRight;
using BLL;
using DAL;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AssocationLNWithMethodNormalForm : SmartSet.Forms.Dcu.AssocationLNWithMethodForm
    {
        #region 构造函数

        public AssocationLNWithMethodNormalForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives both objects first; only then does InitializeComponent
        /// adjust the inherited layout.
        /// </summary>
        public AssocationLNWithMethodNormalForm(DLMSOperator DlmsOper,AssociationLNClass AssociationLN):base(DlmsOper,AssociationLN)
        {
            InitializeComponent();
        }
        #endregion

    }
}
