/*
 * Describes one pushed object by class, logical name, attribute and data index, with a restriction
 * element and capture-object columns.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct PushObject
    {
        public UInt16 ClassId;
        public string LogicalName;
        public sbyte AttributeIndex;
        public UInt16 DataIndex;
        public restriction_element RestrictionElement;
        /// <summary>
        /// A list field, so it is null in a default struct until assigned.
        /// </summary>
        public List<CaptureObject> ColumnElement;
    }
}
