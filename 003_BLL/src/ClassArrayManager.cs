/*
 * Wraps the Array Manager interface class. The list of managed array objects (attribute 2) is read
 * or written through the shared object DLMS._classDLMS.ClassArrayManager. Five wrapper methods
 * invoke device methods 1 to 5 to count, read, insert, update and remove entries. Every call first
 * writes this object's OBIS code and an attribute or method id into the shared object, which then
 * performs the request. Failures come back as false, with the reason in the static
 * ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassArrayManager : ClassBase
    {
       
        private List<array_object_list_definition> _array_object_list;
        public List<array_object_list_definition> array_object_list
        {
            get { return _array_object_list; }
            set { _array_object_list = value; }
        }

        /// <summary>
        /// The constructor sets no class id and allocates no list, so array_object_list stays null
        /// until a Get of attribute 2 or a caller assigns it.
        /// </summary>
        public ClassArrayManager(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Any attribute id is requested, but only attribute 2 is copied back. A successful read of
        /// another attribute returns true and changes nothing here. HDLCException is passed on to
        /// the caller, while any other exception is logged and turns into false, leaving
        /// _errMessage as it was.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassArrayManager.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassArrayManager.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassArrayManager.GetRequest())
                {
                    if (AttributeID == 2)     
                        _array_object_list = DLMS._classDLMS.ClassArrayManager.array_object_list;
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
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only attribute 2 can be written, and any other id fails before a request is sent. There
        /// is no exception handling here, so errors from SetRequest reach the caller.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassArrayManager.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassArrayManager.AttributeID = this.AttributeID;
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassArrayManager.array_object_list = _array_object_list;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassArrayManager.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uses method 1 to ask how many entries the array with the given id holds; on success, the
        /// shared object returns the count through entry_number. Exceptions are caught and their
        /// message is stored in _errMessage.
        /// </summary>
        public bool retrieve_number_of_entries(byte array_object_id, ref ushort entry_number)
        {
            try
            {
                DLMS._classDLMS.ClassArrayManager.OBISCode = OBISCode;
                DLMS._classDLMS.ClassArrayManager.MethodID = 1;
                if (DLMS._classDLMS.ClassArrayManager.retrieve_number_of_entries(array_object_id, ref entry_number))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Method 2: the shared object fills entries with the entries described by
        /// entries_to_retrieve.
        /// </summary>
        public bool retrieve_entries(ArrayManagerMethodEntriesInfo entries_to_retrieve, ref List<object> entries)
        {
            try
            {
                DLMS._classDLMS.ClassArrayManager.OBISCode = OBISCode;
                DLMS._classDLMS.ClassArrayManager.MethodID = 2;
                if (DLMS._classDLMS.ClassArrayManager.retrieve_entries(entries_to_retrieve, ref entries))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Methods 3 to 5 below follow one pattern: set the OBIS code and a fixed method id, call
        /// the shared object, and turn a failure or exception into false with a message.
        /// </summary>
        public bool insert_entry(Struct_C123_EntryData data)
        {
            try
            {
                DLMS._classDLMS.ClassArrayManager.OBISCode = OBISCode;
                DLMS._classDLMS.ClassArrayManager.MethodID = 3;
                if (DLMS._classDLMS.ClassArrayManager.insert_entry(data))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        public bool update_entry(Struct_C123_EntryData data)
        {
            try
            {
                DLMS._classDLMS.ClassArrayManager.OBISCode = OBISCode;
                DLMS._classDLMS.ClassArrayManager.MethodID = 4;
                if (DLMS._classDLMS.ClassArrayManager.update_entry(data))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        public bool remove_entries(ArrayManagerMethodEntriesInfo data)
        {
            try
            {
                DLMS._classDLMS.ClassArrayManager.OBISCode = OBISCode;
                DLMS._classDLMS.ClassArrayManager.MethodID = 5;
                if (DLMS._classDLMS.ClassArrayManager.remove_entries(data))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }
    }
}
