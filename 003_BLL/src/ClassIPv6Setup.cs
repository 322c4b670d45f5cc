using System;
using System.Collections.Generic;
using System.Linq;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// Class contains functions or methods to operate Page IPSetup
    /// </summary>
    public class ClassIPv6Setup : ClassBase
    {
        /// <summary>
        /// Gets or sets the value of the DLReference attribute
        /// </summary>
        public string DlReference { get; set; }

        /// <summary>
        /// Gets or sets the value of the AddressConfigMode attribute
        /// </summary>
        public byte AddressConfigMode { get; set; }

        /// <summary>
        /// Gets or sets the value of the UnicastIPAddress attribute
        /// </summary>
        public List<string> UnicastIpv6Address { get; set; }

        /// <summary>
        /// Gets or sets the value of the Multicast IP Address attribute
        /// </summary>
        public List<string> MulticastIpv6Addresses { get; set; }

        /// <summary>
        /// Gets or sets the value of the Gateway IP Address attribute
        /// </summary>
        public List<string> GatewayIpv6Addresses { get; set; }

        /// <summary>
        /// Gets or sets the value of the Primary Dns Address attribute
        /// </summary>
        public string PrimaryDnsAddress { get; set; }

        /// <summary>
        /// Gets or sets the value of the Secondary Dns Adress attribute
        /// </summary>
        public string SecondaryDnsAddress { get; set; }

        /// <summary>
        /// Gets or sets the value of the traffic class value attribute.
        /// </summary>
        public byte TrafficClass { get; set; }

        /// <summary>
        /// Gets or sets the value of the NeighborDiscoverySetup attribute
        /// </summary>
        public List<NeighborDiscoverySetupItem> NeighborDiscoverySetup { get; set; }

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="dlms"></param>
        public ClassIPv6Setup(ClassDLMS dlms)
            : base(dlms)
        {
            // Interface class id for IPv6 setup.
            this.classId = 48;
        }

        /// <summary>
        /// Retrieves the current values of the attributes
        /// </summary>
        /// <returns>Boolean value indicating success or failure of the overall operation</returns>
        public override bool Get()
        {
            //call the dlms class, assign the OBIS code
            DLMS._classDLMS.ClassIPv6Setup.OBISCode = this.OBISCode;
            // The OBIS code and attribute id must be set on the shared protocol object before
            // every request, as other pages use the same object.
            DLMS._classDLMS.ClassIPv6Setup.AttributeID = this.AttributeID;
            try
            {
                //call the GetRequest method to get teh attributes
                if (DLMS._classDLMS.ClassIPv6Setup.GetRequest())
                {
                    // Attribute 1 is tested outside the chain, so reading it returns true without
                    // touching the other properties.
                    if (this.AttributeID == 1)//logical_name
                    {
                        this.LogicName = DLMS._classDLMS.ClassIPv6Setup.LogicalName;

                    }

                    if (this.AttributeID == 2)
                    {
                        this.DlReference = DLMS._classDLMS.ClassIPv6Setup.DlReference;
                    }
                    else if (this.AttributeID == 3)
                    {
                        this.AddressConfigMode = DLMS._classDLMS.ClassIPv6Setup.AddressConfigMode;
                    }
                    else if (this.AttributeID == 4)
                    {
                        // The address lists are taken as the protocol object's lists, with no
                        // conversion between text and binary form here, unlike the IPv4 page.
                        this.UnicastIpv6Address = DLMS._classDLMS.ClassIPv6Setup.UnicastIpv6Address;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.MulticastIpv6Addresses = DLMS._classDLMS.ClassIPv6Setup.MulticastIpv6Addresses;
                    }
                    else if (this.AttributeID == 6)
                    {
                        this.GatewayIpv6Addresses = DLMS._classDLMS.ClassIPv6Setup.GatewayIpv6Addresses;
                    }
                    else if (this.AttributeID == 7)
                    {
                        this.PrimaryDnsAddress = DLMS._classDLMS.ClassIPv6Setup.PrimaryDnsAddress;
                    }
                    else if (this.AttributeID == 8)
                    {
                        this.SecondaryDnsAddress = DLMS._classDLMS.ClassIPv6Setup.SecondaryDnsAddress;
                    }
                    else if (this.AttributeID == 9)
                    {
                        this.TrafficClass = DLMS._classDLMS.ClassIPv6Setup.TrafficClass;
                    }
                    else if (this.AttributeID == 10)
                    {
                        this.NeighborDiscoverySetup = DLMS._classDLMS.ClassIPv6Setup.NeighborDiscoverySetup;
                    }
                    // Unknown attribute ids still report success without changing any property.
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
                // Link layer failures propagate to the caller. All other exceptions become false
                // after logging.
                throw hdlcex;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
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

        /// <summary>
        /// Writes the attributes to the device
        /// </summary>
        /// <returns>Boolean value indicating the success or failure of the operation</returns>
        public override bool Set()
        {
            //pass the OBIS code to the DLMS class and set the OBIS code for the page
            DLMS._classDLMS.ClassIPv6Setup.OBISCode = this.OBISCode;
            // Only the property matching AttributeID is sent. The list properties may be null
            // until a Get or the caller assigns them.
            DLMS._classDLMS.ClassIPv6Setup.AttributeID = this.AttributeID;

            //if attriburte 2 was passed, assign the DLReference value
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassIPv6Setup.DlReference = this.DlReference;
            }
            //else if attribute 3 was passed, then assign the AddressConfigMode value
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassIPv6Setup.AddressConfigMode = this.AddressConfigMode;
            }
            //else if attribute 4 was passed, then assign the UnicastIpv6Address value
            else if (this.AttributeID == 4)
            {
                DLMS._classDLMS.ClassIPv6Setup.UnicastIpv6Address = this.UnicastIpv6Address;
            }
            //else if attribute 5 was passed, then assign the MulticastIpv6Addresses value
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassIPv6Setup.MulticastIpv6Addresses = this.MulticastIpv6Addresses;
            }
            //else if attribute 6 was passed, then assign the GatewayIpv6Addresses value
            else if (this.AttributeID == 6)
            {
                DLMS._classDLMS.ClassIPv6Setup.GatewayIpv6Addresses = this.GatewayIpv6Addresses;
            }
            //else if attribute 7 was passed, then assign the PrimaryDnsAddress value
            else if (this.AttributeID == 7)
            {
                DLMS._classDLMS.ClassIPv6Setup.PrimaryDnsAddress = this.PrimaryDnsAddress;
            }
            //else if attribute 8 was passed, then assign the SecondaryDnsAddress value
            else if (this.AttributeID == 8)
            {
                DLMS._classDLMS.ClassIPv6Setup.SecondaryDnsAddress = this.SecondaryDnsAddress;
            }
            //else if attribute 9 was passed, then assign the TrafficClass value
            else if (this.AttributeID == 9)
            {
                DLMS._classDLMS.ClassIPv6Setup.TrafficClass = this.TrafficClass;
            }
            //else if attribute 10 was passed, then assign the NeighborDiscoverySetup value
            else if (this.AttributeID == 10)
            {
                DLMS._classDLMS.ClassIPv6Setup.NeighborDiscoverySetup = this.NeighborDiscoverySetup;
            }
            //if none of the attributes were passed
            else
            {
                // Attribute 1 and unknown ids are refused without contacting the meter.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            //call SetRequest method to override the values of the attributes
            if (DLMS._classDLMS.ClassIPv6Setup.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        public bool AddIPv6Address(IPv6AddressInfo address)
        {
            // These calls set this page's OBIS code on the shared protocol object before passing
            // the request through.
            this.DLMS._classDLMS.ClassIPv6Setup.OBISCode = this.OBISCode;
            return this.DLMS._classDLMS.ClassIPv6Setup.AddIPv6Address(address);
        }

        public bool RemoveIPv6Address(IPv6AddressInfo address)
        {
            this.DLMS._classDLMS.ClassIPv6Setup.OBISCode = this.OBISCode;
            return this.DLMS._classDLMS.ClassIPv6Setup.RemoveIPv6Address(address);
        }
    }
}
