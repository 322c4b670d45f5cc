/*
 * Holds a meter's ZigBee SAS startup settings and moves each one to or from the meter over DLMS,
 * one attribute per request. Each Read method loads this instance's OBIS code and one attribute ID
 * into the shared request object reached through the DLMSOperator, runs GetRequest, and on success
 * copies that attribute's value into the matching public field. Each Set method does the reverse:
 * it copies the field into the request object and runs SetRequest. Because every method reuses the
 * same request object, each call must set the OBIS code and attribute ID before sending. A null
 * operator makes any Read or Set method return false without touching anything.
 */
using System;
using BLL;
using DAL;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
  /// <summary>
  /// Each public field holds the last value read from, or the next value to write to, the attribute
  /// named in its trailing comment. A field keeps its type default (0, false or null) until a Read
  /// succeeds or a caller assigns it.
  /// </summary>
  public class ZigBeeSASStartupClass_dlms: BaseClass
  {
    public uint ChannelMask;//Attribute 5 Get, Set Bit value
    /// <summary>
    /// Kept as text and passed to the request object unchanged; this class makes no length or hex
    /// check, so a wrong-length string is sent as it stands.
    /// </summary>
    public string ExtenedPanId;//Attribute 3 Get, Set  hex value 8 octet = hex value 16 digit
    /// <summary>
    /// Like NetworkKey and TrustCentreAdress, this is a string that Set sends unchanged and Read
    /// overwrites only when the Get succeeds.
    /// </summary>
    public string LinkKey;//Attribute 10 Get, Set  hex value
    public string NetworkKey; //Attribute 11 Get, Set  hex value
    public ushort PanId;//Attribute 4 Get, Set  UInt16
    public byte ProtocolVersion;//Attribute 6 Get, Set 
    public ushort ShortAddress;//Attribute 2 Get, Set UInt16
    public byte StackProfile;//Attribute 7 Get, Set
    public byte StartUpControl;//Attribute 8 Get, Set
    /// <summary>
    /// The request object calls this property TrustCenterAddress; ReadTrustCenterAddress and
    /// SetTrustCenterAddress map between the two names.
    /// </summary>
    public string TrustCentreAdress;//Attribute 9 Get, Set hex value
    public bool UseInsecureJoin;//Attribute 12 Get, Set True/False
	private MeterClass meterClass;

    /// <summary>
    /// The obis string selects the object on the meter that every request from this instance
    /// addresses. It is stored in oBis and rewritten into the request object on each call.
    /// </summary>
    public ZigBeeSASStartupClass_dlms(MeterClass meter,string obis)
	{
		meterClass = meter;
        oBis = obis;
	}
    
    public override bool ImportXML(string filename)
    {
      throw new NotImplementedException();
    }

    public override bool ExportXML(string filename)
    {
      throw new NotImplementedException();
    }

    public override int CompareTo(Object obj)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Sets the OBIS code first, then attribute ID 2, then runs GetRequest. If the Get fails,
    /// ShortAddress keeps its earlier value and the method returns false.
    /// </summary>
    internal bool ReadShortAddress(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        // This is needed on every call because the request object is shared. Another instance or
        // an earlier call may have left a different OBIS code or attribute ID in it, and without
        // this step the request would go to that target.
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x02;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          // This value is taken from the request object that ran the Get, the same as every
          // other attribute read here.
          ShortAddress = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ShortAddress;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Loads OBIS and attribute ID 2, copies ShortAddress into the request object, and returns
    /// whatever SetRequest returns. The field itself is not changed, whether the Set succeeds or
    /// fails.
    /// </summary>
    internal bool SetShortAddress(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x02;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ShortAddress = ShortAddress;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 3. On success, the string from the request object replaces ExtenedPanId.
    /// </summary>
    internal bool ReadExtenedPanId(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x03;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          // The request object spells this property ExtendedPanId, while the field here is
          // ExtenedPanId.
          ExtenedPanId = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ExtendedPanId;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Sends the current ExtenedPanId as attribute 3. A null field is passed to the request object
    /// as null, because nothing here checks for it.
    /// </summary>
    internal bool SetExtenedPanId(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x03;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ExtendedPanId = ExtenedPanId;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 4. PanId is a ushort, so any value read lies between 0 and 65535.
    /// </summary>
    internal bool ReadPanId(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x04;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          PanId = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.PanId;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Writes PanId as attribute 4, with the same order of steps as SetShortAddress.
    /// </summary>
    internal bool SetPanId(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x04;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.PanId = PanId;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 5. All 32 bits of the mask are copied into ChannelMask in one assignment.
    /// </summary>
    internal bool ReadChannelMask(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x05;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          ChannelMask = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ChannelMask;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Sends the whole 32-bit ChannelMask as attribute 5. To change a single bit, set that bit in
    /// the field before calling, for example ChannelMask |= 1u &lt;&lt; 11.
    /// </summary>
    internal bool SetChannelMask(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x05;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ChannelMask = ChannelMask;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 6. The value is a byte, 0 to 255.
    /// </summary>
    internal bool ReadProtocolVersion(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x06;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          ProtocolVersion = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ProtocolVersion;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Writes ProtocolVersion as attribute 6.
    /// </summary>
    internal bool SetProtocolVersion(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x06;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ProtocolVersion = ProtocolVersion;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 7. The value is a byte, 0 to 255.
    /// </summary>
    internal bool ReadStackProfile(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x07;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          StackProfile = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StackProfile;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Writes StackProfile as attribute 7.
    /// </summary>
    internal bool SetStackProfile(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x07;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StackProfile = StackProfile;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 8. The value is a byte, 0 to 255.
    /// </summary>
    internal bool ReadStartUpControl(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x08;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          StartUpControl = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StartUpControl;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Writes StartUpControl as attribute 8.
    /// </summary>
    internal bool SetStartUpControl(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x08;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StartUpControl = StartUpControl;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 9. On success, the request object's TrustCenterAddress is copied into
    /// TrustCentreAdress.
    /// </summary>
    internal bool ReadTrustCenterAddress(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x09;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          TrustCentreAdress = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.TrustCenterAddress;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Sends TrustCentreAdress as attribute 9 through the request object's TrustCenterAddress
    /// property.
    /// </summary>
    internal bool SetTrustCenterAddress(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x09;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.TrustCenterAddress = TrustCentreAdress;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 10 (0x0A). On success, LinkKey is replaced with the string from the request
    /// object.
    /// </summary>
    internal bool ReadLinkKey(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x0A;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          LinkKey = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.LinkKey;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Sends LinkKey as attribute 10, unchanged from the field.
    /// </summary>
    internal bool SetLinkKey(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x0A;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.LinkKey = LinkKey;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 11 (0x0B). NetworkKey is overwritten only when GetRequest returns true.
    /// </summary>
    internal bool ReadNetworkKey(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x0B;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          NetworkKey = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.NetworkKey;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Sends NetworkKey as attribute 11, unchanged from the field.
    /// </summary>
    internal bool SetNetworkKey(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x0B;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.NetworkKey = NetworkKey;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }

    /// <summary>
    /// Attribute 12 (0x0C), the only bool attribute in this class. A failed Get leaves
    /// UseInsecureJoin as it was.
    /// </summary>
    internal bool ReadUseInsecureJoin(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x0C;
        if(dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
        {
          UseInsecureJoin = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.UseInsecureJoin;
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Writes UseInsecureJoin as attribute 12. As with every Set here, the result is the return
    /// value of SetRequest, or false when the operator is null.
    /// </summary>
    internal bool SetUseInsecureJoin(DLMSOperator dlmsOper)
    {
      if(dlmsOper != null)
      {
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = oBis;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = 0x0C;
        dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.UseInsecureJoin = UseInsecureJoin;
        return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest();

      }
      return false;
    }
  }
}
