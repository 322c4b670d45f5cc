/*
 * One selectable OBIS entry with its description, XML value text, checked flag and its
 * LoadProfileExtend object.
 */
using SmartSet.Forms.ConcentratorTest;

namespace SmartSet.Forms.ConcentratorTest
{
    public struct Struct_ObisLoadProfileInfo
    {
        public string obis;
        public string description;
        public string xmlValue;
        public bool isChecked;
        public LoadProfileExtend loadprofile;
    }
}
