/*
 * Reads a PSTN modem configuration object by forwarding Get to the shared protocol object's
 * GetRequest. Set returns true without sending anything, and ReadFromHHU throws System.Exception.
 */
using System;
using Melsazo.DLMS;


namespace BLL
{
    public class ClassPSTNModemConfig : ClassBase
    {
        public ClassPSTNModemConfig(ClassDLMS dlms)
            : base(dlms)
        {

        }

        public override bool Get()
        {
            return DLMS._classDLMS.ClassPSTNModemConfig.GetRequest();
        }

        public override bool Set()
        {
            return true;
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
