/*
 * Reads and writes the attributes of one IPv6 setup object on a meter over DLMS, with the object
 * picked by the inherited oBis code. Each Read method points the operator's shared classIpv6Setup
 * object at oBis and an attribute number, calls Get, and on success copies the matching value into
 * a property of this class. Each Set method does the reverse: it copies the property into the
 * shared object and then calls Set. Since classIpv6Setup is shared through the operator, OBISCode
 * and AttributeID are assigned again on every call instead of relying on an earlier one. Every
 * method returns false when the operator is null or the device call fails.
 */
using System;
using System.Collections.Generic;

using Melsazo.DLMS;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Properties from DlReference through NeighborDiscoverySetup hold the values of attributes 2
    /// to 10, in declaration order, as the Read and Set methods below number them.
    /// </summary>
    public class IPv6SetupClass : BaseClass
    {
        /// <summary>
        /// Only the ClassDLMS constructor sets this, to 48; the other two constructors leave it at
        /// 0.
        /// </summary>
        public int classId { get; set; }
        public string DlReference { get; set; }
        /// <summary>
        /// Attribute 3, moved as a single byte with no range check on either side.
        /// </summary>
        public Byte AddressConfigMode { get; set; }
        public List<String> UnicastIpv6Address { get; set; }
        public List<String> MulticastIpv6Addresses { get; set; }
        public List<String> GatewayIpv6Addresses { get; set; }
        public string PrimaryDnsAddress { get; set; }
        public string SecondaryDnsAddress { get; set; }
        public Byte TrafficClass { get; set; }
        /// <summary>
        /// Attribute 10; the whole list is read or written in one request rather than item by item.
        /// </summary>
        public List<NeighborDiscoverySetupItem> NeighborDiscoverySetup { get; set; }

        public string Ipv6Address;
        /// <summary>
        /// Only the (MeterClass, string) constructor stores this; no method in this class reads it.
        /// </summary>
        private MeterClass meterClass;
        
        /// <summary>
        /// oBis is not assigned here, so the Read and Set methods target whatever code BaseClass
        /// holds by default.
        /// </summary>
        public IPv6SetupClass()
        {
        }

        /// <summary>
        /// The dlms argument is not stored, and oBis is left unset, so a later Read or Set has no
        /// OBIS code from this constructor.
        /// </summary>
        public IPv6SetupClass(BLL.ClassDLMS dlms)
        {
            this.classId = 48;
        }

        /// <summary>
        /// The obis given here is what every Read, Set, Add and Remove call writes into OBISCode
        /// before it contacts the meter.
        /// </summary>
        public IPv6SetupClass(MeterClass meterclass,string obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        /// <summary>
        /// Sends one address to the meter through the shared object's AddIPv6Address and returns
        /// its result. The UnicastIpv6Address property is not updated, so call
        /// ReadUnicastIPv6Addresses afterwards to see the new state.
        /// </summary>
        public bool AddIPv6Address(string ipv6Address, DLMSOperator dlmsOper)
        {
            if(dlmsOper!=null)
            {
                // Assigned before the call so the request goes to this object even if the operator
                // was last used with a different OBIS code.
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                IPv6AddressInfo ipv6AddressInfo = new IPv6AddressInfo();
                ipv6AddressInfo.IPv6Address = ipv6Address;
                // Add and Remove both fix the type at 1, so they act on the same kind of address.
                ipv6AddressInfo.IPv6AddressType = 1;

                return (dlmsOper.GetClassDLMS.classIpv6Setup.AddIPv6Address(ipv6AddressInfo));
            }
            return false;
        }

        /// <summary>
        /// Mirrors AddIPv6Address: the same OBIS assignment and the same type 1, then the remove
        /// request. Returns false on a null operator or when the device call reports failure.
        /// </summary>
        public bool RemoveIPv6Address(string ipv6Address,DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                IPv6AddressInfo ipv6AddressInfo = new IPv6AddressInfo();
                ipv6AddressInfo.IPv6Address = ipv6Address;
                ipv6AddressInfo.IPv6AddressType = 1;

                return (dlmsOper.GetClassDLMS.classIpv6Setup.RemoveIPv6Address(ipv6AddressInfo));
            }
            return false;
        }

        /// <summary>
        /// On a failed Get, DlReference keeps its earlier value, so check the return value before
        /// using it.
        /// </summary>
        internal bool ReadDLReference(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                // AttributeID chooses which attribute Get transfers. It must match the property
                // copied on the next line, or that property would hold a value that was not just
                // read.
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    DlReference = dlmsOper.GetClassDLMS.classIpv6Setup.DlReference;
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Sends the current DlReference property as it is, so set the property before calling; a
        /// null value is passed through without a check.
        /// </summary>
        internal bool SetDLReference(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 2;
                dlmsOper.GetClassDLMS.classIpv6Setup.DlReference = DlReference;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }

        /// <summary>
        /// Attribute 3; on failure AddressConfigMode keeps its previous value.
        /// </summary>
        internal bool ReadAddressConfigMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    AddressConfigMode = dlmsOper.GetClassDLMS.classIpv6Setup.AddressConfigMode;
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Writes the AddressConfigMode property to attribute 3; assign the property first.
        /// </summary>
        internal bool SetAddressConfigMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 3;
                dlmsOper.GetClassDLMS.classIpv6Setup.AddressConfigMode = AddressConfigMode;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }



        /// <summary>
        /// Attribute 4 holds the whole unicast address list. The property takes whatever list the
        /// shared object holds after Get.
        /// </summary>
        internal bool ReadUnicastIPv6Addresses(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    UnicastIpv6Address = dlmsOper.GetClassDLMS.classIpv6Setup.UnicastIpv6Address;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Replaces attribute 4 with the full UnicastIpv6Address list. For single changes,
        /// AddIPv6Address and RemoveIPv6Address are the alternative.
        /// </summary>
        internal bool SetUnicastIPv6Addresses(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 4;
                dlmsOper.GetClassDLMS.classIpv6Setup.UnicastIpv6Address = UnicastIpv6Address;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }

        /// <summary>
        /// Attribute 5; fills MulticastIpv6Addresses only when Get succeeds.
        /// </summary>
        internal bool ReadMulticastIPv6Addresses(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    MulticastIpv6Addresses = dlmsOper.GetClassDLMS.classIpv6Setup.MulticastIpv6Addresses;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the whole MulticastIpv6Addresses list to attribute 5.
        /// </summary>
        internal bool SetMulticastIPAddresses(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 5;
                dlmsOper.GetClassDLMS.classIpv6Setup.MulticastIpv6Addresses = MulticastIpv6Addresses;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }

        /// <summary>
        /// Attribute 6; GatewayIpv6Addresses is replaced only when Get succeeds.
        /// </summary>
        internal bool ReadGatewayIPv6Addresses(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    GatewayIpv6Addresses = dlmsOper.GetClassDLMS.classIpv6Setup.GatewayIpv6Addresses;
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Writes the whole GatewayIpv6Addresses list to attribute 6.
        /// </summary>
        internal bool SetGatewayIPv6Address(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 6;
                dlmsOper.GetClassDLMS.classIpv6Setup.GatewayIpv6Addresses = GatewayIpv6Addresses;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }

        /// <summary>
        /// Attribute 7; PrimaryDnsAddress is replaced only when Get succeeds.
        /// </summary>
        internal bool ReadPrimaryDNSAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    PrimaryDnsAddress = dlmsOper.GetClassDLMS.classIpv6Setup.PrimaryDnsAddress;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the PrimaryDnsAddress string to attribute 7 without checking its format here.
        /// </summary>
        internal bool SetPrimaryDNSAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 7;
                dlmsOper.GetClassDLMS.classIpv6Setup.PrimaryDnsAddress = PrimaryDnsAddress;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }

        /// <summary>
        /// Attribute 8, the same pattern as the primary address but with its own attribute number.
        /// </summary>
        internal bool ReadSecondaryDNSAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    SecondaryDnsAddress = dlmsOper.GetClassDLMS.classIpv6Setup.SecondaryDnsAddress;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes SecondaryDnsAddress to attribute 8; a wrong AttributeID here would overwrite
        /// attribute 7 instead.
        /// </summary>
        internal bool SetSecondaryDNSAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 8;
                dlmsOper.GetClassDLMS.classIpv6Setup.SecondaryDnsAddress = SecondaryDnsAddress;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }

        /// <summary>
        /// Attribute 9; on failure TrafficClass keeps its last byte value.
        /// </summary>
        internal bool ReadTrafficClass(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    TrafficClass = dlmsOper.GetClassDLMS.classIpv6Setup.TrafficClass;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the TrafficClass byte to attribute 9.
        /// </summary>
        internal bool SetTrafficClass(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 9;
                dlmsOper.GetClassDLMS.classIpv6Setup.TrafficClass = TrafficClass;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }

        /// <summary>
        /// Attribute 10; on success the property takes the NeighborDiscoverySetupItem list from the
        /// shared object.
        /// </summary>
        internal bool ReadNeighborDiscoverySetup(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classIpv6Setup.Get())
                {
                    NeighborDiscoverySetup = dlmsOper.GetClassDLMS.classIpv6Setup.NeighborDiscoverySetup;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the whole NeighborDiscoverySetup list to attribute 10 in a single Set request.
        /// </summary>
        internal bool SetNeighborDiscoverySetup(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv6Setup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIpv6Setup.AttributeID = 10;
                dlmsOper.GetClassDLMS.classIpv6Setup.NeighborDiscoverySetup = NeighborDiscoverySetup;
                return (dlmsOper.GetClassDLMS.classIpv6Setup.Set());
            }
            return false;
        }
    }
}
