/*
 * Pairs a position index with a DefineCaptureObject from BLL.
 */
using BLL;

namespace SmartSet.Forms
{
    public struct CaptureIndex
    {
        public int index;
        public DefineCaptureObject defcapobj;
    }
}
