/*
 * Holds the ClassDLMS passed to the constructor and exposes it to subclasses through DLMS.
 */
using Melsazo.DLMS;

namespace BLL
{
    public class ParamsBase
    {
        public ParamsBase(ClassDLMS dlms)
        {
            _dlms = dlms;
        }

        private ClassDLMS _dlms;

        protected ClassDLMS DLMS
        {
            get { return _dlms; }
        }
    }
}
