namespace Melsazo.DLMS
{
	/// <summary>
	/// For meters that are PSTN modem enabled.
	/// </summary>
	public class ClassPSTNAutoDial : ClassBase
	{
		public ClassPSTNAutoDial(ClassDLMS DLMS)
			: base(DLMS)
		{ }

		/// <summary>
		/// There is no implementation for the method
		/// </summary>
		public override bool GetRequest()
		{			
			return true;
		}

		public override bool SetRequest()
		{
			return true;
		}
	}
}
