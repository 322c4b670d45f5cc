/*
 * Reads communication-setup attributes from a meter one attribute at a time and hands each result
 * to ListViewAddDetail, with lvReadMeter as the target, as a label and text pair. Each Read method
 * is given an object of the matching setup class and asks it to read one attribute over the shared
 * dlmsOper connection. Only after that read call returns true does the method take the attribute's
 * value from the same object, format it and pass it on, so a failed read displays nothing.
 * List-valued attributes also get a section title through ListViewAddTitle. Small Get helpers and
 * inline switches turn numeric codes into labelled text, and most of them fall back to the bare
 * number for codes they do not list.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Utils;
using System.ServiceModel;
using System.Web;
using EncryDecryLib;
using System.Collections.Concurrent;
using DAL;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class MultiReadForm : BasicForm
    {
        /// <summary>
        /// 读取Mac Max Csma Backoffs
        /// </summary>
        /// <param name="g3PlcMacSetupClass"></param>
        /// <returns></returns>
        private bool ReadMacMaxCsmaBackoffs(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            // A null setup object returns false before dlmsOper is touched. A failed meter read
            // also returns false, so a caller gets the same result for a missing object as for a
            // read error and cannot tell them apart from the return value.
            if (g3PlcMacSetupClass != null)
            {
                // The read call runs first and fills MacMaxCsmaBackoffs on the object. The
                // property is read on the next line only when this call returns true, so the
                // displayed value always comes from a read that succeeded in this call.
                if (g3PlcMacSetupClass.ReadMacMaxCsmaBackoffs(this.dlmsOper))
                {
                    // The value is converted with ToString before display. When the read fails
                    // this line is skipped, ListViewAddDetail is not called, and the list view
                    // gets no row for this attribute.
                    ListViewAddDetail("Mac Max Csma Backoffs", g3PlcMacSetupClass.MacMaxCsmaBackoffs.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Mac Min Be
        /// </summary>
        /// <param name="g3PlcMacSetupClass"></param>
        /// <returns></returns>
        private bool ReadMacMinBe(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                // Same check, read and display sequence as ReadMacMaxCsmaBackoffs, but on the
                // MacMinBe attribute. Its label is written without spaces, unlike the spaced
                // labels of the neighbouring MAC readers.
                if (g3PlcMacSetupClass.ReadMacMinBe(this.dlmsOper))
                {
                    ListViewAddDetail("MacMinBe", g3PlcMacSetupClass.MacMinBe.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Mac发送数据包数 (Mac Tx Data Packet Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacTxDataPacketCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            // The counter readers from here to ReadMacRxDataBroadcastCount share one shape. A null
            // counters object gives false. Otherwise one counter is read over dlmsOper and, on
            // success, displayed under its own English label.
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacTxDataPacketCount(this.dlmsOper))
                {
                    // Unlike the setup readers above, the counter value is passed to
                    // ListViewAddDetail as it is, with no ToString call. Its text form is
                    // therefore decided by the counters object's property rather than by this
                    // method.
                    ListViewAddDetail("Mac Tx Data Packet Count", g3PlcMacLayerCountersClss.MacTxDataPacketCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Mac接收数据包数 (Mac Rx Data Packet Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacRxDataPacketCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                // Each counter has its own read call on the counters object. A failed read of one
                // counter returns false from this method only and does not undo rows already shown
                // for other counters.
                if (g3PlcMacLayerCountersClss.ReadMacRxDataPacketCount(this.dlmsOper))
                {
                    ListViewAddDetail("Mac Rx Data Packet Count", g3PlcMacLayerCountersClss.MacRxDataPacketCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Mac发送命令数(Mac Tx Cmd Packet Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacTxCmdPacketCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacTxCmdPacketCount(this.dlmsOper))
                {
                    // The label text matches the English part of the summary above; the row
                    // appears only after ReadMacTxCmdPacketCount returned true.
                    ListViewAddDetail("Mac Tx Cmd Packet Count", g3PlcMacLayerCountersClss.MacTxCmdPacketCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Mac接收命令数 (Mac Rx Cmd Packet Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacRxCmdPacketCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacRxCmdPacketCount(this.dlmsOper))
                {
                    ListViewAddDetail("Mac Rx Cmd Packet Count", g3PlcMacLayerCountersClss.MacRxCmdPacketCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取载波CSMA失败次数 (Mac CSMA Fail Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacCsmaFailCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                // The CSMA failure count is read on its own, with no dependency on the other
                // counters, so readers may be called in any order.
                if (g3PlcMacLayerCountersClss.ReadMacCsmaFailCount(this.dlmsOper))
                {
                    ListViewAddDetail("Mac CSMA Fail Count", g3PlcMacLayerCountersClss.MacCsmaFailCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取载波信道无响应Nak次数 (Mac CSMA No Ack Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacCsmaNoAckCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacCsmaNoAckCount(this.dlmsOper))
                {
                    // Shown under "Mac CSMA No Ack Count"; if the read fails the method returns
                    // false and no row is added.
                    ListViewAddDetail("Mac CSMA No Ack Count", g3PlcMacLayerCountersClss.MacCsmaNoAckCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取载波信道编码不正确次数(Mac Bad Crc Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacBadCrcCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacBadCrcCount(this.dlmsOper))
                {
                    // The CRC error counter follows the same pattern as the other counters: its
                    // value is displayed without conversion, and only when the read succeeded.
                    ListViewAddDetail("Mac Bad Crc Count", g3PlcMacLayerCountersClss.MacBadCrcCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取载波广播发送次数 (Mac Tx Data Broadcast Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacTxDataBroadcastCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacTxDataBroadcastCount(this.dlmsOper))
                {
                    // The broadcast counters are read and shown separately for transmit and
                    // receive, so each needs its own reader call to appear.
                    ListViewAddDetail("Mac Tx Data Broadcast Count", g3PlcMacLayerCountersClss.MacTxDataBroadcastCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取载波广播接收次数 (Mac Rx Data Broadcast Count)
        /// </summary>
        /// <param name="g3PlcMacLayerCountersClss"></param>
        /// <returns></returns>
        private bool ReadMacRxDataBroadcastCount(G3PlcMacLayerCounters g3PlcMacLayerCountersClss)
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacRxDataBroadcastCount(this.dlmsOper))
                {
                    // Last of the MAC counter readers. Like the others, it returns false for a
                    // null counters object.
                    ListViewAddDetail("Mac Rx Data Broadcast Count", g3PlcMacLayerCountersClss.MacRxDataBroadcastCount, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取工作模式
        /// </summary>
        /// <param name="autoConnectClass"></param>
        /// <returns></returns>
        private bool ReadMode(AutoConnectClass autoConnectClass)
        {
            // The auto-connect readers check only their argument. dlmsOper is passed on without
            // the extra null test that the HDLC readers further down perform.
            if (autoConnectClass != null)
            {
                if (autoConnectClass.ReadMode(this.dlmsOper))
                {
                    // The mode byte goes through GetMode so that the row shows both the code and
                    // its meaning. For example, mode 1 appears as "(1)auto dialling allowed
                    // anytime".
                    ListViewAddDetail("Mode", GetMode(autoConnectClass.Mode), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 返回当前工作模式的说明
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private string GetMode(byte mode)
        {
            // Starting from the plain number keeps unlisted codes readable. Mode 7 or mode 100
            // matches no case and is returned as "7" or "100".
            string strMode = mode.ToString();
            // Only codes 0 to 6 and 101 to 104 have text. Every value in the gap, 7 to 100, and
            // above 104 leaves the number set just above. There is no default branch.
            switch (mode)
            {
                case 0: strMode = "(0)no auto dialling"; break;
                case 1: strMode = "(1)auto dialling allowed anytime"; break;
                case 2: strMode = "(2)auto dialling allowed within the validity time of the calling window"; break;
                // Escaped quotes put literal double quotes around regular and alarm inside the
                // displayed text.
                case 3: strMode = "(3)\"regular\" auto dialling allowed within the validity time of the calling window; \"alarm\" initiated auto dialling allowed anytime"; break;
                case 4: strMode = "(4)SMS sending via Public Land Mobile Network (PLMN)"; break;
                case 5: strMode = "(5)SMS sending via PSTN"; break;
                case 6: strMode = "(6)email sending"; break;
                case 101: strMode = "(101) the device is permanently connected to the communication network"; break;
                case 102: strMode = "(102) the device is permanently connected to the communication network within the validity time of the calling window.The device is disconnected outside the calling window. No connection possible outside the calling window"; break;
                case 103: strMode = "(103) the device is permanently connected to the communication network within the validity time of the calling window.The device is disconnected outside the calling window but it connects to the communication network as soon as the connect method is invoked"; break;
                case 104: strMode = "(104) the device is usually disconnected. It connects to the communication network as soon as the connect method is invoked"; break;
            }
            return strMode;
        }

        /// <summary>
        /// 重拔打次数
        /// </summary>
        /// <param name="autoConnectClass"></param>
        /// <returns></returns>
        private bool ReadRepetitions(AutoConnectClass autoConnectClass)
        {
            if (autoConnectClass != null)
            {
                // Repetitions is displayed with ToString after a successful read; a null argument
                // or failed read returns false.
                if (autoConnectClass.ReadRepetitions(this.dlmsOper))
                {
                    ListViewAddDetail("Repetitions", autoConnectClass.Repetitions.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 重拔时间间隔s
        /// </summary>
        /// <param name="autoConnectClass"></param>
        /// <returns></returns>
        private bool ReadRepetitionDelay(AutoConnectClass autoConnectClass)
        {
            if (autoConnectClass != null)
            {
                // This overload takes an AutoConnectClass and is chosen by argument type. The
                // PushSetupClass overload below passes the same "Repetition Delay" label, so rows
                // from both are told apart only by where they sit in the list.
                if (autoConnectClass.ReadRepetitionDelay(this.dlmsOper))
                {
                    ListViewAddDetail("Repetition Delay", autoConnectClass.RepetitionDelay.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 电话号码列表
        /// </summary>
        /// <param name="autoConnectClass"></param>
        /// <returns></returns>
        private bool ReadDestinationList(AutoConnectClass autoConnectClass)
        {
            if (autoConnectClass != null)
            {
                if (autoConnectClass.ReadDestinationList(this.dlmsOper))
                {
                    // Starts empty, so a successful read of a list with no entries still produces
                    // one row, with empty text.
                    string strDestination = string.Empty;
                    foreach (string destination in autoConnectClass.DestinationList)
                    {
                        // Each entry is converted by Global.OctetStringToString and followed by ";
                        // ". Two entries A and B give "A; B; ", with a trailing separator after
                        // the last one.
                        strDestination = strDestination + Global.OctetStringToString(destination) + "; ";
                    }
                    // All destinations share one row under a single label, unlike the calling
                    // windows below, which get one row each.
                    ListViewAddDetail("Destination List", strDestination, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 窗口集合
        /// </summary>
        /// <param name="autoConnectClass"></param>
        /// <returns></returns>
        private bool ReadCallingWindow(AutoConnectClass autoConnectClass)
        {
            if (autoConnectClass != null)
            {
                if (autoConnectClass.ReadCallingWindow(this.dlmsOper))
                {
                    // A successful read can still leave CallingWindow null. That case skips the
                    // loop and still returns true, so a true result does not mean any window row
                    // was added.
                    List<WindowElement> lstCallingWindow = autoConnectClass.CallingWindow;
                    if (lstCallingWindow != null)
                    {
                        // The counter starts at 1 and becomes part of the label. Three windows
                        // appear as CallingWindow-1, CallingWindow-2 and CallingWindow-3.
                        int i = 1;
                        foreach (WindowElement item in lstCallingWindow)
                        {
                            // Start and end times of each window are both formatted by
                            // Global.CustomDateTimeToDateTimeFormatString and joined into one
                            // value string.
                            string strWindow = string.Format("StartTime:{0}; EndTime:{1}", Global.CustomDateTimeToDateTimeFormatString(item.StartTime), Global.CustomDateTimeToDateTimeFormatString(item.EndTime));
                            ListViewAddDetail("CallingWindow-" + i.ToString(), strWindow, this.lvReadMeter);
                            i++;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MAC地址
        /// </summary>
        /// <param name="macAddressSetupClass"></param>
        /// <returns></returns>
        private bool ReadMACAddress(MacAddressSetupClass macAddressSetupClass)
        {
            if (macAddressSetupClass != null)
            {
                if (macAddressSetupClass.ReadMACAddress(this.dlmsOper))
                {
                    // The MAC address is passed through unchanged, with no conversion in this
                    // method.
                    ListViewAddDetail("Mac Address", macAddressSetupClass.MacAddress, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读PushSetup的通信窗口
        /// </summary>
        /// <param name="pushSetupClass"></param>
        /// <returns></returns>
        private bool ReadCommunicationWindow(PushSetupClass pushSetupClass)
        {
            if (pushSetupClass != null)
            {
                // The push-setup readers read one attribute of the PushSetupClass each. Like the
                // others, they return false for a null object or a failed read.
                if (pushSetupClass.ReadCommunicationWindow(this.dlmsOper))
                {
                    List<WindowElement> lstCommunicationWindow = pushSetupClass.CommunicationWindow;
                    int i = 1;
                    // The title and Format hint are added only inside this test. A null list
                    // leaves no header at all, while an empty non-null list leaves the header and
                    // hint with no window rows beneath.
                    if (lstCommunicationWindow != null)
                    {
                        ListViewAddTitle("    Communication Window", this.lvReadMeter);
                        // The hint row describes the layout of the date strings that follow; it is
                        // added once, before the loop.
                        ListViewAddDetail("Format:", "Start time(yyyy-mm-dd week hour:min:sec)    End time(yyy-mm-dd Week hour:min:sec)", this.lvReadMeter);
                        foreach (WindowElement item in lstCommunicationWindow)
                        {
                            string strWindow = string.Format("Start time:{0}; End time:{1}", Global.CustomDateTimeToDateTimeFormatString(item.StartTime), Global.CustomDateTimeToDateTimeFormatString(item.EndTime));
                            // Rows are labelled only with their 1-based index, so they rely on the
                            // title above for context: the first window is "1", the second "2".
                            ListViewAddDetail(i.ToString(), strWindow, this.lvReadMeter);
                            i++;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读PushSetup的推送对象属性
        /// </summary>
        /// <param name="pushSetupClass"></param>
        /// <returns></returns>
        private bool ReadPushObjectList(PushSetupClass pushSetupClass)
        {
            if (pushSetupClass != null)
            {
                // PushObjectList is read only after this call succeeds; a null list is treated as
                // success with no title and no rows.
                if (pushSetupClass.ReadPushObjectList(this.dlmsOper))
                {
                    List<CaptureObject> lstPushObject = pushSetupClass.PushObjectList;
                    if (lstPushObject != null)
                    {
                        ListViewAddTitle("    Push Object List", this.lvReadMeter);
                        int i = 1;
                        foreach (CaptureObject item in lstPushObject)
                        {
                            // Each capture object becomes one row of class id, logical name,
                            // attribute index and data index. The OBIS value goes through
                            // Common.Common.Hex2OBISCode so that it is shown in OBIS form rather
                            // than raw.
                            string strPushObject = string.Format("ClassId:{0}; Logical Name:{1}; Attribute Index:{2}; DataIndex:{3}",
                                                                item.ClassId.ToString(),
                                                                Common.Common.Hex2OBISCode(item.OBIS),
                                                                item.AttributeIndex.ToString(),
                                                                item.DataIndex.ToString());

                            ListViewAddDetail(i.ToString(), strPushObject, this.lvReadMeter);
                            i++;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取发送目标和方式
        /// </summary>
        /// <param name="pushSetupClass"></param>
        /// <returns></returns>
        private bool ReadSendDestAndMeth(PushSetupClass pushSetupClass)
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadSendDestAndMeth(this.dlmsOper))
                {
                    // The section title is added as soon as the read succeeds, before any field is
                    // formatted.
                    ListViewAddTitle("    Send destination and method", this.lvReadMeter);
                    SendDestinationAndMethodType sendDestAndMethod = pushSetupClass.SendDestinationAndMethod;
                    string strService = sendDestAndMethod.ServiceType.ToString();
                    // ServiceType codes 0 to 5 get a name, e.g. 1 shows as "(1)UDP". Any other
                    // code matches no case and keeps the bare number set on the line above.
                    switch (sendDestAndMethod.ServiceType)
                    {
                        case 0: strService = "(0)TCP"; break;
                        case 1: strService = "(1)UDP"; break;
                        case 2: strService = "(2)FTP"; break;
                        case 3: strService = "(3)SMTP"; break;
                        case 4: strService = "(4)SMS"; break;
                        case 5: strService = "(5)NONE"; break;
                    }
                    ListViewAddDetail("Service", strService, this.lvReadMeter);
                    // The destination uses the same OctetStringToString conversion as the
                    // auto-connect destination list.
                    ListViewAddDetail("Destination", Global.OctetStringToString(sendDestAndMethod.Destination), this.lvReadMeter);

                    string strMessage = sendDestAndMethod.MessageType.ToString();
                    // MessageType codes 0 to 2 are named, e.g. 2 shows as "(2)NONE". A code such
                    // as 3 stays "3" because there is no default branch.
                    switch (sendDestAndMethod.MessageType)
                    {
                        case 0: strMessage = "(0)COSEM APDU"; break;
                        case 1: strMessage = "(1)XML COSEM APDU"; break;
                        case 2: strMessage = "(2)NONE"; break;
                    }
                    ListViewAddDetail("Message", strMessage, this.lvReadMeter);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Randomisation Start Interval
        /// </summary>
        /// <param name="pushSetupClass"></param>
        /// <returns></returns>
        private bool ReadRandStartIntvl(PushSetupClass pushSetupClass)
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadRandStartIntvl(this.dlmsOper))
                {
                    // The randomisation start interval is shown as a plain number with ToString;
                    // no unit is added to the label.
                    ListViewAddDetail("Randomisation Start Interval", pushSetupClass.RandomisationStartInterval.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Repetition Delay
        /// </summary>
        /// <param name="pushSetupClass"></param>
        /// <returns></returns>
        private bool ReadRepetitionDelay(PushSetupClass pushSetupClass)
        {
            if (pushSetupClass != null)
            {
                // PushSetupClass overload of ReadRepetitionDelay. It uses the same label as the
                // auto-connect overload above.
                if (pushSetupClass.ReadRepetitionDelay(this.dlmsOper))
                {
                    ListViewAddDetail("Repetition Delay", pushSetupClass.RepetitionDelay.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Number of Retries
        /// </summary>
        /// <param name="pushSetupClass"></param>
        /// <returns></returns>
        private bool ReadNumberOfRetries(PushSetupClass pushSetupClass)
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadNumberOfRetries(this.dlmsOper))
                {
                    // NumberOfRetries is displayed with ToString once its read has succeeded.
                    ListViewAddDetail("Number Of Retries", pushSetupClass.NumberOfRetries.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IPv4配置参数
        /// </summary>
        /// <param name="iPv4SetupClass"></param>
        /// <returns></returns>
        private bool ReadDLReference(IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                // The IPv4 readers each read one attribute of the IPv4SetupClass. A failure in one
                // does not stop the caller from running the others.
                if (iPv4SetupClass.ReadDLReference(this.dlmsOper))
                {
                    // DlReference goes through Hex2OBISCode, the same conversion used for push
                    // object names and the TCP-UDP IP reference, so it is displayed as an OBIS
                    // code.
                    ListViewAddDetail("DlReference", Common.Common.Hex2OBISCode(iPv4SetupClass.DlReference), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IPv4配置参数
        /// </summary>
        /// <param name="iPv4SetupClass"></param>
        /// <returns></returns>
        private bool ReadIPAddress(IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                if (iPv4SetupClass.ReadIPAddress(this.dlmsOper))
                {
                    // Unlike DlReference, the address values in this group are passed to
                    // ListViewAddDetail unchanged.
                    ListViewAddDetail("IpAddress", iPv4SetupClass.IpAddress, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IPv4配置参数
        /// </summary>
        /// <param name="iPv4SetupClass"></param>
        /// <returns></returns>
        private bool ReadSubnetMask(IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                if (iPv4SetupClass.ReadSubnetMask(this.dlmsOper))
                {
                    ListViewAddDetail("SubnetMask", iPv4SetupClass.SubnetMask, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IPv4配置参数
        /// </summary>
        /// <param name="iPv4SetupClass"></param>
        /// <returns></returns>
        private bool ReadGatewayIPAddress(IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                if (iPv4SetupClass.ReadGatewayIPAddress(this.dlmsOper))
                {
                    ListViewAddDetail("GatewayIpAddress", iPv4SetupClass.GatewayIpAddress, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IPv4配置参数
        /// </summary>
        /// <param name="iPv4SetupClass"></param>
        /// <returns></returns>
        private bool ReadUseDHCPFlag(IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                if (iPv4SetupClass.ReadUseDHCPFlag(this.dlmsOper))
                {
                    // The flag is turned into the literal text "True" or "False" with a
                    // conditional expression rather than ToString.
                    ListViewAddDetail("UseDhcpFlag", iPv4SetupClass.UseDhcpFlag ? "True" : "False", this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IPv4配置参数
        /// </summary>
        /// <param name="iPv4SetupClass"></param>
        /// <returns></returns>
        private bool ReadPrimaryDNSAddress(IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                if (iPv4SetupClass.ReadPrimaryDNSAddress(this.dlmsOper))
                {
                    ListViewAddDetail("PrimaryDnsAddress", iPv4SetupClass.PrimaryDnsAddress, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IPv4配置参数
        /// </summary>
        /// <param name="iPv4SetupClass"></param>
        /// <returns></returns>
        private bool ReadSecondaryDNSAddress(IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                if (iPv4SetupClass.ReadSecondaryDNSAddress(this.dlmsOper))
                {
                    // Last IPv4 reader; the secondary DNS address is shown as read, like the
                    // primary one.
                    ListViewAddDetail("SecondaryDnsAddress", iPv4SetupClass.SecondaryDnsAddress, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取TCP_UDP_Setup配置参数
        /// </summary>
        /// <param name="tcpUdpSetupClass"></param>
        /// <returns></returns>
        private bool ReadTcpUdpPort(TcpUdpSetupClass tcpUdpSetupClass)
        {
            if (tcpUdpSetupClass != null)
            {
                // The TCP-UDP readers check only their argument, as the IPv4 readers do. Each
                // displays one attribute of TcpUdpSetupClass.
                if (tcpUdpSetupClass.ReadTcpUdpPort(this.dlmsOper))
                {
                    ListViewAddDetail("Tcp-Udp Port", tcpUdpSetupClass.PortTcpUdp.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取TCP_UDP_Setup配置参数
        /// </summary>
        /// <param name="tcpUdpSetupClass"></param>
        /// <returns></returns>
        private bool ReadIPReference(TcpUdpSetupClass tcpUdpSetupClass)
        {
            if (tcpUdpSetupClass != null)
            {
                if (tcpUdpSetupClass.ReadIPReference(this.dlmsOper))
                {
                    // IpReference is displayed in OBIS form through Hex2OBISCode rather than as
                    // raw text.
                    ListViewAddDetail("Ip Reference", Common.Common.Hex2OBISCode(tcpUdpSetupClass.IpReference), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取TCP_UDP_Setup配置参数
        /// </summary>
        /// <param name="tcpUdpSetupClass"></param>
        /// <returns></returns>
        private bool ReadMSS(TcpUdpSetupClass tcpUdpSetupClass)
        {
            if (tcpUdpSetupClass != null)
            {
                if (tcpUdpSetupClass.ReadMSS(this.dlmsOper))
                {
                    ListViewAddDetail("MSS", tcpUdpSetupClass.Mss.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取TCP_UDP_Setup配置参数
        /// </summary>
        /// <param name="tcpUdpSetupClass"></param>
        /// <returns></returns>
        private bool ReadNbOfSimConn(TcpUdpSetupClass tcpUdpSetupClass)
        {
            if (tcpUdpSetupClass != null)
            {
                if (tcpUdpSetupClass.ReadNbOfSimConn(this.dlmsOper))
                {
                    ListViewAddDetail("Nb Of Sim Conn", tcpUdpSetupClass.NbOfSimConn.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取TCP_UDP_Setup配置参数
        /// </summary>
        /// <param name="tcpUdpSetupClass"></param>
        /// <returns></returns>
        private bool ReadInactivityTimeOut(TcpUdpSetupClass tcpUdpSetupClass)
        {
            if (tcpUdpSetupClass != null)
            {
                if (tcpUdpSetupClass.ReadInactivityTimeOut(this.dlmsOper))
                {
                    // TcpUdpSetupClass overload of ReadInactivityTimeOut. Its label carries no
                    // unit, unlike the HDLC overload further down, which labels seconds.
                    ListViewAddDetail("Inactivity TimeOut", tcpUdpSetupClass.InactivityTimeOut.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取镜像的通信速率
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadCommSpeed(IecHdlcSetupClass iecHdlcSetupClass)
        {
            // The HDLC readers also require dlmsOper to be non-null and return false before any
            // read is attempted when there is no connection object.
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadCommSpeed(this.dlmsOper))
                {
                    // The initial ToString value is replaced on every branch below, so it is only
                    // a starting value.
                    string strCommSpeed = iecHdlcSetupClass.CommSpeed.ToString();
                    // Codes 8 and 9 are named here before the enum cast: 8 shows as "8-Baud57600"
                    // and 9 as "9-Baud115200". Every other code is cast to BaudrateEnum and named
                    // by GetPortCommSpeed.
                    if (iecHdlcSetupClass.CommSpeed == 8)
                    {
                        strCommSpeed = "8-Baud57600";
                    }
                    else if (iecHdlcSetupClass.CommSpeed == 9)
                    {
                        strCommSpeed = "9-Baud115200";
                    }
                    else
                        strCommSpeed = GetPortCommSpeed((BaudrateEnum)iecHdlcSetupClass.CommSpeed);

                    ListViewAddDetail("Comm Speed", strCommSpeed, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadWindowSizeTransmit(IecHdlcSetupClass iecHdlcSetupClass)
        {
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadWindowSizeTransmit(this.dlmsOper))
                {
                    // Window sizes for transmit and receive are read by separate calls and shown
                    // as plain numbers.
                    ListViewAddDetail("Window Size Transmit", iecHdlcSetupClass.WindowSizeTransmit.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadWindowSizeReceive(IecHdlcSetupClass iecHdlcSetupClass)
        {
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadWindowSizeReceive(this.dlmsOper))
                {
                    ListViewAddDetail("Window Size Receive", iecHdlcSetupClass.WindowSizeReceive.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadMaxInfoLengthTransmit(IecHdlcSetupClass iecHdlcSetupClass)
        {
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadMaxInfoLengthTransmit(this.dlmsOper))
                {
                    // The transmit maximum information field length is read into
                    // MaxInfoFieldLengthTransmit; the label shortens the name.
                    ListViewAddDetail("Max Info Length Transmit", iecHdlcSetupClass.MaxInfoFieldLengthTransmit.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadMaxInfoLengthReceive(IecHdlcSetupClass iecHdlcSetupClass)
        {
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadMaxInfoLengthReceive(this.dlmsOper))
                {
                    ListViewAddDetail("Max Info Length Receive", iecHdlcSetupClass.MaxInfoFieldLengthReceive.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadInterOctetTimeOut(IecHdlcSetupClass iecHdlcSetupClass)
        {
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadInterOctetTimeOut(this.dlmsOper))
                {
                    // The unit is given only in the label text (milliseconds); the value itself is
                    // shown unconverted.
                    ListViewAddDetail("Inter octet time out(millisec)", iecHdlcSetupClass.InterOctetTimeOut.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadInactivityTimeOut(IecHdlcSetupClass iecHdlcSetupClass)
        {
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadInactivityTimeOut(this.dlmsOper))
                {
                    // HDLC overload of ReadInactivityTimeOut, chosen by the IecHdlcSetupClass
                    // argument. Its label gives the unit as seconds.
                    ListViewAddDetail("Inactivity time out(sec)", iecHdlcSetupClass.InactivityTimeOut.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="iecHdlcSetupClass"></param>
        /// <returns></returns>
        private bool ReadDeviceAddress(IecHdlcSetupClass iecHdlcSetupClass)
        {
            if (iecHdlcSetupClass != null && this.dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadDeviceAddress(this.dlmsOper))
                {
                    // DeviceAddress is displayed in decimal through ToString.
                    ListViewAddDetail("Device Address", iecHdlcSetupClass.DeviceAddress.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取自定义证书状态
        /// </summary>
        /// <param name="DataClass"></param>
        /// <returns></returns>
        private bool ReadCetusStatus(DataClass DataClass)
        {
            // Only dlmsOper is checked here. The status is fetched with the generic DataClass.Get,
            // and the result is taken from its Value property.
            if (this.dlmsOper != null)
            {
                if (DataClass.Get(this.dlmsOper))
                {
                    // Value must hold a CertificateType. The explicit cast throws an
                    // InvalidCastException for any other type, and that exception leaves this
                    // method instead of a false result.
                    Melsazo.DLMS.CertificateType cetusStatus = (CertificateType)DataClass.Value;
                    // LED source, demand and energy codes are cast to int and named by the helpers
                    // below. LED rate and status are shown with ToString only.
                    ListViewAddDetail("LED_source", GetCetusStatusLED_source((int)cetusStatus.certification_LED_source), this.lvReadMeter);
                    ListViewAddDetail("LED_rate", cetusStatus.certification_LED_rate.ToString(), this.lvReadMeter);
                    ListViewAddDetail("Status", cetusStatus.certification_status.ToString(), this.lvReadMeter);
                    ListViewAddDetail("Demand", GetCetusStatusDemand((int)cetusStatus.Demand), this.lvReadMeter);
                    ListViewAddDetail("Engergy", GetCetusStatusEnergy((int)cetusStatus.Engergy), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps LED source codes to text that also shows the code in hex. Codes 3, 60 (0x3C) and
        /// 192 (0xC0) have their own text. Code 0 and every code not listed fall to the default
        /// branch and get the same no-change text.
        /// </summary>
        private string GetCetusStatusLED_source(int index)
        {
            string str = index.ToString();
            switch (index)
            {
                case 0:
                    str = "(0x00):No Change(Default)";
                    break;
                case 3:
                    str = "(0x03):import\\export active";
                    break;
                case 60:
                    str = "(0x3C):reactive Q1\\2\\3\\4";
                    break;
                case 192:
                    str = "(0xC0):apparent import\\export";
                    break;
                default:
                    str = "(0x00):No Change(Default)";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Codes 0 to 5 name how many decimals demand is shown with in kW, e.g. 3 gives "2 Decimal
        /// = x.12 kW". With no default branch, a code such as 6 keeps its plain number.
        /// </summary>
        private string GetCetusStatusDemand(int index)
        {
            string str = index.ToString();
            switch (index)
            {
                case 0:
                    str = "No Change(Default)";
                    break;
                case 1:
                    str = "No Decimals =  x kW";
                    break;
                case 2:
                    str = "1 Decimal = x.1 kW";
                    break;
                case 3:
                    str = "2 Decimal = x.12 kW";
                    break;
                case 4:
                    str = "3 Decimal = x.123 kW";
                    break;
                case 5:
                    str = "4 Decimal = x.1234 kW";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Same code table as GetCetusStatusDemand, but in kWh for energy, e.g. 1 gives "No
        /// Decimals =  x kWh". Codes above 5 stay as bare numbers.
        /// </summary>
        private string GetCetusStatusEnergy(int index)
        {
            string str = index.ToString();
            switch (index)
            {
                case 0:
                    str = "No Change(Default)";
                    break;
                case 1:
                    str = "No Decimals =  x kWh";
                    break;
                case 2:
                    str = "1 Decimal = x.1 kWh";
                    break;
                case 3:
                    str = "2 Decimal = x.12 kWh";
                    break;
                case 4:
                    str = "3 Decimal = x.123 kWh";
                    break;
                case 5:
                    str = "4 Decimal = x.1234 kWh";
                    break;
            }
            return str;
        }

        /// <summary>
        /// 读取MBus master port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadPort1CommSpeed(MBusPortSetupClass mBusPortSetupClass)
        {
            // The MBus readers check only the setup object, not dlmsOper. Each port's speed code
            // is cast to BaudrateEnum and named by GetPortCommSpeed, without the special 8 and 9
            // handling that ReadCommSpeed uses.
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort1CommSpeed(this.dlmsOper))
                {
                    // The label prefix "MBus master port setup-" plus the port number keeps the
                    // four port rows distinct in the list.
                    ListViewAddDetail("MBus master port setup-Port 1 Comm Speed", GetPortCommSpeed((BaudrateEnum)mBusPortSetupClass.Port1CommSpeed), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MBus master port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadPort2CommSpeed(MBusPortSetupClass mBusPortSetupClass)
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort2CommSpeed(this.dlmsOper))
                {
                    // Port 2 speed follows the same cast and naming as port 1 and is read by its
                    // own call.
                    ListViewAddDetail("MBus master port setup-Port 2 Comm Speed", GetPortCommSpeed((BaudrateEnum)mBusPortSetupClass.Port2CommSpeed), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MBus master port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadPort3CommSpeed(MBusPortSetupClass mBusPortSetupClass)
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort3CommSpeed(this.dlmsOper))
                {
                    ListViewAddDetail("MBus master port setup-Port 3 Comm Speed", GetPortCommSpeed((BaudrateEnum)mBusPortSetupClass.Port3CommSpeed), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MBus master port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadPort4CommSpeed(MBusPortSetupClass mBusPortSetupClass)
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort4CommSpeed(this.dlmsOper))
                {
                    // Last master-port reader. Its row is added only when ReadPort4CommSpeed
                    // returned true.
                    ListViewAddDetail("MBus master port setup-Port 4 Comm Speed", GetPortCommSpeed((BaudrateEnum)mBusPortSetupClass.Port4CommSpeed), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MBus slave port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadDefaultBaud(MBusPortSetupClass mBusPortSetupClass)
        {
            if (mBusPortSetupClass != null)
            {
                // The slave-port readers call the ReadSlave methods of the same
                // MBusPortSetupClass. Their labels use the "MBus slave port setup-" prefix.
                if (mBusPortSetupClass.ReadSlaveDefaultBaud(this.dlmsOper))
                {
                    ListViewAddDetail("MBus slave port setup-Default Baud", GetPortCommSpeed((BaudrateEnum)mBusPortSetupClass.SlaveDefalutBaud), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MBus slave port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadAvailBaud(MBusPortSetupClass mBusPortSetupClass)
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadSlaveAvailBaud(this.dlmsOper))
                {
                    // The available baud value is cast to BaudrateEnum as one code, the same way
                    // as the default baud.
                    ListViewAddDetail("MBus slave port setup-Avail Baud", GetPortCommSpeed((BaudrateEnum)mBusPortSetupClass.SlaveAvailBaud), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MBus slave port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadAddrState(MBusPortSetupClass mBusPortSetupClass)
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadSlaveAddrState(this.dlmsOper))
                {
                    // AddrState 0 shows as "(0) Not assigned" and 1 as "(1) Assigned". Any other
                    // value, such as 2, is shown as its bare number by the final ToString.
                    ListViewAddDetail("MBus slave port setup-Addr State", mBusPortSetupClass.SlaveAddrState == 0 ? "(0) Not assigned" : mBusPortSetupClass.SlaveAddrState == 1 ? "(1) Assigned" : mBusPortSetupClass.SlaveAddrState.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取MBus slave port配置参数
        /// </summary>
        /// <param name="mBusPortSetupClass"></param>
        /// <returns></returns>
        private bool ReadBusAddress(MBusPortSetupClass mBusPortSetupClass)
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadSlaveBusAddress(this.dlmsOper))
                {
                    // The slave bus address is displayed in decimal through ToString after a
                    // successful read.
                    ListViewAddDetail("MBus slave port setup-Bus Address", mBusPortSetupClass.SlaveBusAddress.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
