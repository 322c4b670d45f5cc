/*
 * Reads and writes a seven-field reclosing configuration for one meter data item over DLMS. Read
 * fetches the item as XML, parses each field's first attribute as hex and shows it in decimal text
 * boxes. Set does the reverse: it parses the boxes as decimal, builds a seven-child Structure
 * element with hex values in the same field order, and sends it. Both button handlers wrap the
 * work in Global.Start and Global.End and turn any exception into status text.
 */
using System;
using System.Windows.Forms;
using BLL;
using Melsazo;
using System.Security.Cryptography;
using System.Xml;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class ReclosingConfigForm : BasicForm
    {
        /// <summary>
        /// Supplies the OBIS code, class ID and attribute used by both the read and the set
        /// request; when null, neither request is sent.
        /// </summary>
        SmartSet.Forms.Read.DataItem dataItemClass;
        /// <summary>
        /// Channel shared by read and set; its GetClassDLMS.ErrorMessage is shown when a set fails.
        /// </summary>
        DLMSOperator dlmsOper;
        public ReclosingConfigForm(SmartSet.Forms.Read.DataItem dataitem, DLMSOperator dlmsoper)
        {
            InitializeComponent();
            dataItemClass = dataitem;
            dlmsOper = dlmsoper;
        }

        /// <summary>
        /// Global.End sits in finally, so it runs after both success and failure.
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadOBISValue();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns true only when the reply holds exactly seven children and all of them parse; a
        /// null data item gives false with no status message.
        /// </summary>
        private bool ReadOBISValue()
        {
            bool result = false;
            try
            {
                if (dataItemClass != null)
                {
                    // Only the first returned node is used, and its children are taken as the
                    // structure's fields.
                    XmlNodeList xmlNL = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, dataItemClass.oBis, Convert.ToUInt16(dataItemClass.ClassID), Convert.ToByte(dataItemClass.Attribute))[0].ChildNodes;
                    // Any count other than seven gives a failure status and leaves the boxes
                    // unchanged.
                    if (xmlNL.Count == 7)
                    {

                        ReclosingConfiguration reclosingConfiguration = new ReclosingConfiguration();
                        // Indices 0 to 6 must keep the same order as the elements built in
                        // SetOBISValue. Values are hex, so "3C" becomes 60; text outside the
                        // target type's range throws OverflowException, and bad hex throws
                        // FormatException.
                        reclosingConfiguration.NumberofReclosing = Convert.ToByte(xmlNL[0].Attributes[0].Value, 16);
                        reclosingConfiguration.MiddleTimeoutNorm = Convert.ToUInt16(xmlNL[1].Attributes[0].Value, 16);
                        reclosingConfiguration.NormalfinalState = Convert.ToByte(xmlNL[2].Attributes[0].Value, 16);
                        reclosingConfiguration.NumberofReclosingNumber = Convert.ToByte(xmlNL[3].Attributes[0].Value, 16);
                        reclosingConfiguration.MiddleTimeoutEmg = Convert.ToUInt16(xmlNL[4].Attributes[0].Value, 16);
                        reclosingConfiguration.EmergencyfinalState = Convert.ToByte(xmlNL[5].Attributes[0].Value, 16);
                        reclosingConfiguration.EndTimeout = Convert.ToUInt16(xmlNL[6].Attributes[0].Value, 16);

                        // Boxes are filled only after all seven fields parse, so a parse error
                        // leaves the old values on screen.
                        txt_NumberOfReclosing.Text = reclosingConfiguration.NumberofReclosing.ToString();
                        txt_MiddleTimeoutNorm.Text = reclosingConfiguration.MiddleTimeoutNorm.ToString();
                        txt_NormalfinalState.Text = reclosingConfiguration.NormalfinalState.ToString();
                        txt_NumberOfReclosintNumber.Text = reclosingConfiguration.NumberofReclosingNumber.ToString();
                        txt_MiddleTimeoutEmg.Text = reclosingConfiguration.MiddleTimeoutEmg.ToString();
                        txt_EmergencyfinalState.Text = reclosingConfiguration.EmergencyfinalState.ToString();
                        txt_EndTimeOut.Text = reclosingConfiguration.EndTimeout.ToString();
                        result = true;
                        ShowStatusText(Const.S_Read + "reclosing configuration "+Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read+"reclosing configuration " +Const.S_Fail, en_state.en_error);
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return result;
        }

        /// <summary>
        /// Returns false when any box is empty or the data item is null; otherwise it returns the
        /// result of the send.
        /// </summary>
        private bool SetOBISValue()
        {
            if (!string.IsNullOrEmpty(txt_NumberOfReclosing.Text) && !string.IsNullOrEmpty(txt_MiddleTimeoutNorm.Text) && !string.IsNullOrEmpty(txt_NormalfinalState.Text) &&
                !string.IsNullOrEmpty(txt_NumberOfReclosintNumber.Text) && !string.IsNullOrEmpty(txt_MiddleTimeoutEmg.Text) && !string.IsNullOrEmpty(txt_EmergencyfinalState.Text) &&
                !string.IsNullOrEmpty(txt_EndTimeOut.Text))
            {
                ReclosingConfiguration reclosingConfiguration = new ReclosingConfiguration();
                // Parsed as decimal, unlike the read side; "256" throws OverflowException for a
                // byte field and whitespace throws FormatException, and btn_Set_Click reports
                // both.
                reclosingConfiguration.NumberofReclosing = Convert.ToByte(txt_NumberOfReclosing.Text);
                reclosingConfiguration.MiddleTimeoutNorm = Convert.ToUInt16(txt_MiddleTimeoutNorm.Text);
                reclosingConfiguration.NormalfinalState = Convert.ToByte(txt_NormalfinalState.Text);
                reclosingConfiguration.NumberofReclosingNumber = Convert.ToByte(txt_NumberOfReclosintNumber.Text);
                reclosingConfiguration.MiddleTimeoutEmg = Convert.ToUInt16(txt_MiddleTimeoutEmg.Text);
                reclosingConfiguration.EmergencyfinalState = Convert.ToByte(txt_EmergencyfinalState.Text);
                reclosingConfiguration.EndTimeout = Convert.ToUInt16(txt_EndTimeOut.Text);


                if (dataItemClass != null)
                {
                    XmlDocument xd = new XmlDocument();
                    XmlElement root = xd.CreateElement("Structure");
                    // The count is written as four hex digits and matches the seven children
                    // appended below.
                    root.SetAttribute("Qty", "0007");

                    XmlElement xe = xd.CreateElement("Unsigned");
                    // Byte fields use two hex digits, so 5 becomes "05".
                    xe.SetAttribute("Value", reclosingConfiguration.NumberofReclosing.ToString("X2"));
                    root.AppendChild(xe);

                    XmlElement xe1 = xd.CreateElement("LongUnsigned");
                    // Timeouts are 16-bit and use four hex digits, so 60 becomes "003C".
                    xe1.SetAttribute("Value", reclosingConfiguration.MiddleTimeoutNorm.ToString("X4"));
                    root.AppendChild(xe1);

                    XmlElement xe2 = xd.CreateElement("Enum");
                    // Enum values are written as two hex digits, so 10 becomes "0A", matching the
                    // read side, which parses the same field as hex.
                    xe2.SetAttribute("Value", Convert.ToInt16(reclosingConfiguration.NormalfinalState).ToString("X2"));
                    root.AppendChild(xe2);

                    XmlElement xe3 = xd.CreateElement("Unsigned");
                    xe3.SetAttribute("Value", reclosingConfiguration.NumberofReclosingNumber.ToString("X2"));
                    root.AppendChild(xe3);

                    XmlElement xe4 = xd.CreateElement("LongUnsigned");
                    xe4.SetAttribute("Value", reclosingConfiguration.MiddleTimeoutEmg.ToString("X4"));
                    root.AppendChild(xe4);

                    XmlElement xe5 = xd.CreateElement("Enum");
                    xe5.SetAttribute("Value", Convert.ToInt16(reclosingConfiguration.EmergencyfinalState).ToString("X2"));
                    root.AppendChild(xe5);

                    XmlElement xe6 = xd.CreateElement("LongUnsigned");
                    xe6.SetAttribute("Value", reclosingConfiguration.EndTimeout.ToString("X4"));
                    root.AppendChild(xe6);

                    // The request is sent with the same OBIS code, class ID and attribute that the
                    // read uses.
                    if (Global.Set_DirectlySendAndRecvXml(xd,dlmsOper, dataItemClass.oBis, Convert.ToUInt16(dataItemClass.ClassID), Convert.ToByte(dataItemClass.Attribute), root))
                        return true;
                }
            }
            // Reached when a box is empty, the data item is null or the send fails.
            return false;
        }

        /// <summary>
        /// Exceptions from parsing or sending are shown in the catch, and the button is restored in
        /// finally.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (SetOBISValue())
                {
                    ShowStatusText(Const.S_Set + "reclosing configuration " + Const.S_Succ);
                }
                else
                {
                    // This message appears for an empty box or a null data item too, in which case
                    // the error text may not come from this send.
                    ShowStatusText(Const.S_Set + "reclosing configuration " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
    }
}
