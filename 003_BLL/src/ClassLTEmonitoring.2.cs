using System;
using Melsazo.DLMS;
namespace BLL
{
    /// <summary>
    /// Wraps the LTE monitoring object. Attribute 2 carries the quality-of-service value.
    /// </summary>
    public class ClassLTEmonitoring : ClassBase
    {
        private LTE_qos_type lte_quality_of_service;

        public LTE_qos_type Lte_quality_of_service
        {
            get { return this.lte_quality_of_service; }
            set { this.lte_quality_of_service = value; }
        }

        public ClassLTEmonitoring(ClassDLMS dlms) : base(dlms)
        {
        }

        public override bool Get()
        {
			DLMS._classDLMS.ClassLTEmonitoring.OBISCode = OBISCode;
			DLMS._classDLMS.ClassLTEmonitoring.AttributeID = AttributeID;				
			try
			{
                // HDLC errors are rethrown. Other exceptions are logged and reported as false.
                if (DLMS._classDLMS.ClassLTEmonitoring.GetRequest())
				{
					if (AttributeID == 1)
                    {
						LogicName = DLMS._classDLMS.ClassLTEmonitoring.LogicalName;
                    }
					if (AttributeID == 2)
					{
						lte_quality_of_service = DLMS._classDLMS.ClassLTEmonitoring.Lte_quality_of_service ;
                    }



					return true;
				 }
				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;
			}
			catch (HDLCException e)
			{
				throw e;
			}
			catch (Exception ex)
			{
				Utils.LoggingService.Info(ex.Message);
				return false;
			}	
        }

        /// <summary>
        /// Only attribute 2 can be written. Unlike Get, exceptions from SetRequest are not caught
        /// here.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassLTEmonitoring.OBISCode = OBISCode;
			DLMS._classDLMS.ClassLTEmonitoring.AttributeID = AttributeID;	

			    if (AttributeID == 2)
				{
                    DLMS._classDLMS.ClassLTEmonitoring.Lte_quality_of_service = lte_quality_of_service;
				}
                else
                {
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
                }

				if (DLMS._classDLMS.ClassLTEmonitoring.SetRequest() == true)
				{
					return true;
				}

				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;	
        }
        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
