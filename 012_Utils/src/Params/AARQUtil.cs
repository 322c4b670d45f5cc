/*
 * Holds, as a plain mutable object, the settings for an AARQ: the sender ACSE flag, the
 * application context and mechanism names, the calling authentication value, the client's maximum
 * receive PDU size, the proposed DLMS version and a set of service flags. Each member is a private
 * field behind a pass-through property. Nothing here validates, derives or sends any value, so the
 * caller keeps the values consistent and must assign every one it needs before the object is used.
 */
using System;
using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils.Params
{
    /// <summary>
    /// Class AARQUtil.
    /// </summary>
    public class AARQUtil
    {
        /// <summary>
        /// A field with no initializer starts at its C# default: false for bools, null for strings
        /// and 0 for the ushort and the byte. The trailing notes record intended values but do not
        /// set them.
        /// </summary>
        private bool _SenderACSEReq;
        private string _AppContextName;		//"LN_WITH_NO_CIPHERING"
        private string _CallingAuthenticationValue;	//"<password>"
        /// <summary>
        /// As a ushort the size can only be 0 to 65535, and nothing here rejects 0.
        /// </summary>
        private ushort _ClientMaxReceivePDUSize;	//16
        private string _MechanismName;
        /// <summary>
        /// Stored as a byte, so any value from 0 to 255 is kept unchanged.
        /// </summary>
        private byte _ProposedDLMSVer;		//6
        private bool _Read;
        private bool _Write;
        private bool _UnconfirmedWrite;	//FALSE
        private bool _Attribute0SupportedWithSet;	//FALSE
        private bool _Attribute0SupportedWithGet;	//FALSE
        private bool _PriorityMgmtSupported;//FALSE
        private bool _BlockTransferWithSet;//FALSE
        private bool _BlockTransferWithGet;//FALSE
        private bool _BlockTransferWithAction;//FALSE
        private bool _MultipleReferences;	//FALSE
        private bool _InformationReport;	//FALSE
        /// <summary>
        /// This flag starts false, like every flag without an initializer, even though its note
        /// reads TRUE. The same holds for _SelectiveAccess and _Action.
        /// </summary>
        private bool _ParameterizedAccess;	//TRUE
        /// <summary>
        /// Only _Get and _Set have initializers, so a new instance reports Get and Set as true and
        /// every other service flag as false.
        /// </summary>
        private bool _Get = true;					//Default is true;Get
        private bool _Set = true;					//Default is true;
        private bool _SelectiveAccess;		//TRUE
        private bool _EventNotification;	//FALSE
        private bool _Action;	//TRUE

        /// <summary>
        /// Sender ACSE requirements
        /// </summary>
        public bool SenderACSEReq
        {
            // Defaults to false, since the field has no initializer.
            get { return _SenderACSEReq; }
            set { _SenderACSEReq = value; }
        }

        /// <summary>
        /// "LN_WITH_NO_CIPHERING"
        /// </summary>
        public string AppContextName
        {
            // Null until it is assigned, and any string is accepted.
            get { return _AppContextName; }
            set { _AppContextName = value; }
        }
        /// <summary>
        /// "&lt;password&gt;"
        /// </summary>
        public string CallingAuthenticationValue
        {
            // Returns the stored string as it is, with no encoding, and null until it is set.
            get { return _CallingAuthenticationValue; }
            set { _CallingAuthenticationValue = value; }
        }
        /// <summary>
        /// 16
        /// </summary>
        public ushort ClientMaxReceivePDUSize
        {
            get { return _ClientMaxReceivePDUSize; }
            // No bounds check, so whatever the caller assigns is returned unchanged.
            set { _ClientMaxReceivePDUSize = value; }
        }
        /// <summary>
        /// Null until it is set, and no list of allowed names is enforced here.
        /// </summary>
        public string MechanismName
        {
            get { return _MechanismName; }
            set { _MechanismName = value; }
        }
        /// <summary>
        /// 6
        /// </summary>
        public byte ProposedDLMSVer
        {
            get { return _ProposedDLMSVer; }
            set { _ProposedDLMSVer = value; }
        }
        /// <summary>
        /// Read service
        /// </summary>
        public bool Read
        {
            // Read and Write have no initializer and no note, so both start false.
            get { return _Read; }
            set { _Read = value; }
        }
        /// <summary>
        /// Write service
        /// </summary>
        public bool Write
        {
            get { return _Write; }
            set { _Write = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool UnconfirmedWrite
        {
            get { return _UnconfirmedWrite; }
            set { _UnconfirmedWrite = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool Attribute0SupportedWithSet
        {
            get { return _Attribute0SupportedWithSet; }
            set { _Attribute0SupportedWithSet = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool Attribute0SupportedWithGet
        {
            get { return _Attribute0SupportedWithGet; }
            set { _Attribute0SupportedWithGet = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool PriorityMgmtSupported
        {
            get { return _PriorityMgmtSupported; }
            set { _PriorityMgmtSupported = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool BlockTransferWithSet
        {
            get { return _BlockTransferWithSet; }
            set { _BlockTransferWithSet = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool BlockTransferWithGet
        {
            get { return _BlockTransferWithGet; }
            set { _BlockTransferWithGet = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool BlockTransferWithAction
        {
            get { return _BlockTransferWithAction; }
            set { _BlockTransferWithAction = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool MultipleReferences
        {
            get { return _MultipleReferences; }
            set { _MultipleReferences = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool InformationReport
        {
            get { return _InformationReport; }
            set { _InformationReport = value; }
        }
        
        /// <summary>
        /// TRUE
        /// </summary>
        public bool ParameterizedAccess
        {
            // A new instance returns false here, since _ParameterizedAccess has no initializer.
            get { return _ParameterizedAccess; }
            set { _ParameterizedAccess = value; }
        }
        /// <summary>
        /// Default is true;
        /// </summary>
        public bool Get
        {
            // Returns true on a new instance because _Get is initialized, and an assigned false is
            // kept until it is changed again.
            get { return _Get; }
            set { _Get = value; }
        }
        /// <summary>
        /// Default is true;
        /// </summary>
        public bool Set
        {
            get { return _Set; }
            set { _Set = value; }
        }
        /// <summary>
        /// TRUE
        /// </summary>
        public bool SelectiveAccess
        {
            // A new instance returns false here, since _SelectiveAccess has no initializer.
            get { return _SelectiveAccess; }
            set { _SelectiveAccess = value; }
        }
        /// <summary>
        /// FALSE
        /// </summary>
        public bool EventNotification
        {
            get { return _EventNotification; }
            set { _EventNotification = value; }
        }
        /// <summary>
        /// TRUE
        /// </summary>
        public bool Action
        {
            // A new instance returns false here, since _Action has no initializer.
            get { return _Action; }
            set { _Action = value; }
        }
    }
}
