/*
 * Sets up, for one device address and IP endpoint, what an image transfer needs: a DLMS operator
 * filled from global parameters, a device record marked as a connected meter, and an
 * image-transfer object bound to that record.
 */
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Tools
{
    public class LoraOneTransferClass
    {
        public BLL.DLMSOperator dlmsOper;
        public DeviceClass deviceClass;
        public ImageTransferClass imageTransferClass;
        public LoraOneTransferClass(string Addr, string IP, string port)
        {
            this.dlmsOper = new BLL.DLMSOperator();
            Global.PopulateParam(dlmsOper);
            dlmsOper.GetClassDLMS.CuskLoraOneUpgradeAddress = Addr;

            this.deviceClass = new DeviceClass();
            this.deviceClass.DeviceNo = Addr;
            // The one address serves as device number, serial number and in-meter serial.
            this.deviceClass.serialno = this.deviceClass.SerialInMeter = Addr;
            this.deviceClass.Address = this.deviceClass.ipAddr = IP;
            this.deviceClass.port = port;
            this.deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            // The connection state is set directly instead of by connecting.
            this.deviceClass.connected = Melsazo.DLMS.ConnectResult.ConnectOk;
            this.deviceClass.remoteConnType = 7;

            // The image transfer is built last, so it gets the device record after every field is
            // filled.
            this.imageTransferClass = new ImageTransferClass(this.deviceClass, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }
    }
}
