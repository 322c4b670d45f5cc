/*
 * Drives a ZigBee DRLC cluster object on a device. Attribute 2 holds the load control events sent
 * and attribute 3 the event responses. Five action methods send, cancel or clear events. Each call
 * writes the OBIS code and either the attribute id or a method id onto the session's shared
 * cluster protocol object, then runs the request. On failure it copies the result message to
 * ClassDLMS._errMessage. Get and Set move one list at a time between the public fields and that
 * object.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL {
    public class ClassZigBeeDRLCCluster : ClassBase {
        /// <summary>
        /// Get fills these public lists and Set reads them. They stay null until a Get succeeds or
        /// the caller assigns them.
        /// </summary>
        public List<LoadControlEvent> LoadControlEventsSent;
        public List<LoadControlEventResponse> LoadControlEventResponses;

        public ClassZigBeeDRLCCluster(ClassDLMS dlms)
            : base(dlms) {
        }

        public override bool Get() {
            DLMS._classDLMS.ClassZigBeeDRLCCluster.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeDRLCCluster.AttributeID = AttributeID;

            try {
                // Only the list for the requested attribute is replaced, and the other keeps its
                // earlier value. Attribute 1 copies the logical name instead.
                if (DLMS._classDLMS.ClassZigBeeDRLCCluster.GetRequest()) {
                    if (AttributeID == 1) {
                        // get logicalName
                        LogicName = DLMS._classDLMS.ClassZigBeeDRLCCluster.LogicalName;
                    }

                    if (AttributeID == 2) {
                        // get LoadControlEventsSent
                        LoadControlEventsSent = DLMS._classDLMS.ClassZigBeeDRLCCluster.LoadControlEventsSent;
                    }
                    else if (AttributeID == 3) {
                        // get LoadControlEventResponses
                        LoadControlEventResponses = DLMS._classDLMS.ClassZigBeeDRLCCluster.LoadControlEventResponses;
                    }
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException e) {
                // HDLC errors go to the caller. Other exceptions are logged and the method returns
                // false.
                throw e;
            }
            catch (Exception e) {
                LoggingService.Info(e.Message);
                return false;
            }

            return true;
        }

        public override bool Set() {
            DLMS._classDLMS.ClassZigBeeDRLCCluster.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeDRLCCluster.AttributeID = AttributeID;

            // The logical name and any id other than 2 or 3 are refused before a request is sent.
            if (AttributeID == 2) {
                // set LoadControlEventsSent
                DLMS._classDLMS.ClassZigBeeDRLCCluster.LoadControlEventsSent = LoadControlEventsSent;
            }
            else if (AttributeID == 3) {
                // set LoadControlEventResponses
                DLMS._classDLMS.ClassZigBeeDRLCCluster.LoadControlEventResponses = LoadControlEventResponses;
            }
            else {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassZigBeeDRLCCluster.SetRequest()) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SendLoadControlEvent(LoadControlEvent loadControlEvent) {
            DLMS._classDLMS.ClassZigBeeDRLCCluster.OBISCode = OBISCode;
            // Each action chooses its operation by writing a method id from
            // SendLoadControlEventActionOperator before the call, and no AttributeID is set.
            // Unlike Get, these methods have no try block, so exceptions propagate.
            DLMS._classDLMS.ClassZigBeeDRLCCluster.MethodID = (byte)SendLoadControlEventActionOperator.SEND_LOAD_CONTROL_EVENT;
            if (DLMS._classDLMS.ClassZigBeeDRLCCluster.SendLoadControlEvent(loadControlEvent)) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool CancelLoadControlEvent(UInt32 eventId, byte cancelControl, UInt32 effectiveTime) {
            DLMS._classDLMS.ClassZigBeeDRLCCluster.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeDRLCCluster.MethodID = (byte)SendLoadControlEventActionOperator.CANCEL_LOAD_CONTROL_EVENT;
            // The event id, cancel control byte and effective time are passed to the protocol
            // layer unchanged.
            if (DLMS._classDLMS.ClassZigBeeDRLCCluster.CancelLoadControlEvent(eventId, cancelControl, effectiveTime)) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool CancelAllLoadControlEvents() {
            DLMS._classDLMS.ClassZigBeeDRLCCluster.OBISCode = OBISCode;
            // No event is named here, so only the OBIS code and method id shape the request.
            DLMS._classDLMS.ClassZigBeeDRLCCluster.MethodID = (byte)SendLoadControlEventActionOperator.CANCEL_ALL_LOAD_CONTROL_EVENTS;
            if (DLMS._classDLMS.ClassZigBeeDRLCCluster.CancelAllLoadControlEvents()) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool CleanCacheByEventId(uint eventId) {
            DLMS._classDLMS.ClassZigBeeDRLCCluster.OBISCode = OBISCode;
            // The event id is passed through unchanged. CleanEntireCache below follows the same
            // pattern with no id.
            DLMS._classDLMS.ClassZigBeeDRLCCluster.MethodID = (byte)SendLoadControlEventActionOperator.CLEAN_CACHE_BY_EVENT_ID;
            if (DLMS._classDLMS.ClassZigBeeDRLCCluster.CleanCacheByEventId(eventId)) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool CleanEntireCache() {
            DLMS._classDLMS.ClassZigBeeDRLCCluster.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeDRLCCluster.MethodID = (byte)SendLoadControlEventActionOperator.CLEAN_ENTIRE_CACHE;
            if (DLMS._classDLMS.ClassZigBeeDRLCCluster.CleanEntireCache()) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool ReadFromHHU(object classobj) {
            throw new NotSupportedException();
        }
    }
}
