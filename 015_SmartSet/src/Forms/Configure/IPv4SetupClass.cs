/*
 * Reads and writes the attributes of one IPv4 setup object on a meter, picked by the OBIS code
 * held in oBis, through the classIpv4Setup helper reached from a DLMSOperator. Each Read method
 * points the helper at this object's OBIS code and an attribute ID, calls Get, and on success
 * copies the helper's matching property into the public field. Each Set method copies the field
 * into the helper and calls Set. When IsDoSaveToBinFile is true, it turns on IsJustReturnSetPdu
 * first, passes JustReturnSetPduValue to BinFileClass after a successful Set, and then clears the
 * flag. The helper is reached through the operator and not owned by this instance, so OBISCode is
 * assigned again before every call.
 */
using System;
using System.Collections.Generic;

using Melsazo.DLMS;
using SmartSet.Common;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// IPv4设置业务逻辑类
    /// </summary>
    public class IPv4SetupClass : BaseClass
    {
        /// <summary>
        /// Value of attribute 2; filled by ReadDLReference and sent by SetDLReference.
        /// </summary>
        public string DlReference;
        /// <summary>
        /// Value of attribute 7; ReadGatewayIPAddress fills it and SetGatewayIPAddress sends it.
        /// </summary>
        public String GatewayIpAddress;
        /// <summary>
        /// Value of attribute 3; ReadIPAddress fills it and SetIPAddress sends it.
        /// </summary>
        public String IpAddress;
        /// <summary>
        /// Attribute 5; ReadIPOptions replaces this reference with the helper's list, and
        /// SetIPOptions hands this list to the helper.
        /// </summary>
        public List<IpOptionElement> IpOptions;
        /// <summary>
        /// Attribute 4; replaced as a whole by ReadMulticastIPAddress. AddMcIPAddress and
        /// DeleteMcIPAddress leave it as it is, so call ReadMulticastIPAddress after them to see
        /// the meter's new list.
        /// </summary>
        public List<String> MulticastIPAddress;
        /// <summary>
        /// Value of attribute 9, used by ReadPrimaryDNSAddress and SetPrimaryDNSAddress.
        /// </summary>
        public String PrimaryDnsAddress;
        /// <summary>
        /// Value of attribute 10, used by ReadSecondaryDNSAddress and SetSecondaryDNSAddress.
        /// </summary>
        public String SecondaryDnsAddress;
        /// <summary>
        /// Value of attribute 6, used by ReadSubnetMask and SetSubnetMask.
        /// </summary>
        public String SubnetMask;
        /// <summary>
        /// Value of attribute 8. It stays false until ReadUseDHCPFlag succeeds or a caller sets it,
        /// and SetUseDHCPFlag would send that false.
        /// </summary>
        public Boolean UseDhcpFlag;

        private MeterClass meterClass;

        /// <summary>
        /// 无参构造器
        /// </summary>
        public IPv4SetupClass()
        {

        }

        /// <summary>
        /// 根据指定的IPv4设置对象OBIS码创建实例
        /// </summary>
        /// <param name="meterclass">表计类</param>
        /// <param name="obis">IPv4设置类对象OBIS</param>
        public IPv4SetupClass(MeterClass meterclass, string obis)
        {
            this.meterClass = meterclass;
            // Every method below sends this code as the helper's OBISCode, so it decides which
            // IPv4 setup object on the meter is read or written. The parameterless constructor
            // leaves oBis as BaseClass initializes it.
            this.oBis = obis;
        }

        /// <summary>
        /// 添加组播IP地址
        /// </summary>
        public Boolean AddMcIPAddress(String ipAddress, BLL.DLMSOperator dlmsOper)
        {
            // A null operator gives false and touches neither the meter nor any field; every
            // method in this class treats null this way.
            if (dlmsOper != null)
            {
                // The helper may still hold the OBIS code from an earlier call, possibly for
                // another object, so it is set again before each operation.
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // The helper's result is returned as is, and the MulticastIPAddress field keeps
                // its old contents after this call.
                return dlmsOper.GetClassDLMS.classIpv4Setup.AddMcIPAddress(ipAddress);
            }
            else
                return false;
        }

        /// <summary>
        /// 删除组播IP地址
        /// </summary>
        public Boolean DeleteMcIPAddress(String ipAddress, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Like AddMcIPAddress, this returns the helper's result directly and leaves the
                // MulticastIPAddress field unchanged.
                return dlmsOper.GetClassDLMS.classIpv4Setup.DeleteMcIPAddress(ipAddress);
            }
            else
                return false;
        }

        /// <summary>
        /// 获取组播IP地址数量
        /// </summary>
        public Boolean GetNumberOfMcIPAddress(ref byte count, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // The count comes back through the ref byte. If dlmsOper is null, count keeps the
                // value the caller passed in.
                return dlmsOper.GetClassDLMS.classIpv4Setup.GetNumberOfMcIPAddress(ref count);
            }
            else
                return false;
        }

        /// <summary>
        /// 读DlReference
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadDLReference(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute ID 2 tells Get which attribute to fetch; the value then appears in the
                // helper's DlReference property.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 2;

                // If Get fails, the method returns false and DlReference keeps its earlier value.
                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    this.DlReference = dlmsOper.GetClassDLMS.classIpv4Setup.DlReference;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写DlReference
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetDLReference(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                // Write order matters: OBIS code, attribute ID, value, then the build-only flag,
                // all before Set, since Set works from the helper's state as it stands when
                // called.
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 2;
                dlmsOper.GetClassDLMS.classIpv4Setup.DlReference = this.DlReference;
                // With IsDoSaveToBinFile true, the flag asks the helper to build the Set PDU into
                // JustReturnSetPduValue. With false (the default), it is a normal write to the
                // meter.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                // The bin file is refreshed only when both hold. For example, SetIPAddress(op,
                // true) with Set returning true refreshes it with the built PDU. Set returning
                // false skips the refresh, and the call with the default false never refreshes.
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // This puts the shared flag back to normal sending, also after a failed build, so
                // the next DLMS write through this operator reaches the meter again.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                // The caller gets the outcome of Set, whether or not the bin file was refreshed.
                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读IP地址
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadIPAddress(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 3 is the IP address; Get puts the read value in the helper's
                // IpAddress.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 3;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // On success the field is overwritten; on failure it keeps whatever was there
                    // before.
                    this.IpAddress = dlmsOper.GetClassDLMS.classIpv4Setup.IpAddress;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写IP地址
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetIPAddress(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 3;
                // The current IpAddress field is what gets written, so a caller sets the field
                // before calling this method.
                dlmsOper.GetClassDLMS.classIpv4Setup.IpAddress = this.IpAddress;
                // Same build-only switch as in SetDLReference; it stays on only until the reset
                // after Set.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Cleared whether or not Set succeeded, so a later write through this operator is
                // not left in build-only mode.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读SubnetMask
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadSubnetMask(BLL.DLMSOperator dlmsOper)
        {

            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 6 is the subnet mask. The IDs do not follow the field order: 4 is the
                // multicast list and 5 the IP options.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 6;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // The mask is stored in the same string form the helper returns; no parsing or
                    // checking happens here.
                    this.SubnetMask = dlmsOper.GetClassDLMS.classIpv4Setup.SubnetMask;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写SubnetMask
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetSubnetMask(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 6;
                // The SubnetMask field, as the caller left it, is written unchanged.
                dlmsOper.GetClassDLMS.classIpv4Setup.SubnetMask = this.SubnetMask;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Reset after Set so the next write through this operator is sent normally.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读GatewayIPAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadGatewayIPAddress(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 7 selects the gateway address.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 7;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // Only a successful Get replaces GatewayIpAddress.
                    this.GatewayIpAddress = dlmsOper.GetClassDLMS.classIpv4Setup.GatewayIpAddress;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写GatewayIPAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetGatewayIPAddress(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 7;
                // The gateway string is passed to the helper as is; any check of its form is left
                // to the helper.
                dlmsOper.GetClassDLMS.classIpv4Setup.GatewayIpAddress = this.GatewayIpAddress;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // The build-only flag goes back to false even after a failed Set.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读UseDHCPFlag
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadUseDHCPFlag(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 8 is the DHCP flag, read into a Boolean field.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 8;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // Overwritten only on success, so a failed read leaves the earlier value,
                    // which may be the default false.
                    this.UseDhcpFlag = dlmsOper.GetClassDLMS.classIpv4Setup.UseDhcpFlag;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写UseDHCPFlag
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetUseDHCPFlag(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 8;
                // The Boolean goes to the helper directly; it has no null or empty case as the
                // string attributes do.
                dlmsOper.GetClassDLMS.classIpv4Setup.UseDhcpFlag = this.UseDhcpFlag;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Reset after Set, as in every Set method.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读PrimaryDNSAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadPrimaryDNSAddress(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 9 selects the primary DNS address.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 9;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // Only a successful Get replaces PrimaryDnsAddress.
                    this.PrimaryDnsAddress = dlmsOper.GetClassDLMS.classIpv4Setup.PrimaryDnsAddress;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写PrimaryDNSAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetPrimaryDNSAddress(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 9;
                // The primary DNS string is written as it stands in the field.
                dlmsOper.GetClassDLMS.classIpv4Setup.PrimaryDnsAddress = this.PrimaryDnsAddress;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Reset after Set, as in every Set method.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读SecondaryDNSAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadSecondaryDNSAddress(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 10 selects the secondary DNS address, the highest ID this class uses.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 10;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // Only a successful Get replaces SecondaryDnsAddress.
                    this.SecondaryDnsAddress = dlmsOper.GetClassDLMS.classIpv4Setup.SecondaryDnsAddress;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写SecondaryDNSAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetSecondaryDNSAddress(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 10;
                // The secondary DNS string is written as it stands in the field.
                dlmsOper.GetClassDLMS.classIpv4Setup.SecondaryDnsAddress = this.SecondaryDnsAddress;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Reset after Set, as in every Set method.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读MulticastIPAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadMulticastIPAddress(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 4 reads the whole multicast address list at once; the single-address
                // changes go through AddMcIPAddress and DeleteMcIPAddress.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 4;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // The field takes the helper's list reference, replacing the old list as a
                    // whole rather than merging into it.
                    this.MulticastIPAddress = dlmsOper.GetClassDLMS.classIpv4Setup.MulticastIPAddress;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写MulticastIPAddress
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetMulticastIPAddress(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 4;
                // The whole list in the field is handed over, so this write replaces the meter's
                // list instead of adding to it.
                dlmsOper.GetClassDLMS.classIpv4Setup.MulticastIPAddress = this.MulticastIPAddress;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Reset after Set, as in every Set method.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }

        /// <summary>
        /// 读IPOptions
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>读取成功则返回true，否则返回false</returns>
        internal Boolean ReadIPOptions(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                // Attribute 5 reads the IP options as a list of IpOptionElement.
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 5;

                if (dlmsOper.GetClassDLMS.classIpv4Setup.Get())
                {
                    // The field takes the helper's list reference, replacing the earlier list.
                    this.IpOptions = dlmsOper.GetClassDLMS.classIpv4Setup.IpOptions;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 写IPOptions
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator对象</param>
        /// <returns>写成功则返回true，否则返回false</returns>
        internal Boolean SetIPOptions(BLL.DLMSOperator dlmsOper, Boolean IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIpv4Setup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classIpv4Setup.AttributeID = 5;
                // The whole options list in the field is handed to the helper and written in one
                // Set.
                dlmsOper.GetClassDLMS.classIpv4Setup.IpOptions = this.IpOptions;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;

                var retReault = dlmsOper.GetClassDLMS.classIpv4Setup.Set();
                if (retReault && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Reset after Set, as in every Set method, so later writes through this operator
                // are sent normally.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                return retReault;
            }
            else
                return false;
        }
    }
}
