/*
 * Gives access to three attributes of a meter's message handler object, chosen by an OBIS code:
 * the listening window (attribute 2), the allowed senders (3), and the senders with their actions
 * (4). Each attribute has a read method that fills the matching public list from the meter and a
 * set method that sends that list back. All six methods work through the one classMessageHandler
 * held by the DLMS operator. So each one first writes OBISCode and AttributeID onto it before
 * calling Get or Set. Callers edit the public lists between a read and a set.
 */
using System.Collections.Generic;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public class MessageHandleClass : BaseClass
    {
        MeterClass meterClass;
        /// <summary>
        /// Filled by ReadListeningWindow and sent by SetListeningWindow. It starts empty, so a set
        /// before any read hands an empty list to the handler.
        /// </summary>
        public List<WindowElement> ListeningWindow = new List<WindowElement>();
        public List<string> ListOfAllowedSenders = new List<string>();
        public List<UsersAndActionsElement> ListOfSendersAndActions = new List<UsersAndActionsElement>();
     
        /// <summary>
        /// The OBIS code kept in oBis is written onto the shared handler by every read and set.
        /// </summary>
        public MessageHandleClass(MeterClass meterclass,string obis)
        {
            meterClass = meterclass;
            oBis = obis;   
        }

       

     
        internal bool ReadListeningWindow(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The handler is shared, so both target fields must be set here; otherwise values
                // left by an earlier call for another attribute or object would be used.
                dlmsOper.GetClassDLMS.classMessageHandler.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMessageHandler.AttributeID = 2;
                // On a failed Get the list keeps its earlier contents and false is returned; a
                // null operator also returns false without touching the meter.
                if (dlmsOper.GetClassDLMS.classMessageHandler.Get())
                {
                    ListeningWindow = dlmsOper.GetClassDLMS.classMessageHandler.ListeningWindow;
                    return true;
                }
                return false;

            }
            return false;
        }
        internal bool SetListeningWindow(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMessageHandler.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMessageHandler.AttributeID = 2;
                // Set takes no argument, so the list is handed to the handler through this
                // property before the call.
                dlmsOper.GetClassDLMS.classMessageHandler.ListeningWindow = ListeningWindow;
                return dlmsOper.GetClassDLMS.classMessageHandler.Set();
            }
            return false;
        }
        internal bool ReadListOfAllowedSenders(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMessageHandler.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMessageHandler.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classMessageHandler.Get())
                {
                    ListOfAllowedSenders = dlmsOper.GetClassDLMS.classMessageHandler.ListOfAllowedSenders;
                    return true;
                }
                return false;

            }
            return false;
        }
        internal bool SetListOfAllowedSenders(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMessageHandler.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMessageHandler.AttributeID = 3;
                dlmsOper.GetClassDLMS.classMessageHandler.ListOfAllowedSenders = ListOfAllowedSenders;
                return dlmsOper.GetClassDLMS.classMessageHandler.Set();
            }
            return false;
        }
        internal bool ReadListOfSendersAndActions(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMessageHandler.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMessageHandler.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classMessageHandler.Get())
                {
                    ListOfSendersAndActions = dlmsOper.GetClassDLMS.classMessageHandler.ListOfSendersAndActions;
                    return true;
                }
                return false;

            }
            return false;
        }
        internal bool SetListOfSendersAndActions(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMessageHandler.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMessageHandler.AttributeID = 4;
                dlmsOper.GetClassDLMS.classMessageHandler.ListOfSendersAndActions = ListOfSendersAndActions;
                return dlmsOper.GetClassDLMS.classMessageHandler.Set();
            }
            return false;
        }
    }

}
