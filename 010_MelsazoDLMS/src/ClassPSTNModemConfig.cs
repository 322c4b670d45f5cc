/*
 * Ties a ClassBase object to the ClassDLMS connection it is given; calling GetRequest or
 * SetRequest throws an Exception rather than sending any request.
 */
using System;

namespace Melsazo.DLMS
{
	/// <summary>
	///  PSTN modem configuration
	/// </summary>
	public class ClassPSTNModemConfig : ClassBase
	{
		public ClassPSTNModemConfig(ClassDLMS DLMS)
			: base(DLMS)
		{ }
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
