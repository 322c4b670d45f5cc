using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The IPv4 setup editor (class 42): DL reference, IP address, multicast addresses, IP options, subnet mask, gateway, DHCP, DNS servers.
    /// Each row reads and sets its attribute through IPv4SetupClass.
    /// </summary>
    public class IPv4SetupForm : LayOutForm
    {
        private IPv4SetupClass ipv4SetupClass;

        public IPv4SetupForm()
        {
        }

        public IPv4SetupForm(IPv4SetupClass ipv4setupclass, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(ipv4setupclass, "IPv4 setup", 42, 2, 3, 4, 5, 6, 7, 8, 9, 10), dlmsoper)
        {
            ipv4SetupClass = ipv4setupclass;
        }

        protected override CommonSetPanel CreateCommonSetPanel(DataItem DataItem)
        {
            return new IPv4SetupPanel(this, DataItem, dlmsOper);
        }

        /// <summary>
        /// One attribute's row. Lists are shown one entry after another: multicast addresses split by ',', IP options as
        /// "type,length,data" split by ';'.
        /// </summary>
        private class IPv4SetupPanel : CommonSetPanel
        {
            private readonly IPv4SetupForm form;

            public IPv4SetupPanel(IPv4SetupForm owner, DataItem dataitem, DLMSOperator dlmsoper)
                : base(dataitem, dlmsoper, 58)
            {
                form = owner;
            }

            protected override bool ReadItem(bool isReadScaleUnit)
            {
                IPv4SetupClass c = form.ipv4SetupClass;
                string text = null;
                switch (dataItemClass.Attribute)
                {
                    case 2: if (c.ReadDLReference(dlmsOper)) text = c.DlReference; break;
                    case 3: if (c.ReadIPAddress(dlmsOper)) text = c.IpAddress; break;
                    case 4: if (c.ReadMulticastIPAddress(dlmsOper)) text = string.Join(",", c.MulticastIPAddress); break;
                    case 5: if (c.ReadIPOptions(dlmsOper)) text = string.Join(";", c.IpOptions.Select(o => o.Type + "," + o.Length + "," + o.Data)); break;
                    case 6: if (c.ReadSubnetMask(dlmsOper)) text = c.SubnetMask; break;
                    case 7: if (c.ReadGatewayIPAddress(dlmsOper)) text = c.GatewayIpAddress; break;
                    case 8: if (c.ReadUseDHCPFlag(dlmsOper)) text = c.UseDhcpFlag.ToString(); break;
                    case 9: if (c.ReadPrimaryDNSAddress(dlmsOper)) text = c.PrimaryDnsAddress; break;
                    case 10: if (c.ReadSecondaryDNSAddress(dlmsOper)) text = c.SecondaryDnsAddress; break;
                }
                if (text == null)
                    return false;
                dataItemClass.Result = dataItemClass.ResultNoUnit = text;
                return true;
            }

            protected override bool SetItem(object value, bool isDoSaveToBinFile)
            {
                IPv4SetupClass c = form.ipv4SetupClass;
                string text = Convert.ToString(value).Trim();
                string[] entries = text.Split(new[] { dataItemClass.Attribute == 5 ? ';' : ',' }, StringSplitOptions.RemoveEmptyEntries);
                switch (dataItemClass.Attribute)
                {
                    case 2: c.DlReference = text; return c.SetDLReference(dlmsOper, isDoSaveToBinFile);
                    case 3: c.IpAddress = text; return c.SetIPAddress(dlmsOper, isDoSaveToBinFile);
                    case 4:
                        c.MulticastIPAddress = entries.Select(e => e.Trim()).ToList();
                        return c.SetMulticastIPAddress(dlmsOper, isDoSaveToBinFile);
                    case 5:
                        c.IpOptions = entries.Select(e => e.Split(',')).Select(f => new IpOptionElement
                        {
                            Type = Convert.ToByte(f[0].Trim()),
                            Length = Convert.ToByte(f[1].Trim()),
                            Data = f[2].Trim()
                        }).ToList();
                        return c.SetIPOptions(dlmsOper, isDoSaveToBinFile);
                    case 6: c.SubnetMask = text; return c.SetSubnetMask(dlmsOper, isDoSaveToBinFile);
                    case 7: c.GatewayIpAddress = text; return c.SetGatewayIPAddress(dlmsOper, isDoSaveToBinFile);
                    case 8: c.UseDhcpFlag = Convert.ToBoolean(text); return c.SetUseDHCPFlag(dlmsOper, isDoSaveToBinFile);
                    case 9: c.PrimaryDnsAddress = text; return c.SetPrimaryDNSAddress(dlmsOper, isDoSaveToBinFile);
                    case 10: c.SecondaryDnsAddress = text; return c.SetSecondaryDNSAddress(dlmsOper, isDoSaveToBinFile);
                }
                return false;
            }
        }
    }
}
