/*
 * Mirrors the auto-answer settings of a meter. Each attribute number maps to one or two local
 * fields: Get copies them back from the shared protocol object after a read, and Set copies them
 * onto it before a write. Caller identities are kept as plain strings here and converted to and
 * from octet strings at the protocol boundary, while the other lists are passed across as they
 * are. Errors follow the same path as the sibling wrappers: the result text goes to
 * ClassDLMS._errMessage, HDLCException is rethrown, and other exceptions are logged and turned
 * into false.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;
using Utils.DBUtility;

namespace BLL
{
    public class ClassAutoAnswer:ClassBase
    {
        public ClassAutoAnswer(ClassDLMS dlms)
            : base(dlms)
        {
            // classId is the protected field from ClassBase, so ClassID reports this value without
            // any caller setting it.
            classId = (int)CosemClassId.AutoAnswer;
        }
        private byte mode;

        public byte Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private List<WindowElement> listeningWindow = new List<WindowElement>();

        public List<WindowElement> ListeningWindow
        {
            get { return listeningWindow; }
            set { listeningWindow = value; }
        }
        private byte status;

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }

        private byte numberOfCalls;

        public byte NumberOfCalls
        {
            get { return numberOfCalls; }
            set { numberOfCalls = value; }
        }
        private byte numberOfRingsInWindow;

        public byte NumberOfRingsInWindow
        {
            get { return numberOfRingsInWindow; }
            set { numberOfRingsInWindow = value; }
        }
        private byte numberOfRingsOutOfWindow;

        public byte NumberOfRingsOutOfWindow
        {
            get { return numberOfRingsOutOfWindow; }
            set { numberOfRingsOutOfWindow = value; }
        }
        private List<string> listOfAllowedCallers = new List<string>();
        private List<AllowedCallersElement> listOfAllowedCallersEx = new List<AllowedCallersElement>();

        /// <summary>
        /// Exposes listOfAllowedCallersEx. After Get, its CallerId values are readable strings, and
        /// Set converts them back to octet strings.
        /// </summary>
        public List<AllowedCallersElement> ListOfAllowedCallers
        {
            get { return listOfAllowedCallersEx; }
            set { listOfAllowedCallersEx = value; }
        }
        private List<UsersAndActionsElement> listOfCallersAndActions = new List<UsersAndActionsElement>();

        public List<UsersAndActionsElement> ListOfCallersAndActions
        {
            get { return listOfCallersAndActions; }
            set { listOfCallersAndActions = value; }
        }

        /// <summary>
        /// Attribute 1 is tested on its own, then 2 to 8 fill their fields. A successful read of
        /// any other number returns true without changing anything.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassAutoAnswer.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAutoAnswer.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassAutoAnswer.GetRequest())
                {
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassAutoAnswer.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        mode = DLMS._classDLMS.ClassAutoAnswer.Mode;
                    }
                    else if (AttributeID == 3)
                    {
                        listeningWindow = DLMS._classDLMS.ClassAutoAnswer.ListeningWindow;
                    }
                    else if (AttributeID == 4)
                    {
                        status = DLMS._classDLMS.ClassAutoAnswer.Status;
                    }
                    else if (AttributeID ==5)
                    {
                        numberOfCalls = DLMS._classDLMS.ClassAutoAnswer.NumberOfCalls;
                    }
                    else if (AttributeID ==6)
                    {
                        // Attribute 6 carries both ring counts, so one read updates both fields.
                        numberOfRingsInWindow = DLMS._classDLMS.ClassAutoAnswer.NumberOfRingsInWindow;
                        numberOfRingsOutOfWindow = DLMS._classDLMS.ClassAutoAnswer.NumberOfRingsOutOfWindow;
                    }
                    else if (AttributeID == 7)
                    {
                        List<AllowedCallersElement> allowedCallersEles = DLMS._classDLMS.ClassAutoAnswer.ListOfAllowedCallers;
                        // A new list is built so that each CallerId can be converted from
                        // octet-string form into new elements; the protocol object's entries are
                        // not altered.
                        listOfAllowedCallersEx = new List<AllowedCallersElement>();
                        foreach (AllowedCallersElement ele in allowedCallersEles)
                        {
                            AllowedCallersElement ele_content;
                            ele_content = new AllowedCallersElement();
                            ele_content.CallerId = UsefulFunction.OctetStringToString(ele.CallerId);
                            ele_content.CallType = ele.CallType;
                            listOfAllowedCallersEx.Add(ele_content);
                        }
                    }
                    else if (AttributeID == 8)
                    {
                        listOfCallersAndActions = DLMS._classDLMS.ClassAutoAnswer.ListOfCallersAndActions;
                    }
                    return true;                    
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Non-link exceptions are logged at info level, and the read reports failure.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Attributes 2 to 8 are writable; attribute 1 and any other number fail with "Service not
        /// supported" before a request is sent. The chosen fields are copied onto the shared
        /// protocol object, and a single SetRequest writes them.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassAutoAnswer.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAutoAnswer.AttributeID = AttributeID;

            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassAutoAnswer.Mode =mode ;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassAutoAnswer.ListeningWindow = listeningWindow;

            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassAutoAnswer.Status = status;

            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassAutoAnswer.NumberOfCalls = numberOfCalls;
            }
            else if (AttributeID ==6)
            {
                DLMS._classDLMS.ClassAutoAnswer.NumberOfRingsInWindow = numberOfRingsInWindow;
                // Both ring counts are written together under attribute 6, matching Get.
                DLMS._classDLMS.ClassAutoAnswer.NumberOfRingsOutOfWindow = numberOfRingsOutOfWindow;
            }
            else if (AttributeID ==7)
            {
                List<AllowedCallersElement> allowedCallersEles = listOfAllowedCallersEx;
                // The protocol's allowed-callers list is replaced with a fresh one, and each local
                // entry is added with its CallerId converted back to an octet string. An empty
                // local list sends an empty list.
                DLMS._classDLMS.ClassAutoAnswer.ListOfAllowedCallers = new List<AllowedCallersElement>();
                foreach (AllowedCallersElement ele in allowedCallersEles)
                {
                    AllowedCallersElement ele_content;
                    ele_content = new AllowedCallersElement();
                    ele_content.CallerId = UsefulFunction.StringToOctetString(ele.CallerId);
                    ele_content.CallType = ele.CallType;
                    DLMS._classDLMS.ClassAutoAnswer.ListOfAllowedCallers.Add(ele_content);
                }
            }
            else if (AttributeID ==8)
            {
                DLMS._classDLMS.ClassAutoAnswer.ListOfCallersAndActions = listOfCallersAndActions;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassAutoAnswer.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
