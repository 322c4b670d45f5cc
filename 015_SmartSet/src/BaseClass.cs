/*
 * Abstract serializable base for objects whose attributes are converted through a per-attribute
 * table of data-type entries, with optional callbacks for progress and state text. EncodeResult
 * and DecodeResult look up an attribute's type and parser in lstDataType, then either reformat
 * octet strings, delegate to the parser, or pass the value through. ImportXML, ExportXML and
 * CompareTo throw NotImplementedException unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using SmartSet.Forms.Opal;
using System.Xml;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet
{
    [Serializable]
    public abstract class BaseClass : IComparable
    {
        /// <summary>
        /// Sentinel returned when no data type is known for an attribute; Melsazo.DLMS names it
        /// RegisterType.Undefined, so callers comparing against OctetString fall through to the parser or
        /// raw value.
        /// </summary>
        private const RegisterType NoRegisterType = (RegisterType)(-1);

        /// <summary>
        /// XmlIgnore keeps a field out of XmlSerializer output, so of these public fields only
        /// lstRight and oBis are written to XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DelegateRecv onDelegateRec;
        [System.Xml.Serialization.XmlIgnore]
        public DelegateRecvState onDelegateRecState;
        [System.Xml.Serialization.XmlIgnore]
        public DelegateProgress onDelegateProgress;
        public List<RightInfo> lstRight;
        [System.Xml.Serialization.XmlIgnore]
        public List<AttributeDataTypeInfo> lstDataType;
        [System.Xml.Serialization.XmlIgnore]
        public List<Dictionary<object, object>> DictionaryList;
        [System.Xml.Serialization.XmlIgnore]
        public bool IsShowSaveToBinFile;
        [System.Xml.Serialization.XmlIgnore]
        public string LogicalName;
        public string oBis;
        public virtual bool ImportXML(string filename) { throw new NotImplementedException(); }
        public virtual bool ExportXML(string filename) { throw new NotImplementedException(); }
        public virtual int CompareTo(object obj) { throw new NotImplementedException(); }

        public void UpdateProgress(int val)
        {
            // The null check makes progress reporting a no-op when no listener is attached.
            if (onDelegateProgress != null)
            {
                onDelegateProgress(val);
            }
        }

        /// <summary>
        /// Scans linearly and returns the first entry with a matching AttrId, so later duplicates
        /// are ignored; returns null for a null list, an empty list, or no match.
        /// </summary>
        public IParse GetParseClass(int AttrId)
        {
            if (lstDataType == null || lstDataType.Count == 0)
                return null;

            foreach (var item in lstDataType)
            {
                if (item.AttrId == AttrId)
                    return item.ParseClass;
            }

            return null;
        }

        /// <summary>
        /// Same first-match scan as GetParseClass; every miss yields the NoRegisterType sentinel,
        /// not an exception.
        /// </summary>
        public RegisterType GetRegisterType(int AttrId)
        {
            if (lstDataType == null || lstDataType.Count == 0)
                return NoRegisterType;

            foreach (var item in lstDataType)
            {
                if (item.AttrId == AttrId)
                    return item.DataType;
            }

            return NoRegisterType;
        }

        /// <summary>
        /// Each lookup scans lstDataType on its own. An OctetString attribute goes through
        /// Global.SplitBySpace; any other type uses the parser's Encode, or returns src unchanged
        /// when there is no parser.
        /// </summary>
        public object EncodeResult(int AttrId, object src)
        {
            RegisterType type = GetRegisterType(AttrId);
            IParse parser = GetParseClass(AttrId);
            // OctetString is checked before any parser, so an attribute of that type never
            // reaches its converter even when one is registered.
            if (type == RegisterType.OctetString)
            {
                return Global.SplitBySpace(src.ToString());
            }
            if (parser != null)
                return parser.Encode(src);
            return src;
        }

        public object DecodeResult(int AttrId, object value)
        {
            RegisterType type = GetRegisterType(AttrId);
            IParse parser = GetParseClass(AttrId);
            // For example, "01 02 0A" becomes "01020A". A null OctetString value skips this branch
            // and reaches the parser or is returned as-is.
            if (type == RegisterType.OctetString && value != null)
            {
                return value.ToString().Replace(" ", "");
            }
            if (parser != null)
                return parser.Decode(value);
            else return value;
        }

        public void ShowStateText(string text, en_state state)
        {
            // State text is dropped silently when no handler is set.
            if (onDelegateRecState != null)
            {
                onDelegateRecState(text, state);
            }
        }

        public virtual void SetDelegateRecState(DelegateRecvState delegateRecvState)
        {
            // Plain assignment replaces any earlier handler rather than adding another.
            this.onDelegateRecState = delegateRecvState;
        }
    }
}
