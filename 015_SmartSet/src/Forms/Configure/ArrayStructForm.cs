/*
 * Shows an array of DLMS structures read from a meter as a grid, one row per structure, and writes
 * edited rows back. Load builds one column per StructInfo entry, and ReadStruct and SetStruct walk
 * StructInfo in that same order, so data column j always matches the j-th structure element. Read
 * fetches the attribute named by OBIS, class id and attribute index, then turns each element's hex
 * value into readable text. Set reverses this: it rebuilds Array/Structure XML from the grid and
 * sends it. Both buttons run inside Global.Start/End and show any failure as status text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Opal;
using System.Xml;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public class ArrayStructForm : SmartSet.Forms.Read.TabPageForm
    {
        private DLMSOperator dlmsOper;
        private ArrayStructClass structClass;
        private IContainer components;
        private DataGridView dataGridView1;

        public ArrayStructForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the structure name into both Name and Text, so the tab caption shows it.
        /// </summary>
        public ArrayStructForm(DLMSOperator dlmsoper, ArrayStructClass dat)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.structClass = dat;

            this.tabControl1.TabPages[0].Name = dat.name;
            this.tabPage1.Name = dat.name;
            this.tabPage1.Text = dat.name;
        }

        private void ArrayStructForm_Load(object sender, EventArgs e)
        {
            // Only ST_All and ST_Set keep the Set button; otherwise it is hidden and Read moves
            // into its place.
            if (showType != EN_ShowType.ST_All && showType != EN_ShowType.ST_Set)
            {
                this.btn_Set.Visible = false;
                this.btn_read.Location = this.btn_Set.Location;
            }

            // Columns are rebuilt from scratch on every Load, so they always follow the current
            // StructInfo.
            dataGridView1.Columns.Clear();
            // Column 0 holds the 1-based row number. Data columns therefore start at 1, matching
            // values[i+1] in ReadStruct and Cells[j] with j starting at 1 in SetStruct.
            dataGridView1.Columns.Add("Index",Lang.Get("Index"));
            foreach (string key in structClass.StructInfo.Keys)
            {
                dataGridView1.Columns.Add(key, Lang.Get(key));
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally, so it runs after both success and failure. Exceptions
            // become error status text and do not propagate further.
            Global.Start((Button)sender,this);
            try
            {
                ReadStruct();
            }
            catch (System.Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetStruct();
            }
            catch (System.Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Expects the response to be exactly one Array node whose children are all Structure
        /// nodes. Each structure's children are read by position, not by name.
        /// </summary>
        private void ReadStruct()
        {
            // The grid is cleared before the request. A failed read therefore leaves it empty, or
            // holding only the rows added before the failing structure.
            this.dataGridView1.Rows.Clear();
            XmlNodeList resNodeList = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, SmartSet.Common.Common.OBISCode2Hex(structClass.OBIS), structClass.Classid, structClass.AttrIndex);
            if (resNodeList.Count != 1)
            {
                throw new Exception("The XmlNodeList object count is error:" + resNodeList.Count);
            }
            if (resNodeList[0].Name != "Array") throw new Exception("Parse fail, expected Array");
            int index=0;
            foreach (XmlNode structNode in resNodeList[0].ChildNodes)
            {
                if (structNode.Name != "Structure") throw new Exception("Parse fail, expected Structure");
                int i = 0;
                // For a StructInfo with 3 entries, each row holds 4 cells: the row number, then
                // one cell per entry.
                object[] values = new object[structClass.StructInfo.Count + 1];
                values[0] = index+1;

                foreach (KeyValuePair<string,string> kv in structClass.StructInfo)
                {
                    string text = "";

                    try
                    {
                        RegisterType regType = Global.GetDateType(kv.Value);
                        text = this.ConvertRegisterType(structNode.ChildNodes[i].Attributes["Value"].Value, regType);
                        StrFormat strFormat = StrFormat.sf_None;
                        // Bool always uses the sf_Bool format, whatever the type string says. All
                        // other types take their format from the type string.
                        if (regType == RegisterType.Bool)
                        {
                            strFormat = StrFormat.sf_Bool;
                        }
                        else
                        {
                            strFormat = Global.GetStrFormat(kv.Value);
                        }
                        IParse ipc = Global.GetParseClass(strFormat);
                        // When no parse class exists for the format, the converted decimal text is
                        // kept as it is.
                        if (ipc != null) text = ipc.Encode(text).ToString();
                        // A key containing '$' carries a lookup list after its first '$', written
                        // as value:label pairs separated by ';'. For a key "Mode$0:Off;1:On" and
                        // text "1", the cell shows "On". If no pair matches, the text is left
                        // unchanged.
                        if (kv.Key.Contains("$"))
                        {
                            foreach (string s in kv.Key.Substring(kv.Key.IndexOf('$') + 1).Split(';'))
                            {
                                if (s.Split(':')[0] == text)
                                {
                                    text = s.Split(':')[1];
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                         // Any failure in conversion, formatting or lookup falls back to the raw
                         // Value from the XML. If the child node or its Value attribute is
                         // missing, this line throws again and the error reaches btn_read_Click.
                         text = structNode.ChildNodes[i].Attributes["Value"].Value;
                    }
                   values[i+1] = text;
                    i++;
                }
                this.dataGridView1.Rows.Add(values);
                index++;
            }

            // The success status also shows the received Array XML, formatted.
            this.ShowStatusText(Const.S_ReadSuccess + "\r" + Global.ShowFormatXml(resNodeList[0].OuterXml), en_state.en_normal);
        }

        private void SetStruct()
        {
            XmlDocument doc = new XmlDocument();

            XmlElement array = doc.CreateElement("Array");
            // Rows.Count-1 leaves out the grid's trailing new-row line. For example, three filled
            // rows give Qty "0003".
            array.SetAttribute("Qty", (this.dataGridView1.Rows.Count-1).ToString("X4"));

            for (int i = 0; i < this.dataGridView1.Rows.Count-1; i++)
            {
                XmlElement structEle = doc.CreateElement("Structure");
                // Counts every column except the row-number column, which equals the number of
                // StructInfo entries once Load has built the columns.
                structEle.SetAttribute("Qty", (this.dataGridView1.Columns.Count-1).ToString("X4"));
                int j = 1;
                foreach (KeyValuePair<string,string> kv in structClass.StructInfo)
                {
                    string type = kv.Value;
                    // Each element is named by the StructInfo type string and carries the cell
                    // text in its Value attribute.
                    XmlElement itemEle = doc.CreateElement(kv.Value);
                    // An empty cell has a null Value, so this call throws. That happens outside
                    // the send's try block, so the error surfaces through btn_Set_Click.
                    string value = this.dataGridView1.Rows[i].Cells[j].Value.ToString();
                    j++;
                    // The number types that ReadStruct shows in decimal are sent back as hex, for
                    // example Unsigned "200" becomes "C8" and Integer "-1" becomes "FF"; other types
                    // are sent as typed.
                    switch (Global.GetDateType(type))
                    {
                        // An out-of-range entry, such as Unsigned "300", throws OverflowException
                        // before anything is sent.
                        case RegisterType.Unsigned:
                            value = Convert.ToByte(value).ToString("X2");
                            break;
                        case RegisterType.Integer:
                            value = Convert.ToSByte(value).ToString("X2");
                            break;
                        case RegisterType.LongUnsigned:
                            value = Convert.ToUInt16(value).ToString("X4");
                            break;
                        case RegisterType.Long:
                            value = Convert.ToInt16(value).ToString("X4");
                            break;
                        case RegisterType.DoubleLongUnsigned:
                            value = Convert.ToUInt32(value).ToString("X8");
                            break;
                    }
                    itemEle.SetAttribute("Value", value);
                    structEle.AppendChild(itemEle);
                }
                array.AppendChild(structEle);
            }

            try
            {
                // A false return is reported as a set failure. Both outcomes show the Array XML
                // that was sent.
                if (Global.Set_DirectlySendAndRecvXml(doc,this.dlmsOper, this.structClass.oBis, structClass.Classid, structClass.AttrIndex, array))
                {
                    this.ShowStatusText(Const.S_SetSuccess + "\r" + Global.ShowFormatXml(array.OuterXml), en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_SetFail + "\r" + Global.ShowFormatXml(array.OuterXml), en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                // Only errors raised while sending are caught here. Errors from building the XML
                // reach btn_Set_Click instead.
                this.ShowStatusText(Const.S_SetFail + ":" + ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Turns a hex string from the meter into decimal text for the listed types, so "FF"
        /// becomes "-1" for Integer. Invalid hex throws, and ReadStruct catches it. Other types
        /// pass through unchanged.
        /// </summary>
        private string ConvertRegisterType(string v, RegisterType dataType)
        {
            string rt = "";
            switch (dataType)
            {
                case RegisterType.Unsigned:
                    rt = Convert.ToByte(v, 16).ToString();
                    break;
                case RegisterType.Integer:
                    // Integer is parsed as a signed byte, so "FF" shows as -1.
                    rt = Convert.ToSByte(v, 16).ToString();
                    break;
                // Example: "0100" becomes "256". The length of the hex string is not checked
                // against the type's size.
                case RegisterType.LongUnsigned:
                    rt = Convert.ToUInt16(v, 16).ToString();
                    break;
                case RegisterType.Long:
                    // Long is parsed as Int16, so "FFFE" shows as -2.
                    rt = Convert.ToInt16(v, 16).ToString();
                    break;
                case RegisterType.DoubleLongUnsigned:
                    rt = Convert.ToUInt32(v, 16).ToString();
                    break;
                default:
                    rt = v;
                    break;
            }
            return rt;
        }

        /// <summary>
        /// Disposes the designer container only when called through Dispose rather than from a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a grid that fills the first tab page and wires the Read and Set buttons and the
        /// Load event. Columns are added later, in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(636, 484);
            this.dataGridView1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 565);
            this.Name = "ArrayStructForm";
            this.Text = "ArrayStructForm";
            this.Load += new EventHandler(this.ArrayStructForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
