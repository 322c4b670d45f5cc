/*
 * Exposes a register activation object. Get reads the logical name, register assignment list, mask
 * list or active mask into public fields, and Set writes the last three back. AddRegister, AddMask
 * and DeleteMask invoke methods 1, 2 and 3 on the meter. Every call first copies this instance's
 * OBISCode and either AttributeID or MethodID onto the protocol-level ClassRegisterActivation in
 * DLMS._classDLMS, then uses its result. Failed requests copy the protocol ResultMessage into the
 * static ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
namespace BLL
{
	public class ClassRegisterActivation:ClassBase
	{
		/// <summary>
		/// These public fields are filled by Get for attributes 2, 3 and 4 and are sent as they are
		/// by Set; they stay null until read or assigned.
		/// </summary>
		public List<ObjectDefinition> RegisterAssignment;
		public List<RegisterActMask> MaskList;
		public string ActiveMask;
		public ClassRegisterActivation(ClassDLMS dlms) : base(dlms)
		{
		}
		public override bool Get()
		{
			DLMS._classDLMS.ClassRegisterActivation.OBISCode = OBISCode;
			DLMS._classDLMS.ClassRegisterActivation.AttributeID = AttributeID;				
			try
			{
				if (DLMS._classDLMS.ClassRegisterActivation.GetRequest())
				{
					if (AttributeID == 1)
                    {
						LogicName = DLMS._classDLMS.ClassRegisterActivation.LogicalName;
                    }
					// Attribute 1 is tested on its own before the 2–4 chain; IDs outside 1–4
					// return true with no field changed.
					if (AttributeID == 2)
					{
						RegisterAssignment = DLMS._classDLMS.ClassRegisterActivation.RegisterAssignment;
                    }
					else if(AttributeID==3)
					{
                        MaskList = DLMS._classDLMS.ClassRegisterActivation.MaskList;
					}
					else if (AttributeID == 4)
					{
						ActiveMask = DLMS._classDLMS.ClassRegisterActivation.ActiveMask;
					}
					return true;
				 }
				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;
			}
			catch (HDLCException e)
			{
				// HDLC errors reach the caller; other exceptions are logged and turned into false.
				throw e;
			}
			catch (Exception ex)
			{
				Utils.LoggingService.Info(ex.Message);
				return false;
			}	
		}

		public override bool Set()
		{
			DLMS._classDLMS.ClassRegisterActivation.OBISCode = OBISCode;
			DLMS._classDLMS.ClassRegisterActivation.AttributeID = AttributeID;	

			
			// Only attributes 2, 3 and 4 are writable; e.g. AttributeID 1 sets the error text and
			// returns false without contacting the meter. Exceptions from SetRequest are not
			// caught here.
			if (AttributeID == 2)
			{
                DLMS._classDLMS.ClassRegisterActivation.RegisterAssignment = RegisterAssignment;
			}
			else if (AttributeID == 3)
			{                
				DLMS._classDLMS.ClassRegisterActivation.MaskList = MaskList;
			}
			else if (AttributeID == 4)
			{
				DLMS._classDLMS.ClassRegisterActivation.ActiveMask = ActiveMask;
			}
			else
			{
				ClassDLMS._errMessage = "Service not supported";
				return false;
			}

			if (DLMS._classDLMS.ClassRegisterActivation.SetRequest() == true)
			{
				return true;
			}

			ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
			return false;	
		}
		public bool AddRegister(ObjectDefinition register)
		{
			try
			{
				// Method calls set MethodID but leave AttributeID at whatever the last Get or Set
				// put there.
				DLMS._classDLMS.ClassRegisterActivation.OBISCode = OBISCode;
				DLMS._classDLMS.ClassRegisterActivation.MethodID =1;
				if (DLMS._classDLMS.ClassRegisterActivation.AddRegister(register))
					return true;
				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;
			}
			catch (Exception ex)
			{
				// Any exception, HDLC errors included, becomes false here and _errMessage is not
				// updated, so it may still hold an earlier message.
				return false;
			}
		}
		public bool DeleteMask(string maskName)
		{
			try
			{
				DLMS._classDLMS.ClassRegisterActivation.OBISCode = OBISCode;
				// Method 3 removes a mask by name; failures are handled the same way as in
				// AddRegister.
				DLMS._classDLMS.ClassRegisterActivation.MethodID = 3;
				if (DLMS._classDLMS.ClassRegisterActivation.DeleteMask(maskName))
					return true;
				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		public bool AddMask(RegisterActMask ram)
		{
			try
			{
				DLMS._classDLMS.ClassRegisterActivation.OBISCode = OBISCode;
				// Method 2 adds the given mask definition.
				DLMS._classDLMS.ClassRegisterActivation.MethodID = 2;
				if (DLMS._classDLMS.ClassRegisterActivation.AddMask(ram))
					return true;
				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		public override bool ReadFromHHU(object classobj)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
