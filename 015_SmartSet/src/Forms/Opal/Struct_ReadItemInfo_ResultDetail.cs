/*
 * Records the outcome of reading one item from one device. It holds the device number, IP, port
 * and 16-bit upper and lower addresses, the DateTime at which the read started and ended, a
 * success flag with result and message text, and the readItem it concerns.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Opal
{
    public struct Struct_ReadItemInfo_ResultDetail
    {
        public string DeviceNo;
        public string IP;
        public string Port;
        public UInt16 UpperAddr;
        public UInt16 LowerAddr;

        public DateTime StartReadTime;
        public DateTime EndReadTime;
        public bool IsSuccess;
        public string ReadResult;/// <读取结果 "未读取""成功""失败"
        public string Msg;
        /// 输出单项信息记录
        public Struct_ReadItemInfo readItem;

        /// <summary>
        /// 如果是读取负荷曲线  ，此处表示读取的天数
        /// </summary>
        public int readDaysWhenLoadProfileFailed;
    }
}
