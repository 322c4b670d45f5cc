using System;
using System.Collections.Generic;
using Melsazo.DLMS;
namespace BLL
{
	/// <summary>
	/// Register table object, with class ID 61. Read-only here: it overrides no Set, and Reset and
	/// Capture act on the meter.
	/// </summary>
	public class ClassRegisterTable:ClassData
	{
		private List<string> buffer;
		private CellsDefinition cellsDefinition;
		private ScalerUnit scalar;

	    public List<string> CellValues
	    {
            get { return this.buffer; }
            set { this.buffer = value; }
	    }

        public CellsDefinition CellsDefine
	    {
            get { return this.cellsDefinition; }
            set { this.cellsDefinition = value; }
	    }

        public ScalerUnit Scalar
	    {
            get { return this.scalar; }
            set { this.scalar = value; }
	    }
        public ClassRegisterTable(ClassDLMS dlms) : base(dlms)
		{
			classId = 61;
		}
		public override bool Get()
		{
			// Attribute 0 is rejected without a request and without setting the error message.
			if (AttributeID == 0)
			{
				return false;
			}
			else
			{
				return GetRequestNormal();
			}
		}
		private bool GetRequestNormal()
		{
			DLMS._classDLMS.ClassRegisterTables.OBISCode = OBISCode;
			DLMS._classDLMS.ClassRegisterTables.AttributeID = AttributeID;

			// No exceptions are caught here, so link and library errors reach the caller of Get.
			if (DLMS._classDLMS.ClassRegisterTables.GetRequest())
			{
				if (AttributeID == 1)
				{
					LogicName = DLMS._classDLMS.ClassRegisterTables.LogicalName;		
				}
				else if (AttributeID == 2)
				{
					buffer = DLMS._classDLMS.ClassRegisterTables.Buffer;
				}
				else if (AttributeID == 3)
				{
					cellsDefinition = DLMS._classDLMS.ClassRegisterTables.CellsDeine;
				}
				else if (AttributeID == 4)
				{
					scalar = DLMS._classDLMS.ClassRegisterTables.ScalarUnit;
				}
			}
			else
			{
				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;
			}
			return true;
		}
		/// <summary>
		/// The argument sent depends on the project type: 1 for project types 0, 5 and 6, and 0 for
		/// all others.
		/// </summary>
		public bool Reset()
		{
			DLMS._classDLMS.ClassRegisterTables.OBISCode = OBISCode;
			bool result;
			// This condition must match the one in Capture and the script table methods, which
			// choose between 1 and 0 in the same way.
			if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5 || ClassDLMS.projectType == 6)
				result = DLMS._classDLMS.ClassRegisterTables.Reset(1);
			else
				result = DLMS._classDLMS.ClassRegisterTables.Reset(0);
			if (result)
			{
				return true;
			}
			ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
			return false;
		}
		/// <summary>
		/// Uses the same project-type rule as Reset: 1 for types 0, 5 and 6, and 0 otherwise.
		/// </summary>
		public bool Capture()
		{
			DLMS._classDLMS.ClassRegisterTables.OBISCode = OBISCode;
			bool result;
	
			if(ClassDLMS.projectType==0||ClassDLMS.projectType ==5||ClassDLMS.projectType ==6)
				result = DLMS._classDLMS.ClassRegisterTables.Capture(1);
			else
				result = DLMS._classDLMS.ClassRegisterTables.Capture(0);
			if (result)
			{
				return true;
			}
			ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
			return false;
		}

	}
}
