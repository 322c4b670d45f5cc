using System;
using System.Linq;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// Class contains functions or methods to operate Mac Address Setup
    /// </summary>
    public class ClassMacAddressSetup : ClassBase
    {
        /// <summary>
        /// Gets or sets the value of the MAC Address attribute
        /// </summary>
        public string MacAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so reading MacAddress before any Get returns
        /// text.
        /// </summary>
        private string macAddress = "";

        public ClassMacAddressSetup(ClassDLMS dlms)
            : base(dlms)
        {
            // Interface class id for MAC address setup.
            this.classId = 43;
        }

        /// <summary>
        /// Retrieves the current values of the attributes
        /// </summary>
        /// <returns>Boolean value indicating success or failure of the overall operation</returns>
        public override bool Get()
        {
            //call the dlms class, assign the OBIS code
            DLMS._classDLMS.ClassMacAddressSetup.OBISCode = this.OBISCode;
            // The OBIS code and attribute id must be set on the shared protocol object before each
            // request.
            DLMS._classDLMS.ClassMacAddressSetup.AttributeID = this.AttributeID;
            try
            {
                //call the GetRequest method to get teh attributes
                if (DLMS._classDLMS.ClassMacAddressSetup.GetRequest())
                {
                    if (this.AttributeID == 1)//logical_name
                    {
                        this.LogicName = DLMS._classDLMS.ClassMacAddressSetup.LogicalName;

                    }

                    if (this.AttributeID == 2)
                    {
                        // The MAC address arrives already as text from the protocol object and is
                        // stored unchanged.
                        macAddress = DLMS._classDLMS.ClassMacAddressSetup.MacAddress;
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
            DLMS._classDLMS.ClassMacAddressSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMacAddressSetup.AttributeID = this.AttributeID;
            
            // Only attribute 2 is writable, and the else below binds to this single-statement if.
            if (this.AttributeID == 2)
                DLMS._classDLMS.ClassMacAddressSetup.MacAddress = macAddress;
            
            //if none of the attributes were passed
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            //call SetRequest method to override the values of the attributes
            if (DLMS._classDLMS.ClassMacAddressSetup.SetRequest())
                return true;
            
            // A refused write leaves the protocol result message in ClassDLMS._errMessage.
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
            throw new NotSupportedException();
        }
    }
}
