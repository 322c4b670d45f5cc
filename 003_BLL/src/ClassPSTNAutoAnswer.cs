/*
 * Stands for a PSTN auto-answer object on top of ClassBase. The constructor only hands the
 * ClassDLMS to the base, and Get, Set and ReadFromHHU each throw System.Exception with a fixed
 * message when called.
 */
using System;

namespace BLL
{
    public class ClassPSTNAutoAnswer : ClassBase
    {
        /// <summary>
        /// The class declares no fields, so the base constructor call is all of its setup.
        /// </summary>
        public ClassPSTNAutoAnswer(ClassDLMS dlms)
            : base(dlms)
        {

        }

        public override bool Get()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool Set()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 从HHU中读取界面上的数据并设置到对象classobj
        /// </summary>
        /// <param name="classobj">PSTNAutoAnswer对象</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
