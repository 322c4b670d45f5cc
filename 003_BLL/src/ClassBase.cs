/*
 * Abstract base for the meter-object wrappers. It holds the addressing each request needs (OBIS
 * code, attribute, method and class id) and the ClassDLMS connection that subclasses reach through
 * DLMS. Subclasses copy these values onto the shared protocol object before each call.
 */
using System;

namespace BLL
{
    public abstract class ClassBase
    {
        private string _logicname;
        private string _obiscode;
        private byte _attrid;
        /// <summary>
        /// Protected so that subclass constructors can fix their own class id.
        /// </summary>
        protected UInt16 classId;
        private byte methodid;
        private ClassDLMS _dlms;

        public abstract bool Get();
        public abstract bool Set();
        /// <summary>
        /// The base version reads nothing and returns false.
        /// </summary>
        public virtual bool ReadFromHHU(object classobj) { return false; }


        #region public get and set
        public string LogicName
        {
            get { return _logicname; }
            set { _logicname = value; }
        }

        public string OBISCode
        {
            get { return _obiscode; }
            set { _obiscode = value; }
        }

        public byte AttributeID
        {
            get { return _attrid; }
            set { _attrid = value; }
        }

        public UInt16 ClassID
        {
            get { return classId; }
            set { classId = value; }
        }

        public byte MethodID
        {
            get { return methodid; }
            set { methodid = value; }
        }

        protected ClassDLMS DLMS
        {
            get { return _dlms; }
        }
        #endregion

        /// <summary>
        /// Internal, so only this assembly can construct wrappers; the connection cannot be
        /// replaced later because DLMS has no setter.
        /// </summary>
        internal ClassBase(ClassDLMS dlms)
        {
            _dlms = dlms;
        }
    }
}
