using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads or writes any attribute by hand: class id, OBIS code and attribute go out as a Get,
    /// and the reply's data is shown as XML; Set sends the data XML typed in the box.
    /// </summary>
    public class DirectPduForm : SmartSet.Forms.Read.TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected TextBox tb_ClassId = new TextBox();
        protected TextBox tb_Obis = new TextBox();
        protected TextBox tb_Attribute = new TextBox();
        protected TextBox tb_Data = new TextBox();

        public DirectPduForm()
        {
            Panel pnl = new Panel();
            pnl.Dock = DockStyle.Top;
            pnl.Height = 32;
            AddField(pnl, "Class", tb_ClassId, 0, "8");
            AddField(pnl, "OBIS", tb_Obis, 110, "0.0.1.0.0.255");
            AddField(pnl, "Attribute", tb_Attribute, 300, "2");
            tb_Data.Multiline = true;
            tb_Data.ScrollBars = ScrollBars.Both;
            tb_Data.Dock = DockStyle.Fill;
            tabPage1.Controls.Add(tb_Data);
            tabPage1.Controls.Add(pnl);
            tabPage1.Text = "PDU";
            btn_read.Click += (s, e) => Run((Button)s, Get);
            btn_Set.Click += (s, e) => Run((Button)s, Set);
        }

        public DirectPduForm(DLMSOperator dlmsoper)
            : this()
        {
            dlmsOper = dlmsoper;
        }

        private static void AddField(Panel pnl, string text, TextBox tb, int x, string value)
        {
            Label lab = new Label();
            lab.Text = text;
            lab.AutoSize = true;
            lab.Location = new Point(x + 3, 8);
            tb.Location = new Point(x + 60, 4);
            tb.Width = text == "OBIS" ? 120 : 40;
            tb.Text = value;
            pnl.Controls.Add(lab);
            pnl.Controls.Add(tb);
        }

        /// <summary>Hides the tab strip, for a host that shows this form inside its own tab.</summary>
        public void HideTabHeader()
        {
            tabControl1.Appearance = TabAppearance.FlatButtons;
            tabControl1.ItemSize = new Size(0, 1);
            tabControl1.SizeMode = TabSizeMode.Fixed;
        }

        private void Run(Button button, Action action)
        {
            Global.Start(button, this);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private string Obis()
        {
            return SmartSet.Common.Common.OBISCode2Hex(tb_Obis.Text.Trim());
        }

        private void Get()
        {
            XmlNodeList nodes = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, Obis(), Convert.ToInt32(tb_ClassId.Text), Convert.ToInt32(tb_Attribute.Text));
            string xml = "";
            foreach (XmlNode node in nodes)
                xml += node.OuterXml;
            tb_Data.Text = Global.ShowFormatXml(xml);
            ShowStatusText(Const.S_ReadSuccess, en_state.en_normal);
        }

        private void Set()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tb_Data.Text.Trim());
            XmlElement data = doc.DocumentElement;
            if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, Obis(), Convert.ToInt32(tb_ClassId.Text), Convert.ToInt32(tb_Attribute.Text), data))
                ShowStatusText(Const.S_SetSuccess, en_state.en_normal);
            else
                ShowStatusText(Const.S_SetFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}
