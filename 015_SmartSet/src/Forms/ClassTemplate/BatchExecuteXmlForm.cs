using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Runs a list of XML requests on the meter: each checked entry's file (a request in the XML
    /// form, its path relative to the program unless rooted) is sent as it stands, and its reply
    /// decides the entry's result: a Result other than Success or a data access error fails it.
    /// </summary>
    public class BatchExecuteXmlForm : ReadFormBase
    {
        private BatchExecuteXmlClass batchExecuteXmlClass;
        private ListView lv_Xml;

        public BatchExecuteXmlForm(DLMSOperator dlms, BatchExecuteXmlClass batchExecuteXml)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.batchExecuteXmlClass = batchExecuteXml;
            foreach (Struct_ExecuteXmlInfo info in batchExecuteXml.lstXmlInfo)
            {
                ListViewItem row = new ListViewItem(new string[] { info.Name, info.XmlPathName, "" });
                row.Checked = true;
                row.Tag = info;
                lv_Xml.Items.Add(row);
            }
        }

        private static bool ReplySucceeded(string reply)
        {
            if (string.IsNullOrEmpty(reply) || reply.IndexOf("DataAccessError", StringComparison.OrdinalIgnoreCase) >= 0)
                return false;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(reply);
            foreach (XmlNode result in doc.GetElementsByTagName("Result"))
            {
                if (result.Attributes["Value"] != null && !result.Attributes["Value"].Value.Equals("Success", StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return true;
        }

        private void btn_Execute_Click(object sender, EventArgs e)
        {
            if (dlmsOper == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                int failed = 0;
                foreach (ListViewItem row in lv_Xml.Items)
                {
                    if (!row.Checked)
                        continue;
                    Struct_ExecuteXmlInfo info = (Struct_ExecuteXmlInfo)row.Tag;
                    string path = Path.IsPathRooted(info.XmlPathName) ? info.XmlPathName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, info.XmlPathName);
                    string reply = "";
                    bool ok;
                    try
                    {
                        ok = dlmsOper.DirectlySendAndRecvXml(File.ReadAllText(path), ref reply) && ReplySucceeded(reply);
                    }
                    catch (Exception ex)
                    {
                        ok = false;
                        reply = ex.Message;
                    }
                    row.SubItems[2].Text = ok ? Const.S_Succ : Const.S_Fail;
                    if (!ok)
                        failed++;
                    ShowStatusText(info.Name + " " + (ok ? Const.S_Succ : Const.S_Fail + ":" + reply), ok ? en_state.en_normal : en_state.en_error);
                }
                if (failed > 0)
                    ShowStatusText(failed + " " + Const.S_Fail, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_Xml = NewListView(12, 12, 620, 300);
            lv_Xml.CheckBoxes = true;
            lv_Xml.Columns.Add("Name", 200);
            lv_Xml.Columns.Add("XML file", 300);
            lv_Xml.Columns.Add("Result", 100);
            AddWithButtons(lv_Xml, NewButton("Execute", new EventHandler(btn_Execute_Click)));
            this.ClientSize = new System.Drawing.Size(645, 365);
            this.Name = "BatchExecuteXmlForm";
            this.Text = "Batch execute XML";
            this.ResumeLayout(false);
        }
    }
}
