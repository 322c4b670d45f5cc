/*
 * Two enums label PDU kinds; shared names keep equal numbers, written in hex in XmlType and in
 * decimal in XmlTypeEx, such as 0x1E and 30. A default field of either is GetResponseNormal, not
 * NoDefine.
 */
namespace Melsazo.DLMS
{
    public enum XmlType
    {
        GetResponseNormal = 0x00,
        GetResponsewithDataBlock = 0x01,
        GetResponseWithList = 0x02,

        SetRequestNormal = 0x03,
        SetResponseNormal = 0x04,

        ActionRequestNormal = 0x1E,
        ActionResponseNormal = 0x1F,

        /// <summary>
        /// These three block values and GeneralBlockTransfer exist only in XmlType, so casting them
        /// to XmlTypeEx yields an unnamed value.
        /// </summary>
        ActionRequestWithFirstPBlock = 0x28,
        ActionRequestWithPBlock = 0x29,
        ActionRequestWithNextPBlock = 0x2A,

        AssociationResponse = 0x64,

        JustData = 0x6E,
        ConfirmedServiceError = 0xC8,
        GeneralBlockTransfer = 0xE0,
       
       
        NoDefine = 0xff,
    }


    public enum XmlTypeEx
    {
        GetResponseNormal = 0,
        GetResponsewithDataBlock = 1,
        GetResponseWithList = 2,

        SetRequestNormal = 3,
        SetResponseNormal = 4,

        ActionRequestNormal = 30,
        ActionResponseNormal = 31,

        AssociationResponse = 100,
        JustData = 110,
        ConfirmedServiceError = 200,
        NoDefine = 255,
    }
}
