using System;
using System.Linq;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// Page for LTE monitoring with a single data attribute, 2, the quality of service record. No
    /// classId is set in the constructor.
    /// </summary>
    public class ClassLTEmonitoring11 : ClassBase
    {
        /// <summary>
        /// Represents the lte_quality_of_service attribute
        /// <para>Melsazo.DLMS.LTE_qos_type11 object</para>
        /// </summary>
        private LTE_qos_type11 lte_quality_of_service;

        /// <summary>
        /// Gets or sets the lte_quality_of_service attribute
        /// <para>Melsazo.DLMS.LTE_qos_type11 object</para>
        /// </summary>
        public LTE_qos_type11 Lte_quality_of_service
        {
            get { return lte_quality_of_service; }
            set { lte_quality_of_service = value; }
        }

        public ClassLTEmonitoring11(ClassDLMS dlms)
            : base(dlms)
        {
        }
        #region Methods Implemented from abstract class

        /// <summary>
        /// Retrieves the current values of the attributes
        /// </summary>
        /// <returns>Boolean value indicating success or failure of the overall operation</returns>
        public override bool Get()
        {
            //call the dlms class, assign the OBIS code
            DLMS._classDLMS.ClassLTEmonitoring11.OBISCode = this.OBISCode;
            // The OBIS code and attribute id must be set on the shared protocol object before the
            // request, as other pages use the same object.
            DLMS._classDLMS.ClassLTEmonitoring11.AttributeID = this.AttributeID;
            try
            {
                //call the GetRequest method to get teh attributes
                if (DLMS._classDLMS.ClassLTEmonitoring11.GetRequest())
                {
                    if (this.AttributeID == 1)//logical_name
                    {
                        this.LogicName = DLMS._classDLMS.ClassLTEmonitoring11.LogicalName;

                    }

                    if (this.AttributeID == 2)
                    {
                        // The whole quality of service record is taken as one object, with no
                        // per-field conversion.
                        lte_quality_of_service = DLMS._classDLMS.ClassLTEmonitoring11.Lte_quality_of_service;
                    }
                
                    // Ids other than 1 and 2 return true with nothing changed.
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException hdlcex) {
                // Link layer failures propagate. Other exceptions are logged and turned into
                // false.
                throw hdlcex;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the attributes to the device
        /// </summary>
        /// <returns>Boolean value indicating the success or failure of the operation</returns>
        public override bool Set()
        {
            //pass the OBIS code to the DLMS class and set the OBIS code for the page
            DLMS._classDLMS.ClassLTEmonitoring11.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassLTEmonitoring11.AttributeID = this.AttributeID;
            
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassLTEmonitoring11.Lte_quality_of_service = lte_quality_of_service;
            }
            //if none of the attributes were passed
            else
            {
                // Only attribute 2 can be written. Any other id is refused before a request is
                // made.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            //call SetRequest method to override the values of the attributes
            if (DLMS._classDLMS.ClassLTEmonitoring11.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Read the class properties from rls file
        /// </summary>
        /// <param name="classobj">Class Object</param>
        /// <returns></returns>
        public override bool ReadFromHHU(object classobj)
        {
            // Always throws, so callers must not route this page through the ReadFromHHU path.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
