/*
 * Wraps the message handler object: listening windows (attribute 2), allowed senders (3) and
 * senders with their actions (4), moved through DLMS._classDLMS.ClassMessageHandler after this
 * object's OBIS code and attribute ID are copied onto it. Attribute 3 is the only one whose
 * entries are converted one by one. Reading applies UsefulFunction.OctetStringToString to each
 * entry and writing applies StringToOctetString, so the local list and the protocol list hold
 * different forms of the same senders.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassMessageHandler : ClassBase
    {
        private List<WindowElement> listeningWindow = new List<WindowElement>();

        public List<WindowElement> ListeningWindow
        {
            get { return listeningWindow; }
            set { listeningWindow = value; }
        }
        /// <summary>
        /// Starts empty, and a successful Get of attribute 3 replaces it with a new list of
        /// converted entries.
        /// </summary>
        private List<string> listOfAllowedSenders = new List<string>();

        public List<string> ListOfAllowedSenders
        {
            get { return listOfAllowedSenders; }
            set { listOfAllowedSenders = value; }
        }
        private List<UsersAndActionsElement> listOfSendersAndActions = new List<UsersAndActionsElement>();

        public List<UsersAndActionsElement> ListOfSendersAndActions
        {
            get { return listOfSendersAndActions; }
            set { listOfSendersAndActions = value; }
        }
     
        /// <summary>
        /// classId is a literal here rather than a CosemClassId member.
        /// </summary>
        public ClassMessageHandler(ClassDLMS dlms) : base(dlms) { classId = 60; }
        /// <summary>
        /// Attribute 1 goes to LogicName through a separate if, and an unmatched ID returns true
        /// with nothing copied. HDLCException is rethrown, and other exceptions are logged and
        /// return false.
        /// </summary>
        override
        public bool Get()
        {
            DLMS._classDLMS.ClassMessageHandler.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMessageHandler.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassMessageHandler.GetRequest())
                {
                    if (this.AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassMessageHandler.LogicalName;
                    if (this.AttributeID == 2) this.listeningWindow = DLMS._classDLMS.ClassMessageHandler.ListeningWindow;
                    else if (this.AttributeID == 3)
                    {
                        List<string> list = DLMS._classDLMS.ClassMessageHandler.ListOfAllowedSenders;
                        // Builds a new list instead of converting in place, so the protocol
                        // object's list keeps its original entries. An empty device list yields an
                        // empty local list.
                        this.listOfAllowedSenders = new List<string>();
                        foreach (string item in list)
                        {
                            this.listOfAllowedSenders.Add(UsefulFunction.OctetStringToString(item));
                        }
                    }
                    
                    else if (this.AttributeID == 4) this.listOfSendersAndActions = DLMS._classDLMS.ClassMessageHandler.ListOfSendersAndActions;
                 
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Accepts attributes 2 to 4 and rejects other IDs locally with "Service not supported".
        /// There is no try block, so conversion or request exceptions reach the caller.
        /// </summary>
        override
        public bool Set()
        {
            DLMS._classDLMS.ClassMessageHandler.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMessageHandler.AttributeID = this.AttributeID;
            if (this.AttributeID == 2) DLMS._classDLMS.ClassMessageHandler.ListeningWindow = this.listeningWindow;
            else if (this.AttributeID == 3) 
            {
                List<string> list=this.listOfAllowedSenders;
                // The protocol list is replaced before filling, so senders from an earlier Set are
                // dropped and it ends up with exactly the converted local entries, in the same
                // order.
                DLMS._classDLMS.ClassMessageHandler.ListOfAllowedSenders = new List<string>();
                foreach (string item in list)
                {
                    DLMS._classDLMS.ClassMessageHandler.ListOfAllowedSenders.Add(UsefulFunction.StringToOctetString(item));
                }
            }
            
            else if (this.AttributeID == 4) DLMS._classDLMS.ClassMessageHandler.ListOfSendersAndActions = this.listOfSendersAndActions;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassMessageHandler.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }
}
