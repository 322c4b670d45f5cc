/*
 * Reads a fixed batch of twelve meter objects through a supplied DLMSOperator, from the active
 * tariff, error and alarm registers to consumer messages, P3 settings and three event logs. The
 * constructor fills ItemList once, and Read walks it in order while reporting progress through the
 * inherited UpdateProgress.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    using BLL;

    public class OtherInfoClass : BaseClass
    {
        #region instance vars
        private BaseClass basicStatusClass;
        private DataItem activeTariff = new DataItem("Currently active tariff", "0.0.96.14.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem errorObject = new DataItem("Error Object", "0.0.97.97.0.255", 1, 2, RegisterType.Unsigned, "--");
        private DataItem alarmObject = new DataItem("Alarm Object(Alarm register)", "0.0.97.98.0.255", 1, 2, RegisterType.Unsigned, "--");
        private DataItem alarmFilter = new DataItem("Alarm filter", "0.0.97.98.10.255", 1, 2, RegisterType.Unsigned, "--");
        private DataItem consumeMessageText = new DataItem("Consumer Message Text", "0.0.96.13.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem consumeMessageCode = new DataItem("Consumer Message Code", "0.0.96.13.1.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem administrativeInOutP3 = new DataItem("Administrative in/out P3", "0.1.94.31.0.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// These five items are public fields rather than properties, but FillItemList adds them
        /// like the private ones, so Read includes them.
        /// </summary>
        public DataItem ConnectWatchdogTimerP3 = new DataItem("Connection watchdog timer P3", "0.1.94.31.2.255", 1, 2, RegisterType.LongUnsigned, "--");
        public DataItem ConfigObj = new DataItem("Configuration object", "0.1.94.31.3.255", 1, 2, RegisterType.Undefined, "--");
        public DataItem StandardEventLog = new DataItem("Standard event Log", "0.0.96.11.0.255", 1, 2, RegisterType.Undefined, "--");
        public DataItem FraudDetectLog = new DataItem("Fraud detection Log", "0.0.96.11.1.255", 1, 2, RegisterType.Undefined, "--");
        public DataItem DisConnectControlLog = new DataItem("Disconnector control Log", "0.0.96.11.2.255", 1, 2, RegisterType.Undefined, "--");
        #endregion

        public DataItem ActiveTariff { get => activeTariff; set => activeTariff = value; }
        public DataItem ErrorObject { get => errorObject; set => errorObject = value; }
        public DataItem AlarmObject { get => alarmObject; set => alarmObject = value; }
        public DataItem AlarmFilter { get => alarmFilter; set => alarmFilter = value; }
        public DataItem ConsumeMessageText { get => consumeMessageText; set => consumeMessageText = value; }
        public DataItem ConsumeMessageCode { get => consumeMessageCode; set => consumeMessageCode = value; }
        public DataItem AdministrativeInOutP3 { get => administrativeInOutP3; set => administrativeInOutP3 = value; }

        /// <summary>
        /// Holds the objects present at construction; reassigning a field or property afterwards
        /// leaves the read batch unchanged.
        /// </summary>
        private List<DataItem> ItemList = new List<DataItem>();
        public OtherInfoClass(BaseClass basicstatus)
        {
            this.basicStatusClass = basicstatus;
            FillItemList();            
        }

        /// <summary>
        /// Twelve items in fixed order. ConnectWatchdogTimerP3 is the only one using
        /// RegisterType.LongUnsigned, and errorObject, alarmObject and alarmFilter use Unsigned.
        /// </summary>
        private void FillItemList()
        {
            ItemList.Add(activeTariff);
            ItemList.Add(errorObject);
            ItemList.Add(alarmObject);
            ItemList.Add(alarmFilter);
            ItemList.Add(consumeMessageText);
            ItemList.Add(consumeMessageCode);
            ItemList.Add(administrativeInOutP3);
            ItemList.Add(ConnectWatchdogTimerP3);
            ItemList.Add(ConfigObj);
            ItemList.Add(StandardEventLog);
            ItemList.Add(FraudDetectLog);
            ItemList.Add(DisConnectControlLog);
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads the twelve items in order, making 13 UpdateProgress(1) calls on success and a
        /// closing UpdateProgress(0) from finally; a failing read ends the loop and its exception
        /// reaches the caller.
        /// </summary>
        internal void Read(DLMSOperator dlmsoper)
        {
            this.UpdateProgress(1);
            try
            {
                foreach (DataItem item in ItemList)
                {
                    item.Read(dlmsoper, true);
                    this.UpdateProgress(1);
                }
            }
            catch (Exception ex)
            { throw ex; }
            finally
            { this.UpdateProgress(0); }
        }
        public override int CompareTo(object obj)
        {
            return 0;
        }        
    }
}
