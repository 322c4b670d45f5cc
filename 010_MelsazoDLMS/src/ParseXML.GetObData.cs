/*
 * Converts one XML-encoded DLMS data value into a .NET object. The conversion is chosen from the
 * XML element name and, for enums, octet strings, structures and arrays, also from the owning
 * object's class id, attribute or method id and OBIS code held in ObjectInstance. Scalar types are
 * parsed from a hexadecimal Value attribute. Complex types are handed to the XmlTo… converters of
 * this partial class. Within each case the branches are tried top to bottom and the first match
 * wins. Any failure inside the conversion, including an unmatched structure or array, is rethrown
 * as one exception naming the class, attribute and OBIS code.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Melsazo;




namespace Melsazo.DLMS
{
    internal partial class ParseXML
    {
        //get a DLMS type
        private static object GetObData(XmlNode Value, ObjectInstance ObjInst)
        {
            // Every path that reaches the return either assigns this variable once or throws,
            // which is what lets the final return compile without an initial value.
            object ObData;   //return a DLMS data

            // An access-error element carries no typed child, so it is turned straight into text
            // of the form name:code. For example, Value="0B" yields the string
            // "DataAccessError:0B". This path lies outside the try below, so a missing Value
            // attribute surfaces as a bare NullReferenceException without the class and OBIS
            // context added by the catch.
            if (Value.Name == "DataAccessError")
            {
                ObData = Value.Name + ":" + Value.Attributes["Value"].Value;
            }
            else
            {
                // Everything inside this try is rethrown by the catch at the bottom with the
                // object's class, attribute and OBIS code prepended. Callers therefore receive one
                // exception type that carries both the location and the cause.
                try
                {
                    XmlNode Data;
                    // The caller may pass either a wrapper element whose first child is the typed
                    // node, or a childless typed node. For example, <Data><Unsigned
                    // Value="0A"/></Data> resolves to the Unsigned element, while <Unsigned
                    // Value="0A"/> is used as is. Only the first child is read, so later siblings
                    // are ignored. A Structure or Array passed without a wrapper would resolve to
                    // its first member, so those must arrive wrapped.
                    if (Value.HasChildNodes)
                    {
                        Data = Value.FirstChild;
                    }
                    else
                    {
                        Data = Value;
                    }

                    // The switch compares element names with an ordinal, case-sensitive string
                    // comparison. A name that matches no case falls to the default branch at the
                    // end, which keeps the raw text.
                    switch (Data.Name)
                    {
                        case "Unsigned":
                            // Value attributes hold hexadecimal text parsed with base 16, so "0A"
                            // gives 10. Failures are caught by the outer catch and carry the
                            // object's location: a missing attribute gives a
                            // NullReferenceException, non-hex text a FormatException, and "1FF"
                            // (too large for a byte) an OverflowException.
                            ObData = Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            break;

                        case "Long":
                            // With base 16, Convert reads the text as a two's-complement bit
                            // pattern instead of rejecting high values. So "FFFE" becomes -2 and
                            // "7FFF" becomes 32767.
                            ObData = Convert.ToInt16(Data.Attributes["Value"].Value, 16);
                            break;

                        case "Integer":
                            // The same two's-complement reading applies at 8 bits: "80" becomes
                            // -128, "FF" becomes -1 and "7F" stays 127.
                            ObData = Convert.ToSByte(Data.Attributes["Value"].Value, 16);
                            break;

                        case "LongUnsigned":
                            // This is an unsigned 16-bit read, so "FFFE" gives 65534. Five or more
                            // significant hex digits, such as "10000", overflow.
                            ObData = Convert.ToUInt16(Data.Attributes["Value"].Value, 16);
                            break;

                        case "DoubleLong":
                            // Signed 32-bit two's complement: "FFFFFFFF" gives -1 and "7FFFFFFF"
                            // gives 2147483647.
                            ObData = Convert.ToInt32(Data.Attributes["Value"].Value, 16);
                            break;

                        case "DoubleLongUnsigned":
                        // FloatingPoint shares this branch, so its four bytes come back as the raw
                        // unsigned 32-bit pattern rather than a float. For example, "3F800000"
                        // yields 1065353216 here. Only the Float32 case below reinterprets the
                        // bits as a floating-point number.
                        case "FloatingPoint":
                            ObData = Convert.ToUInt32(Data.Attributes["Value"].Value, 16);
                            break;

                        case "Long64":
                            // Signed 64-bit two's complement over up to 16 hex digits:
                            // "FFFFFFFFFFFFFFFF" gives -1.
                            ObData = Convert.ToInt64(Data.Attributes["Value"].Value, 16);
                            break;

                        case "Long64Unsigned":
                            // Unsigned 64-bit: "FFFFFFFFFFFFFFFF" gives 18446744073709551615. A
                            // seventeenth significant digit overflows and is caught below.
                            ObData = Convert.ToUInt64(Data.Attributes["Value"].Value, 16);
                            break;

                        case "Enum":
                            // An enum is one byte. For the class/attribute pairs listed, the byte
                            // is cast to a specific enum type so the caller gets a named value;
                            // any other pair gets a plain byte from the final else. Casting a byte
                            // to an enum never fails in C#, so a code the enum does not define
                            // passes through as a numeric enum value.
                            if (ObjInst.CLSID == 15 && ObjInst.AttrID == 8)
                            {
                                ObData = (AssociationStatusType)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 8 && ObjInst.AttrID == 9)
                            {
                                ObData = (ClockBaseType)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 70 && ObjInst.AttrID == 3)
                            {
                                ObData = (ControlState)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 70 && ObjInst.AttrID == 4)
                            {
                                ObData = (ControlMode)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 18 && ObjInst.AttrID == 6)
                            {
                                ObData = (ImageTransferStatus)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 254 && ObjInst.AttrID == 8)
                            {
                                ObData = (emergency_credit_status_type)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 253 &&
                                    (ObjInst.AttrID == 5 || ObjInst.AttrID == 11))
                            {
                                // Attributes 5 and 11 of class 253 share one enum type, as do 6
                                // and 12 below. The same pairs reappear in the Structure case with
                                // other converters, so the element name decides which conversion
                                // applies.
                                ObData = (PaymentMode)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 253 &&
                                    (ObjInst.AttrID == 6 || ObjInst.AttrID == 12))
                            {
                                ObData = (TouMode)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 253 &&
                                     ObjInst.AttrID == 7)
                            {
                                ObData = (ContractActiveStatus)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else if (ObjInst.CLSID == 254 &&
                                     ObjInst.AttrID == 9)
                            {
                                ObData = (FundCurrencyType)Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            else
                            {
                                // Any enum not matched above comes back as a bare byte, for
                                // example "03" gives (byte)3. Callers can therefore receive either
                                // a byte or a typed enum for an Enum element, depending on the
                                // object.
                                ObData = Convert.ToByte(Data.Attributes["Value"].Value, 16);
                            }
                            break;

                        case "BitString":
                            // A bit string is returned as the attribute text without parsing. Its
                            // length and padding are exactly what the XML holds.
                            ObData = Data.Attributes["Value"].Value;
                            break;

                        case "VisibleString":
                            // The returned text comes from UsefulFunction.OctetStringToString
                            // applied to the attribute value. The hex-to-text conversion is done
                            // entirely inside that helper.
                            ObData = UsefulFunction.OctetStringToString(Data.Attributes["Value"].Value);
                            break;

                        case "Utf8String":
                            // The attribute is turned into bytes by
                            // UsefulFunction.OctetStringToByteArray and then decoded as UTF-8.
                            // Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of
                            // throwing, so malformed input still yields a string.
                            byte[] bb = UsefulFunction.OctetStringToByteArray(Data.Attributes["Value"].Value);
                            ObData = (Encoding.UTF8.GetString(bb));
                            break;

                        case "DateTime":
                            // The date-time, date and time helpers receive the typed element
                            // itself, not the wrapper, and build the result from it.
                            ObData = XmlToDateTimeType(Data);
                            break;

                        case "Date":
                            ObData = XmlToDateType(Data);
                            break;

                        case "Time":
                            ObData = XmlToTimeType(Data);
                            break;

                        case "OctetString":
                            // An octet string normally stays raw hex text. For the class/attribute
                            // pairs listed here it is decoded through XmlToDateTimeType instead.
                            // Class 3 gets the same decoding only for one OBIS code, checked in
                            // the next branch.
                            if ((ObjInst.CLSID == 4 && ObjInst.AttrID == 5) ||
                                (ObjInst.CLSID == 20 && ObjInst.AttrID == 10) ||
                                ((ObjInst.CLSID == 8 && (ObjInst.AttrID == 2 || ObjInst.AttrID == 5 || ObjInst.AttrID == 6))) ||
                                (ObjInst.CLSID == 5 && (ObjInst.AttrID == 6 || ObjInst.AttrID == 7)))
                            {
                                // These attributes carry an encoded date-time inside an octet
                                // string, so they share the DateTime element's converter and
                                // return the same result type.
                                ObData = XmlToDateTimeType(Data);
                            }
                            else if (ObjInst.CLSID == 3 && ObjInst.OBISCode == "0000000102FF")
                            {
                                // Here the class 3 match also depends on the exact OBIS string.
                                // Other class 3 octet strings keep their raw text in the else.
                                ObData = XmlToDateTimeType(Data);
                            }
                            else
                            {
                                // All other octet strings keep the attribute text unchanged:
                                // "0102AB" stays the string "0102AB".
                                ObData = Data.Attributes["Value"].Value;
                            }
                            break;

                        case "Bool":
                            // Only the exact text "01" gives true. "00", "FF", "1" and "001" all
                            // give false, because this is an ordinal string comparison, not a
                            // numeric test.
                            if (Data.Attributes["Value"].Value == "01")
                            {
                                ObData = true;
                            }
                            else
                            {
                                ObData = false;
                            }
                            break;

                        case "Structure":
                            // Structures are dispatched on class, attribute and often the OBIS
                            // code, and the first true condition wins. OBIS codes are compared as
                            // exact strings, so they must match the stored form character for
                            // character, including upper-case hex. The class 1 attribute 2
                            // branches keyed by OBIS must stay above the generic class 1 attribute
                            // 2 branch further down, which returns raw XML and would otherwise
                            // take them.
                            if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00015E1F03FF")
                            {
                                // Each class 1 attribute 2 branch in this run sends one OBIS code,
                                // or a small set, to its own converter. The converter receives the
                                // Structure element (Data), not the wrapper.
                                ObData = XmlToConfigurationObj(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && (ObjInst.OBISCode == "00005E2B01FF" || ObjInst.OBISCode == "00005E2B02FF" || ObjInst.OBISCode == "00005E2B03FF"))
                            {
                                // Three OBIS codes share the certificate converter, tested with ||
                                // inside the parentheses.
                                ObData = XmlToCertificateType(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000606200FF")
                            {
                                ObData = XmlToMarsSeriousAlarms(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000606201FF")
                            {
                                ObData = XmlToMarsNotSeriousAlarms(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && (ObjInst.OBISCode == "0000606300FF" || ObjInst.OBISCode == "0000606301FF"))
                            {
                                // Two OBIS codes share XmlToMarsConfigTable.
                                ObData = XmlToMarsConfigTable(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000603289FF")
                            {
                                ObData = XmlToCollectDataSchedule(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "000060328AFF")
                            {
                                ObData = XmlToDCUInformation(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00015E1F04FF")
                            {
                                ObData = XmlToGprsNetworkInformation(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0041001E04FF")
                            {
                                ObData = XmlToSimpleArray(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000603208FF")
                            {
                                ObData = XmlToGprsCommunicationParameter(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000603213FF")
                            {
                                ObData = XmlToReportProfileAutomaticallyFilter(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00015E1F0CFF")
                            {
                                ObData = XmlToPhyRandomisation(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00005D2C1FFF")
                            {
                                ObData = XmlToSelectionObjectDefinition(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "000060328EFF")
                            {
                                ObData = XmlToDcuUploadParams(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00006032A8FF")
                            {
                                ObData = XmlToclock_adjust_parameter(Data);
                            }
                            else if (ObjInst.CLSID == 40 && ObjInst.AttrID == 3)
                            {
                                // Class 40 uses three structure attributes (3, 7 and 12), each
                                // with its own converter. Its array attributes are handled in the
                                // Array case below.
                                ObData = XmlToSendDestinationAndMethodType(Data);
                            }
                            else if (ObjInst.CLSID == 40 && ObjInst.AttrID == 7)
                            {
                                ObData = XmlToRepetitionDelay(Data);
                            }
                            else if (ObjInst.CLSID == 40 && ObjInst.AttrID == 12)
                            {
                                ObData = XmlToConfirmationParameters(Data);
                            }
                            else if (ObjInst.CLSID == 45 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToQoss(Data);
                            }
                            else if ((ObjInst.CLSID == 3 || ObjInst.CLSID == 4) && ObjInst.AttrID == 3)
                            {
                                // Several pairs decode to a scaler-unit value through the same
                                // converter: classes 3 and 4 attribute 3, class 5 attribute 4,
                                // class 9000 attributes 3 and 5, class 253 attributes 6 and 12,
                                // and class 61 attribute 4.
                                ObData = XmlToScalerUnit(Data);
                            }
                            else if (ObjInst.CLSID == 5 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToScalerUnit(Data);
                            }
                            else if (ObjInst.CLSID == 9000 && (ObjInst.AttrID == 3 || ObjInst.AttrID == 5))
                            {
                                ObData = XmlToScalerUnit(Data);
                            }
                            else if (ObjInst.CLSID == 253 && (ObjInst.AttrID == 4 || ObjInst.AttrID == 10))
                            {
                                // The class 253 attributes come in pairs (4/10, 2/8, 3/9, 5/11,
                                // 6/12), and each pair shares one converter.
                                ObData = XmlToStandingCharge(Data);
                            }
                            else if (ObjInst.CLSID == 253 && (ObjInst.AttrID == 2 || ObjInst.AttrID == 8))
                            {
                                ObData = XmlToConsumerSupplierPartner(Data);
                            }
                            else if (ObjInst.CLSID == 253 && (ObjInst.AttrID == 3 || ObjInst.AttrID == 9))
                            {
                                ObData = XmlToPriceMatrixStore(Data);
                            }
                            else if (ObjInst.CLSID == 253 && (ObjInst.AttrID == 5 || ObjInst.AttrID == 11))
                            {
                                ObData = XmlToOperatingModeDefinition(Data);
                            }
                            else if (ObjInst.CLSID == 253 && (ObjInst.AttrID == 6 || ObjInst.AttrID == 12))
                            {
                                ObData = XmlToScalerUnit(Data);
                            }
                            else if (ObjInst.CLSID == 255 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToUTRNValue(Data);
                            }
                            else if (ObjInst.CLSID == 61 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToScalerUnit(Data);
                            }
                            else if (ObjInst.CLSID == 15 && ObjInst.AttrID == 3)
                            {
                                // Class 15 attributes 3 and 5 have separate converters here. Its
                                // attribute 8 is an Enum and its attribute 2 an Array, both
                                // handled in other cases.
                                ObData = XmlToAssociatedPartnersType(Data);
                            }
                            else if (ObjInst.CLSID == 15 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToXDLMSContextType(Data);
                            }
                            else if (ObjInst.CLSID == 22 && ObjInst.AttrID == 2)
                            {
                                ObData = XmlToScriptType(Data);
                            }
                            else if (ObjInst.CLSID == 44 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToPppAuthenticationComplex(Data);
                            }
                            else if (ObjInst.CLSID == 51)
                            {
                                ObData = XmlToInitiatorDescriptor(Data);
                            }
                            else if (ObjInst.CLSID == 7 && ObjInst.AttrID == 6)
                            {
                                ObData = XmlToCaptureObj(Data);
                            }
                            else if (ObjInst.CLSID == 53)
                            {
                                ObData = XmlToDesynchronizationListingType(Data);
                            }
                            else if (ObjInst.CLSID == 50 && ObjInst.AttrID == 7)
                            {
                                ObData = XmlToFrequenciesType(Data);
                            }
                            else if (ObjInst.CLSID == 61 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToTableCellDefinition(Data);
                            }
                            else if (ObjInst.CLSID == 71 && (ObjInst.AttrID == 2 || ObjInst.AttrID == 3 || ObjInst.AttrID == 4 || ObjInst.AttrID == 5))
                            {
                                ObData = XmlToValueObject(Data);
                            }
                            else if (ObjInst.CLSID == 21 && ObjInst.AttrID == 3 || ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000606302FF")
                            {
                                ObData = XmlToValueObject(Data);
                            }
                            else if (ObjInst.CLSID == 71 && ObjInst.AttrID == 8)
                            {
                                ObData = XmlToEmergencyProfile(Data);
                            }
                            else if (ObjInst.CLSID == 71 && ObjInst.AttrID == 11)
                            {
                                ObData = XmlToActionList(Data);
                            }
                            else if (ObjInst.CLSID == 151 && ObjInst.AttrID == 2)
                            {
                                // Two layouts share class 151 attribute 2. Exactly 11 child nodes
                                // selects XmlToLTE_qos_type11; any other count uses
                                // XmlToLTE_qos_type. ChildNodes counts every node kind, so comment
                                // or preserved whitespace nodes in the XML would change the
                                // choice.
                                if (Data.ChildNodes.Count ==11)
                                {
                                    ObData = XmlToLTE_qos_type11(Data);
                                }
                                else
                                {
                                    ObData = XmlToLTE_qos_type(Data);
                                }
                            }
                            else if (ObjInst.CLSID == 28 && ObjInst.AttrID == 6)
                            {
                                // This structure is returned through XmlToByteArray rather than a
                                // dedicated type.
                                ObData = XmlToByteArray(Data);
                            }
                            else if (ObjInst.CLSID == 9000 && (ObjInst.AttrID == 2 || ObjInst.AttrID == 4) && (ObjInst.OBISCode == "00003F0101FF" || ObjInst.OBISCode == "00003F0102FF"))
                            {
                                ObData = XmlToTariffInformation(Data);
                            }
                            else if (ObjInst.CLSID == 9000 && (ObjInst.AttrID == 2 || ObjInst.AttrID == 4) && (ObjInst.OBISCode == "0000600D00FF" ))
                            {
                                ObData = XmlToZigBeeMessage(Data);
                            }
                            else if (ObjInst.CLSID == 9904 && ObjInst.MethodID == 4)
                            {
                                ObData = XmlToBackupDevices(Data);
                            }
                            else if (ObjInst.CLSID == 47 && ObjInst.AttrID == 6)
                            {
                                // Class 47 attribute 6 picks its reader by member count: exactly 7
                                // child nodes selects XmlToCellInfoTypeV1, any other count
                                // XmlToCellInfoType. The same caveat about non-element nodes in
                                // ChildNodes applies.
                                if (Data.ChildNodes.Count ==7)
                                {
                                    ObData = XmlToCellInfoTypeV1(Data);
                                }
                                else
                                {
                                    ObData = XmlToCellInfoType(Data);
                                } 
                            }
                            else if (ObjInst.CLSID == 111 && ObjInst.AttrID == 2)
                            {
                                // Class 111 uses structure attributes 2, 15 and 20 here. Its
                                // attributes 9 to 12 are arrays handled below.
                                ObData = XmlToAccountModeStatus(Data);
                            }
                            else if (ObjInst.CLSID == 111 && ObjInst.AttrID == 15)
                            {
                                ObData = XmlToAccountCurrency(Data);
                            }
                            else if (ObjInst.CLSID == 111 && ObjInst.AttrID == 20)
                            {
                                ObData = XmlToCreditVendLimit(Data);
                            }
                            else if (ObjInst.CLSID == 113 && (ObjInst.AttrID == 5 || ObjInst.AttrID == 6))
                            {
                                ObData = XmlToUnitCharge(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00005E2C2201" || ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00005E2C2202")
                            {
                                ObData = XmlToTouRegister(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "00005E2C220A")
                            {
                                ObData = XmlToEnergyRegisterCollection(Data);
                            }
                            else if (ObjInst.CLSID == 115 && ObjInst.AttrID == 6)
                            {
                                ObData = XmlToTokenStatus(Data);
                            }
                            else if (ObjInst.CLSID == 77 && ObjInst.AttrID == 9)
                            {
                                ObData = XmlToCaptureTime(Data);
                            }
                            else if (ObjInst.CLSID == 30040 && ObjInst.AttrID == 16)
                            {
                                // Class 30040 uses structure attributes 16 and 17, each with its
                                // own converter.
                                ObData = XmlToStruct_mac_freqband_and_tonemask_new(Data);
                            }
                            else if (ObjInst.CLSID == 30040 && ObjInst.AttrID == 17)
                            {
                                ObData = XmlToExecutionDateTime(Data);
                            }
                            else if (ObjInst.CLSID == 95 && ObjInst.AttrID == 11)
                            {
                                // Class 95 structures use attributes 11, 13 and 15, each with a
                                // separate converter.
                                ObData = XmlToChannelPlan(Data);
                            }
                            else if (ObjInst.CLSID == 95 && ObjInst.AttrID == 13)
                            {
                                if (Data.Name =="Structure")
                                {
                                    ObData = XmlToExcludedChannelRanges(Data);
                                }
                                else
                                {
                                    ObData = Data.Attributes["Value"].Value;
                                }
                                
                            }
                            else if (ObjInst.CLSID == 95 && ObjInst.AttrID == 15)
                            {
                                ObData = XmlToRegChannelExclusions(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2)
                            {
                                ObData = Value.OuterXml;
                            }
                            else if (ObjInst.CLSID == 126 && ObjInst.AttrID == 4)
                            {
                                // Classes 126 and 128 sit after the class 1 catch-all without
                                // conflict because their class ids differ.
                                ObData = XmlToSchcFrParam(Data);
                            }
                            else if (ObjInst.CLSID == 128 && ObjInst.AttrID == 7)
                            {
                                ObData = XmlToDeviceOperation(Data);
                            }
                            else if (ObjInst.CLSID == 128 && ObjInst.AttrID == 8)
                            {
                                ObData = XmlToModemVersions(Data);
                            }
                            else
                            {
                                // An unmatched structure throws. For example, the message
                                // "\"Structure\" not handle. Class: 40 Attribute: 99" is then
                                // caught at the bottom and wrapped again with the "XML parse
                                // error!" header and the OBIS code.
                                string Info = string.Format("Class: {0} Attribute: {1}", ObjInst.CLSID, ObjInst.AttrID);
                                throw (new System.Exception("\"Structure\" not handle. " + Info));
                            }
                            break;

                        case "Array":
                            // Arrays are dispatched the same way, and the first true condition
                            // wins. Several converters serve more than one pair. For example,
                            // XmlToCaptureObjects handles class 40 attribute 2, class 7 attribute
                            // 3, class 62 attribute 3 and class 1 OBIS codes.
                            if ((ObjInst.CLSID == 15) &&
                                (ObjInst.AttrID == 2))
                            {
                                // Class 15 attribute 2 arrays are read with XmlToObjectListType.
                                // Class 6 attributes 2 and 3 follow with their own converters.
                                ObData = XmlToObjectListType(Data);
                            }
                            else if ((ObjInst.CLSID == 6) &&
                                     (ObjInst.AttrID == 2))
                            {
                                ObData = XmlToObjectDefinitionList(Data);
                            }
                            else if ((ObjInst.CLSID == 6) &&
                                     (ObjInst.AttrID == 3))
                            {
                                ObData = XmlToRegisterActMaskList(Data);
                            }
                            else if ((ObjInst.CLSID == 1) &&
                                     (ObjInst.AttrID == 2) && ObjInst.OBISCode == "0000603204FF")
                            {
                                // Class 1 attribute 2 arrays are keyed by exact OBIS strings, the
                                // same way as in the Structure case.
                                ObData = XmlToMeterConnectInfos(Data);
                            }
                            else if ((ObjInst.CLSID == 1) &&
                                     (ObjInst.AttrID == 2) && ObjInst.OBISCode == "0001603719FF")
                            {
                                ObData = XmlToGprsCommunicationStatistics(Data);
                            }
                            else if ((ObjInst.CLSID == 40) &&
                                     (ObjInst.AttrID == 2))
                            {
                                ObData = XmlToCaptureObjects(Data);
                            }
                            else if ((ObjInst.CLSID == 1) &&
                                     (ObjInst.AttrID == 2) && ObjInst.OBISCode == "000015000AFF")
                            {
                                ObData = XmlToNewMeterParamEntrys(Data);
                            }
                            else if ((ObjInst.CLSID == 1) &&
                                     (ObjInst.AttrID == 2) && ObjInst.OBISCode == "000015000CFF")
                            {
                                ObData = XmlToMeterParamStatusArray(Data);
                            }
                            else if (ObjInst.CLSID == 60 && ObjInst.AttrID == 2 ||
                                    (ObjInst.CLSID == 28 && ObjInst.AttrID == 3) ||
                                    (ObjInst.CLSID == 60 && ObjInst.AttrID == 2) ||
                                    (ObjInst.CLSID == 40 && ObjInst.AttrID == 4))
                            {
                                ObData = XmlToCommunicationWindows(Data);
                            }
                            else if ((ObjInst.CLSID == 255) &&
                                     (ObjInst.AttrID == 6))
                            {
                                ObData = XmlToCommunicationWindows(Data);
                            }
                            else if ((ObjInst.CLSID == 17) &&
                                     (ObjInst.AttrID == 2))
                            {
                                // Class 17 attribute 2 arrays go to XmlToAssListType.
                                ObData = XmlToAssListType(Data);
                            }
                            else if (ObjInst.CLSID == 7 && ObjInst.AttrID == 2)
                            {
                                if (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E5B06FF" && ObjInst.AttrID == 2 ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E5B03FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E5B04FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E5B07FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6201FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6202FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6203FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6204FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6205FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6206FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6207FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6208FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "01005E6209FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604602FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604601FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604603FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604605FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604604FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604607FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604606FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604609FF" && ObjInst.AttrID == 2) ||
                                     (ObjInst.CLSID == 7 && ObjInst.OBISCode == "0100604608FF" && ObjInst.AttrID == 2))
                                {
                                    ObData = SpecialXMLToProfileBuffer(Data);
                                }
                                else
                                {
                                    ObData = XmlToProfileBuffer(Data);
                                }
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000150001FF")
                            {
                                // XmlToMeterParamEntrys is tried first. If it throws for any
                                // reason, the exception is dropped and the same node is read again
                                // as capture objects, so this OBIS code can produce either result
                                // type.
                                try
                                {
                                    ObData = XmlToMeterParamEntrys(Data);
                                }
                                catch
                                {
                                    ObData = XmlToCaptureObjects(Data);
                                }
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && ObjInst.OBISCode == "0000603601FF")
                            {
                                // A failed white-list read is swallowed. The result is a bare
                                // object instance with no data, so this branch never raises a
                                // parse error and the caller must check the returned type.
                                try
                                {
                                    ObData = XmlToWhiteLists(Data);
                                }
                                catch
                                {
                                    ObData = new object();
                                }
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && (ObjInst.OBISCode == "0000150001FF" || ObjInst.OBISCode == "0000150002FF"))
                            {
                                ObData = XmlToCaptureObjects(Data);
                            }
                            else if ((ObjInst.CLSID == 20) &&
                                (ObjInst.AttrID == 3 || ObjInst.AttrID == 7))
                            {
                                ObData = XmlToSeasonProfileTable(Data);
                            }
                            else if ((ObjInst.CLSID == 20) &&
                                (ObjInst.AttrID == 4 || ObjInst.AttrID == 8))
                            {
                                ObData = XmlToWeekProfileTable(Data);
                            }

                            else if ((ObjInst.CLSID == 20) &&
                                (ObjInst.AttrID == 5 || ObjInst.AttrID == 9))
                            {
                                ObData = XmlToDayProfileTable(Data);
                            }
                            else if ((ObjInst.CLSID == 7) &&
                                     (ObjInst.AttrID == 3))
                            {
                                // Class 7 attribute 3 and class 62 attribute 3 arrays both become
                                // capture-object lists.
                                ObData = XmlToCaptureObjects(Data);
                            }
                            else if ((ObjInst.CLSID == 62) &&
                                     (ObjInst.AttrID == 3))
                            {
                                ObData = XmlToCaptureObjects(Data);
                            }
                            else if ((ObjInst.CLSID == 10) &&
                                     (ObjInst.AttrID == 2))
                            {
                                // Schedule table entries for class 10 attribute 2 come from
                                // XmlToScheduleTableEntryArray.
                                ObData = XmlToScheduleTableEntryArray(Data);
                            }
                            else if ((ObjInst.CLSID == 96) &&
                                     (ObjInst.AttrID == 4))
                            {
                                // Class 96 uses array attributes 4, 5 and 6, each with its own
                                // converter.
                                ObData = XmlToIftable(Data);
                            }
                            else if ((ObjInst.CLSID == 96) &&
                                     (ObjInst.AttrID == 5))
                            {
                                ObData = XmlToNeighbourTableInformation(Data);
                            }
                            else if ((ObjInst.CLSID == 96) &&
                                     (ObjInst.AttrID == 6))
                            {
                                ObData = XmlToTransmissionInformation(Data);
                            }
                            else if ((ObjInst.CLSID == 11) &&
                                     (ObjInst.AttrID == 2))
                            {
                                ObData = XmlToSpecialDays(Data);
                            }
                            else if ((ObjInst.CLSID == 22) &&
                                     (ObjInst.AttrID == 4))
                            {
                                // Class 22 attribute 4 arrays go to XmlToExecuteDateTimes. Its
                                // attribute 2 is a Structure handled above.
                                ObData = XmlToExecuteDateTimes(Data);
                            }
                            else if ((ObjInst.CLSID == 61) &&
                                     (ObjInst.AttrID == 2))
                            {
                                ObData = XmlToTableCellsValue(Data);
                            }
                            else if ((ObjInst.CLSID == 64) &&
                                     (ObjInst.AttrID == 6))
                            {
                                ObData = XmlToListcertificate_info(Data);
                            }
                            else if ((ObjInst.CLSID == 53) &&
                                     (ObjInst.AttrID == 2))
                            {
                                // Class 53 attributes 2 and 4 arrive here as arrays, while any
                                // class 53 structure was taken by the class-only test in the
                                // Structure case.
                                ObData = XmlToSynchronizationCouples(Data);
                            }
                            else if ((ObjInst.CLSID == 53) &&
                                     (ObjInst.AttrID == 4))
                            {
                                ObData = XmlToBroadcastCouples(Data);
                            }
                            else if (ObjInst.CLSID == 21 && ObjInst.AttrID == 2 ||
                               (ObjInst.CLSID == 56))
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.OBISCode == "01005E6215FF")
                            {
                                ObData = XmlToDemandParams(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.OBISCode == "0100603215FF")
                            {
                                ObData = XmlToDemandParams(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID ==2 && ObjInst.OBISCode == "000015000DFF")
                            {
                                ObData = XmlToPrimeNodes(Data);
                            }
                            else if (ObjInst.CLSID == 18 && ObjInst.AttrID == 7)
                            {
                                ObData = XmlToImageToActivateInfos(Data);
                            }
                            else if (ObjInst.CLSID == 71 && ObjInst.AttrID == 9)
                            {
                                ObData = XmlToUInt16Array(Data);
                            }
                            else if (ObjInst.CLSID == 60 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 42 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToUInt32Array(Data);
                            }
                            else if (ObjInst.CLSID == 55)
                            {
                                ObData = XmlToReplyStatusList(Data);
                            }
                            else if (ObjInst.CLSID == 72 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToCaptureDefinitions(Data);
                            }
                            else if (ObjInst.CLSID == 77 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToBroadcastFrameCounterDefinitionList(Data);
                            }
                            else if (ObjInst.CLSID == 50 && ObjInst.AttrID == 9)
                            {
                                ObData = XmlToUInt16Array(Data);
                            }
                            else if (ObjInst.CLSID == 42 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToIpOptions(Data);
                            }
                            else if (ObjInst.CLSID == 44 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToLCP_options(Data);
                            }
                            else if (ObjInst.CLSID == 44 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToIPCP_options(Data);
                            }
                            else if (ObjInst.CLSID == 28 && ObjInst.AttrID == 8 || ObjInst.CLSID == 60 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToUsersAndActions(Data);
                            }
                            else if (ObjInst.CLSID == 9 && ObjInst.AttrID == 2)
                            {
                                ObData = XmlToScriptDescriptions(Data);
                            }
                            else if (ObjInst.CLSID == 21 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToActionSetArray(Data);
                            }
                            else if (ObjInst.CLSID == 85 && ObjInst.AttrID == 2)
                            {
                                ObData = XmlToMacListMulticastEntriesType(Data);
                            }
                            else if (ObjInst.CLSID == 85 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToInt16Array(Data);
                            }
                            else if (ObjInst.CLSID == 85 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToMacListDirectTableType(Data);
                            }
                            else if (ObjInst.CLSID == 85 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToMacListAvailableSwitchesType(Data);
                            }
                            else if (ObjInst.CLSID == 85 && ObjInst.AttrID == 6)
                            {
                                ObData = XmlToMacListPhyCommType(Data);
                            }
                            else if (ObjInst.CLSID == 123 && ObjInst.AttrID == 2)
                            {
                                ObData = XmlToListarray_object_list_definition(Data);
                            }
                            else if (ObjInst.CLSID == 253 && ObjInst.AttrID == 14)
                            {
                                ObData = XmlToListCustomDateTime(Data);
                            }
                            else if (ObjInst.CLSID == 253 && (ObjInst.AttrID == 3 || ObjInst.AttrID == 9))
                            {
                                ObData = XmlToPriceMatrixStore(Data);
                            }
                            else if (ObjInst.CLSID == 9904 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToNetworkDeviceList(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.OBISCode == "00015E233CFF")
                            {
                                ObData = XmlToDemandManagementPeriods(Data);
                            }
                            else if (ObjInst.CLSID == 9000 && (ObjInst.AttrID == 2 || ObjInst.AttrID == 4) &&
                                (ObjInst.OBISCode == "00003D0001FF" || ObjInst.OBISCode == "00003D0002FF"))
                            {
                                ObData = XmlToPriceMatrixInSSWG(Data);
                            }
                            else if (ObjInst.CLSID == 9000 && (ObjInst.AttrID == 2 || ObjInst.AttrID == 4) &&
                                 (ObjInst.OBISCode == "00003F0001FF" || ObjInst.OBISCode == "00003F0002FF"))
                            {
                                ObData = XmlToTariffRateLabels(Data);
                            }
                            else if (ObjInst.CLSID == 9100 &&
                                 (ObjInst.AttrID == 9 || ObjInst.AttrID == 3))
                            {
                                ObData = XmlToScriptTypes(Data);
                            }
                            else if (ObjInst.CLSID == 9200 && ObjInst.AttrID == 2)
                            {
                                ObData = XmlToLoadControlEvents(Data);
                            }
                            else if (ObjInst.CLSID == 9200 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToLoadControlEventResponses(Data);
                            }
                            else if (ObjInst.CLSID == 27 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToModemInitializationStrings(Data);
                            }
                            else if (ObjInst.CLSID == 27 && ObjInst.AttrID == 4)
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 29 && ObjInst.AttrID == 6)
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 29 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToCommunicationWindows(Data);
                            }
                            else if (ObjInst.CLSID == 28 && ObjInst.AttrID == 7)
                            {
                                ObData = XmlToAllowedCallers(Data);
                            }
                            else if (ObjInst.CLSID == 30 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToListobject_definition(Data);
                            }
                            else if (ObjInst.CLSID == 30 && (ObjInst.AttrID == 4 || ObjInst.AttrID == 5))
                            {
                                ObData = XmlToList_protection_parameters_element(Data);
                            }
                            else if (ObjInst.CLSID == 40 && ObjInst.AttrID == 10)
                            {
                                ObData = XmlToList_protection_parameters_element(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.OBISCode == "0100000102FF")
                            {
                                ObData = XmlToCustomDateTimes(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.OBISCode == "0000600B98FF")
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 1 && (ObjInst.OBISCode == "00015E2369FF" || ObjInst.OBISCode == "00015E236AFF" || ObjInst.OBISCode == "00015E236BFF" || ObjInst.OBISCode == "00015E236CFF" || ObjInst.OBISCode == "00015E236DFF" || ObjInst.OBISCode == "00015E236EFF" || ObjInst.OBISCode == "00015E236FFF" || ObjInst.OBISCode == "00015E2370FF" || ObjInst.OBISCode == "00015E2371FF" || ObjInst.OBISCode == "00015E2372FF" || ObjInst.OBISCode == "00015E2373FF" || ObjInst.OBISCode == "00015E2375FF" || ObjInst.OBISCode == "00015E2376FF" || ObjInst.OBISCode == "00015E0E69FF" || ObjInst.OBISCode == "00015E0E6AFF" || ObjInst.OBISCode == "00015E0E6BFF" || ObjInst.OBISCode == "00015E0E6CFF" || ObjInst.OBISCode == "00015E0E6EFF" || ObjInst.OBISCode == "00015E0E70FF" || ObjInst.OBISCode == "00015E0E71FF" || ObjInst.OBISCode == "00015E0E72FF" || ObjInst.OBISCode == "00015E0E74FF" || ObjInst.OBISCode == "00015E0E75FF" || ObjInst.OBISCode == "00015E0E6FFF" || ObjInst.OBISCode == "00015E0E73FF" || ObjInst.OBISCode == "00015E0E6DFF"))
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 1 && ObjInst.AttrID == 2 && Data.ChildNodes.Count == 2 && (ObjInst.OBISCode == "0000600B8DFF" || ObjInst.OBISCode == "0000600B8EFF" || ObjInst.OBISCode == "0000600B8FFF" || ObjInst.OBISCode == "0000600B90FF" || ObjInst.OBISCode == "0000600B91FF"))
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 1 && (ObjInst.OBISCode == "0000600B82FF" || ObjInst.OBISCode == "0000600B83FF" || ObjInst.OBISCode == "0000600B84FF" || ObjInst.OBISCode == "0000600B85FF" || ObjInst.OBISCode == "0000600B86FF" || ObjInst.OBISCode == "0000600B87FF" || ObjInst.OBISCode == "0000600B88FF" || ObjInst.OBISCode == "0000600B89FF" || ObjInst.OBISCode == "0000600B8AFF" || ObjInst.OBISCode == "0000600B8BFF" || ObjInst.OBISCode == "0000600B8CFF" || ObjInst.OBISCode == "0000600BB4FF"))
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 47 && ObjInst.AttrID == 7)
                            {
                                ObData = XmlToAdjacentCellInfos(Data);
                            }
                            else if ((ObjInst.CLSID == 111) &&
                                ( ObjInst.AttrID == 9 || ObjInst.AttrID == 10))
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 111 && (ObjInst.AttrID == 11))
                            {
                                ObData = XmlToCreditChargeConfigurationItems(Data);
                            }
                            else if (ObjInst.CLSID == 111 && (ObjInst.AttrID == 12))
                            {
                                ObData = XmlToTokenGatewayConfigurationItems(Data);
                            }
                            else if (ObjInst.CLSID == 115 && (ObjInst.AttrID == 4))
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if (ObjInst.CLSID == 48 && (ObjInst.AttrID == 4 || ObjInst.AttrID == 5 || ObjInst.AttrID == 6))
                            {
                                ObData = XmlToStringArray(Data);
                            }
                            else if ((ObjInst.CLSID == 48) &&
                                ( ObjInst.AttrID == 10))
                            {
                                ObData = XmlToNeighborDisconverySetup(Data);
                            }
                            else if (ObjInst.CLSID == 91 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToMacGmks(Data);
                            }
                            else if (ObjInst.CLSID == 91 && (ObjInst.AttrID == 11|| ObjInst.MethodID == 1))
                            {
                                ObData = XmlToNeighbourTables(Data);
                            }
                            else if (ObjInst.CLSID == 91 && ObjInst.AttrID == 25)
                            {
                                ObData = XmlToPosTables(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 5)
                            {
                                ObData = XmlToPrefixTables(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 6)
                            {
                                ObData = XmlToRoutingConfigurations(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 8)
                            {
                                ObData = XmlToRoutingTables(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 9)
                            {
                                ObData = XmlToContextInformationTables(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 10)
                            {
                                ObData = XmlToBlackListedNeighbourSet(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 11)
                            {
                                ObData = XmlToBroadCastLogTables(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 12)
                            {
                                ObData = XmlToUInt16Array(Data);
                            }
                            else if (ObjInst.CLSID == 92 && ObjInst.AttrID == 21)
                            {
                                ObData = XmlToUInt16Array(Data);
                            }
                            else if (ObjInst.CLSID == 122 && ObjInst.AttrID == 2)
                            {
                                ObData = XmlToActivationStatus(Data);
                            }
                            else if (ObjInst.CLSID == 122 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToFunctionList(Data);
                            }
                            else if (ObjInst.CLSID == 76 && ObjInst.AttrID == 11)
                            {
                                ObData = XmlToCommunicationWindows(Data);
                            }
                            else if (ObjInst.CLSID == 126 && ObjInst.AttrID == 3)
                            {
                                ObData = XmlToSchcCdRules(Data);
                            }

                            else if (ObjInst.CLSID == 128 && ObjInst.AttrID == 11)
                            {
                                ObData = XmlToMulticastsParameters(Data);
                            }
                            else if (ObjInst.CLSID == 100 && ObjInst.AttrID == 6)
                            {
                                ObData = XmlToAuthenticationKeys(Data);
                            }
                            else
                            {
                                string Info = string.Format("Class: {0} Attribute: {1}", ObjInst.CLSID, ObjInst.AttrID);
                                throw (new System.Exception("\"Array\" not handle. " + Info));
                            }
                            break;

                        case "Float32":
                            // The hex text is parsed as a UInt32, its bytes are taken with
                            // GetBytes and reinterpreted by ToSingle. Both calls use the machine's
                            // byte order, so the bit pattern survives unchanged. For example,
                            // "3F800000" gives 1.0f and "C0000000" gives -2.0f.
                            ObData = BitConverter.ToSingle(BitConverter.GetBytes(Convert.ToUInt32(Data.Attributes["Value"].Value.ToString(), 16)), 0);
                            break;
                        case "Float64":
                            // The same bit reinterpretation at 64 bits: "3FF0000000000000" gives
                            // 1.0 and "4000000000000000" gives 2.0.
                            ObData = BitConverter.ToDouble(BitConverter.GetBytes(Convert.ToUInt64(Data.Attributes["Value"].Value.ToString(), 16)), 0);
                            break;
                        case "Bcd":
                            // BCD values are returned as the raw attribute text; the digits are
                            // not converted to a number.
                            ObData = Data.Attributes["Value"].Value;
                            break;

                        case "NullData":
                            // A NullData element normally becomes an empty string. Class 253
                            // attributes 3 and 9 still pass the NullData node to
                            // XmlToPriceMatrixStore, so that converter also receives empty values.
                            if (ObjInst.CLSID == 253 && (ObjInst.AttrID == 3 || ObjInst.AttrID == 9))
                            {
                                ObData = XmlToPriceMatrixStore(Data);
                            }
                            else
                            {
                                // An empty string is returned rather than null, so this case never
                                // hands back a null reference.
                                ObData = "";
                            }
                            break;

                        default:
                            // For element names not listed, the Value attribute text is returned.
                            // An element without that attribute makes the indexer return null and
                            // the .Value access throw, and the catch then falls back to the
                            // element's full XML text. For example, <Foo Value="12"/> gives "12"
                            // and <Foo/> gives "<Foo />".
                            try
                            {
                                ObData = Data.Attributes["Value"].Value;
                            }
                            catch
                            {
                                ObData = Data.OuterXml;
                            }
                            break;
                    }
                }
                catch (System.Exception err)
                {
                    // The format places argument 2 (the OBIS code) before argument 1 (the
                    // attribute). For class 7 attribute 2 the text reads "Class: 7 OBIS: "
                    // followed by the code, two spaces, "Attribute: 2" and a line break.
                    string Info = string.Format("Class: {0} OBIS: {2}  Attribute: {1}\r\n",
                                        ObjInst.CLSID, ObjInst.AttrID, ObjInst.OBISCode);
                    // Only err.Message is carried into the new exception, not err itself. An
                    // unmatched structure therefore surfaces as "XML parse error!", the location
                    // line, then "\"Structure\" not handle. Class: … Attribute: …".
                    throw new System.Exception("XML parse error!\r\n" + Info + err.Message);
                }
            }

            // The runtime type of the result depends on the branch taken: byte, signed or unsigned
            // integer, enum, string, bool, float, double or a converter's object. Callers must
            // type-test it before use.
            return ObData;
        }
    }
}
