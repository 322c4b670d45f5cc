using System;
using System.Collections.Generic;
using System.Linq;
using Melsazo.DLMS;
 


namespace BLL
{
    /// <summary>
    /// Class contains functions or methods to operate Page iPv4 Setup
    /// </summary>
    public class ClassIpv4Setup : ClassBase
    {
        private string dlReference;
        /// <summary>
        /// Gets or sets the value of the DLReference attribute
        /// </summary>
        public string DlReference
        {
            get { return dlReference; }
            set { dlReference = value; }
        }

        private string ipAddress;
        /// <summary>
        /// Gets or sets the value of the IPAddress attribute
        /// </summary>
        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        /// <summary>
        /// Gets or sets the value of the Multicast IP Address attribute
        /// </summary>
        private List<string> multicastIPAddress = new List<string>();
        public List<string> MulticastIPAddress
        {
            get { return multicastIPAddress; }
            set { multicastIPAddress = value; }
        }

        /// <summary>
        /// Gets or sets the value of the IP Options attribute
        /// </summary>
        private List<IpOptionElement> ipOptions = new List<IpOptionElement>();
        public List<IpOptionElement> IpOptions
        {
            get { return ipOptions; }
            set { ipOptions = value; }
        }

        private string subnetMask;
        /// <summary>
        /// Gets or sets the value of the Subnet Mask
        /// </summary>
        public string SubnetMask
        {
            get { return subnetMask; }
            set { subnetMask = value; }
        }

        private string gatewayIpAddress;
        /// <summary>
        /// Gets or sets the value of the Gateway IP Address attribute
        /// </summary>
        public string GatewayIpAddress
        {
            get { return gatewayIpAddress; }
            set { gatewayIpAddress = value; }
        }

        private bool useDhcpFlag;
        /// <summary>
        /// Gets or sets the value of the Use DHCP Flag attribute
        /// </summary>
        public bool UseDhcpFlag
        {
            get { return useDhcpFlag; }
            set { useDhcpFlag = value; }
        }

        private string primaryDnsAddress;
        /// <summary>
        /// Gets or sets the value of the Primary Dns Address attribute
        /// </summary>
        public string PrimaryDnsAddress
        {
            get { return primaryDnsAddress; }
            set { primaryDnsAddress = value; }
        } 

        private string secondaryDnsAddress;
        /// <summary>
        /// Gets or sets the value of the Secondary Dns Adress attribute
        /// </summary>
        public string SecondaryDnsAddress
        {
            get { return secondaryDnsAddress; }
            set { secondaryDnsAddress = value; }
        }

        public ClassIpv4Setup(ClassDLMS dlms)
            : base(dlms)
        {
            // Interface class id for IPv4 setup. Get and Set below push the OBIS code and
            // attribute id to the shared protocol object, so this object only describes which
            // meter object to address.
            this.classId = 42;
        }

        /// <summary>
        /// Retrieves the current values of the attributes
        /// </summary>
        /// <returns>Boolean value indicating success or failure of the overall operation</returns>
        public override bool Get()
        {
            //call the dlms class, assign the OBIS code
            DLMS._classDLMS.ClassIpv4Setup.OBISCode = this.OBISCode;
            // The protocol object is shared by every page, so the OBIS code and attribute id must
            // be written before each request. Otherwise a request would use whatever the last
            // caller left there.
            DLMS._classDLMS.ClassIpv4Setup.AttributeID = this.AttributeID;
            try
            {
                //call the GetRequest method to get teh attributes
                if (DLMS._classDLMS.ClassIpv4Setup.GetRequest())
                {
                    // Attribute 1 sits outside the else-if chain below, so a logical name read
                    // falls through the chain untouched and still returns true.
                    if (this.AttributeID == 1)//logical_name
                    {
                        this.LogicName = DLMS._classDLMS.ClassIpv4Setup.LogicalName;
                        
                    }

                    if (this.AttributeID == 2)
                    {
                        dlReference = DLMS._classDLMS.ClassIpv4Setup.DlReference;
                    }
                    else if (this.AttributeID == 3)
                    {
                        // The device gives the address as a 32-bit unsigned integer. It is turned
                        // into text here, and Set converts it back with ConvertIpAddressToUInt32.
                        ipAddress = UsefulFunction.ConvertUInt32ToIpAddress(DLMS._classDLMS.ClassIpv4Setup.IpAddress);
                    }
                    else if (this.AttributeID == 4)
                    {
                        // The list is cleared before it is refilled, so a repeated read replaces
                        // the previous contents instead of appending to them. An empty list on the
                        // meter leaves this list empty.
                        multicastIPAddress.Clear();
                        foreach (UInt32 item in DLMS._classDLMS.ClassIpv4Setup.MulticastIPAddress)
                        {
                            multicastIPAddress.Add(UsefulFunction.ConvertUInt32ToIpAddress(item));
                        }
                    }
                    else if (this.AttributeID == 5)
                    {
                        // IP options are taken as the protocol object's own list without
                        // conversion, unlike the address attributes.
                        ipOptions = DLMS._classDLMS.ClassIpv4Setup.IpOptions;
                    }
                    else if (this.AttributeID == 6)
                    {
                        subnetMask = UsefulFunction.ConvertUInt32ToIpAddress(DLMS._classDLMS.ClassIpv4Setup.SubnetMask);
                    }
                    else if (this.AttributeID == 7)
                    {
                        gatewayIpAddress = UsefulFunction.ConvertUInt32ToIpAddress(DLMS._classDLMS.ClassIpv4Setup.GatewayIpAddress);
                    }
                    else if (this.AttributeID == 8)
                    {
                        useDhcpFlag = DLMS._classDLMS.ClassIpv4Setup.UseDhcpFlag;
                    }
                    else if (this.AttributeID == 9)
                    {
                        primaryDnsAddress = UsefulFunction.ConvertUInt32ToIpAddress(DLMS._classDLMS.ClassIpv4Setup.PrimaryDnsAddress);
                    }
                    else if (this.AttributeID == 10)
                    {
                        secondaryDnsAddress = UsefulFunction.ConvertUInt32ToIpAddress(DLMS._classDLMS.ClassIpv4Setup.SecondaryDnsAddress);
                    }
                    // Any attribute id outside 1 to 10 still reports success here and changes no
                    // field.
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException hdlcex)
            {
                // Link layer failures go to the caller rather than being turned into false. This
                // lets the caller tell a broken connection apart from a rejected request.
                throw hdlcex;
            }
            catch (Exception ex)
            {
                // Every other exception is only logged and reported as false.
                // ClassDLMS._errMessage is not updated on this path.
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
            DLMS._classDLMS.ClassIpv4Setup.OBISCode = this.OBISCode;
            // Set writes one attribute per call. The field matching AttributeID must hold the
            // value to send before this is called.
            DLMS._classDLMS.ClassIpv4Setup.AttributeID = this.AttributeID;

            //if attriburte 2 was passed, assign the DLReference value
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassIpv4Setup.DlReference = dlReference;
            }
                //else if attribute 3 was passed, then assign the IPaddress value
            else if (this.AttributeID == 3)
            {
                // A text address is packed into the 32-bit form the protocol object carries. The
                // text must be a valid dotted IPv4 address for ConvertIpAddressToUInt32.
                DLMS._classDLMS.ClassIpv4Setup.IpAddress = UsefulFunction.ConvertIpAddressToUInt32(ipAddress);
            }
                //else if attribute 4 was passed, then assign the MulticastIPAddress value
            else if (this.AttributeID == 4)
            {
                // The outgoing list is cleared first, so the request carries exactly the entries
                // of multicastIPAddress. An empty list sends an empty list.
                DLMS._classDLMS.ClassIpv4Setup.MulticastIPAddress.Clear();
                foreach (string item in multicastIPAddress)
                {
                    DLMS._classDLMS.ClassIpv4Setup.MulticastIPAddress.Add(UsefulFunction.ConvertIpAddressToUInt32(item));
                }
            }
                //else if attribute 5 was passed, then assign the ipOptions value
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassIpv4Setup.IpOptions = ipOptions;
            }
                //else if attribute 6 was passed, then assign the SubnetMask value
            else if (this.AttributeID == 6)
            {
                DLMS._classDLMS.ClassIpv4Setup.SubnetMask = UsefulFunction.ConvertIpAddressToUInt32(this.subnetMask);
            }
                //else if attribute 7 was passed, then assign the GatewayIpAddress value
            else if (this.AttributeID == 7)
            {
                DLMS._classDLMS.ClassIpv4Setup.GatewayIpAddress = UsefulFunction.ConvertIpAddressToUInt32(this.gatewayIpAddress);
            }
                //else if attribute 8 was passed, then assign the useDhcpFlag value
            else if (this.AttributeID == 8)
            {
                DLMS._classDLMS.ClassIpv4Setup.UseDhcpFlag = useDhcpFlag;
            }
                //else if attribute 9 was passed, then assign the PrimaryDnsAddress value
            else if (this.AttributeID == 9)
            {
                DLMS._classDLMS.ClassIpv4Setup.PrimaryDnsAddress = UsefulFunction.ConvertIpAddressToUInt32(primaryDnsAddress);
            }
                //else if attribute 10 was passed, then assign the SecondaryDnsAddress value
            else if (this.AttributeID == 10)
            {
                DLMS._classDLMS.ClassIpv4Setup.SecondaryDnsAddress = UsefulFunction.ConvertIpAddressToUInt32(secondaryDnsAddress);
            }
                //if none of the attributes were passed
            else
            {
                // Attribute 1 and any unknown id end here with no request sent to the meter.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            //call SetRequest method to override the values of the attributes
            if (DLMS._classDLMS.ClassIpv4Setup.SetRequest())
            {
                return true;
            }
            // A refused write leaves the protocol's result message in ClassDLMS._errMessage for
            // the caller to show.
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Adds a multicast IP address to the Multicast IP Address list.
        /// </summary>
        /// <param name="ipAddress">The IP address</param>
        /// <returns></returns>
        public bool AddMcIPAddress(string ipAddress)
        {
            DLMS._classDLMS.ClassIpv4Setup.OBISCode = this.OBISCode;
            // Method 1 of this object adds a single multicast entry on the meter without rewriting
            // the whole attribute 4 list.
            DLMS._classDLMS.ClassIpv4Setup.MethodID = 1;
            UInt32 reqIpAddress = UsefulFunction.ConvertIpAddressToUInt32(ipAddress);

            return DLMS._classDLMS.ClassIpv4Setup.AddMcIPAddress(reqIpAddress);
        }

        /// <summary>
        /// Deletes a Multicast IP address from the Multicast IP Address list.
        /// </summary>
        /// <param name="ipAddress">The IP address</param>
        /// <returns></returns>
        public bool DeleteMcIPAddress(string ipAddress)
        {
            DLMS._classDLMS.ClassIpv4Setup.OBISCode = this.OBISCode;
            // Method 2 removes one multicast entry. The address is converted the same way as in
            // Add, so the text form must match the stored entry.
            DLMS._classDLMS.ClassIpv4Setup.MethodID = 2;
            UInt32 reqIpAddress = UsefulFunction.ConvertIpAddressToUInt32(ipAddress);

            return DLMS._classDLMS.ClassIpv4Setup.DeleteMcIPAddress(reqIpAddress);
        }

        /// <summary>
        /// Gets the number of elements in the list
        /// </summary>
        /// <param name="count">The number of elements in the list</param>
        /// <returns>Boolean value indicating the success or failure of the operation</returns>
        public bool GetNumberOfMcIPAddress(ref byte count)
        {
            byte _count = 0;
            DLMS._classDLMS.ClassIpv4Setup.OBISCode = this.OBISCode;
            // Method 3 asks the meter for the entry count, which fits in a byte.
            DLMS._classDLMS.ClassIpv4Setup.MethodID = 3;

            var result = DLMS._classDLMS.ClassIpv4Setup.GetNumberOfMcIPAddress(ref _count);

            // count is changed only on success, so on failure the caller keeps its previous value.
            if (result) count = _count;

            return result;
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new NotSupportedException();
        }
    }
}
