using System;

namespace Melsazo.DLMS
{
	/// <summary>
	/// For meters that are PSTN modem enabled.
	/// </summary>
	public class ClassPSTNAutoAnswer : ClassBase
	{
		public ClassPSTNAutoAnswer(ClassDLMS DLMS)
			: base(DLMS)
		{ }
		/// <summary>
		/// The is no implementation for the method
		/// </summary>
		public override bool GetRequest()
		{
			
				throw new Exception("The method or operation is not implemented.");
		}

		public override bool SetRequest()
		{
			
				throw new Exception("The method or operation is not implemented.");
		}
	}
}
