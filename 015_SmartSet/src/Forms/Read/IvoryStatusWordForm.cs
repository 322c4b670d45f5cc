/*
 * Status-word reading form for Ivory meters: it reuses the ReadStatusWord base form and, when
 * loaded, removes two theft-state tab pages from the inherited tab control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    public partial class IvoryStatusWordForm : ReadStatusWord
    {
        public IvoryStatusWordForm()
        {
            InitializeComponent();
        }

        public IvoryStatusWordForm(BLL.DLMSOperator _dlmsoper, StatusWordClass _statuswords)
            :base(_dlmsoper, _statuswords)
        {
            
            InitializeComponent();
        }

        // 窗体加载时，应删除有关与Ivory没有OBIS对应的页面，以防出错
        private void IvoryStatusWordForm_Load(object sender, EventArgs e)
        {
            // This runs in Load, after InitializeComponent has built the pages, and leaves the
            // single-phase theft tabs in place.
            tabControl1.TabPages.Remove(tab_PPTheftState);
            tabControl1.TabPages.Remove(tab_PPHistoryTheftState);
        }
    }
}
