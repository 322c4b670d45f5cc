/*
 * Wraps a single meter action that reports a frame counter. ExcuteAction copies this instance's
 * OBIS code and method 1 onto the protocol-level frame counter object in DLMS._classDLMS, runs the
 * command, and on success caches the counter that object then holds.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassActionFrameCounter : ClassBase
    {
        /// <summary>
        /// Cached counter from the last successful ExcuteAction; stays 0 until one succeeds and
        /// keeps its old value when a later call fails.
        /// </summary>
        private uint framecounter;
        public uint FrameCounter
        {
            get { return this.framecounter; }
        }

        public ClassActionFrameCounter(ClassDLMS dlms) : base(dlms)
        {
        }

        public override bool Get()
        {
            return false;
        }

        public override bool Set()
        {
            return false;
        }
        public bool ExcuteAction()
        {
            DLMS._classDLMS.ClassActionFrameCounter.OBISCode = OBISCode;
            DLMS._classDLMS.ClassActionFrameCounter.MethodID = 1;

            bool result = DLMS._classDLMS.ClassActionFrameCounter.ExcuteCommand();
            
            // On failure nothing is cached and ClassDLMS._errMessage is not written here, so the
            // caller only sees false.
            if (result == true)
            {
                framecounter = DLMS._classDLMS.ClassActionFrameCounter.FrameCounter;
            }
            return result;

        }
        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
