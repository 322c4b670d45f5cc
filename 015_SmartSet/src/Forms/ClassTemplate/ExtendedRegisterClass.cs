/*
 * Reads and writes one DLMS extended register (interface class 6) on a meter through the
 * `classExtendRegister` object that `DLMSOperator` exposes. Each single-attribute method writes
 * the OBIS code and an attribute id into that shared object and then calls `Get`, `Set` or
 * `Reset`. Every one of them therefore overwrites what the previous call left there. `Read` runs
 * the attribute-2, attribute-4 and attribute-5 reads in sequence, after first rewriting an OBIS
 * code that contains "VZ" using a value read from the meter. The `IsShow*` properties turn the
 * rights list inherited from the base class into flags that say whether read, set and reset are
 * offered.
 */
using System;
using BLL;
using SmartSet.Forms.Read;
using System.Xml.Serialization;
using SmartSet.Common;
using System.Windows.Forms;
using Melsazo.DLMS;
namespace SmartSet.Forms.ClassTemplate
{
	/// <summary>
	/// Keeps both `OBIS`, the code as configured, and the inherited `oBis`, the form sent to the
	/// meter, and `SyncObis` fills `oBis` from `OBIS` when `oBis` is empty.
	/// </summary>
	public class ExtendedRegisterClass : BaseClass //Class#6 template
	{
		public string Name;
		public string OBIS;
		public int Scaler;
		public int UnitId;
		/// <summary>
		/// `Value`, `Unit` and `Status` show "--" until a successful read replaces them.
		/// </summary>
		public object Value = "--";
		public string Unit = "--";
		public object Status = "--";
        /// <summary>
        /// Placeholder capture time, made of all-FF fields, that is kept until attribute 5 is read
        /// successfully.
        /// </summary>
        public CustomDateTime CaptureTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "FF", "FF", "FF");

		#region Read control.
		/// <summary>
		/// Outcome of each step of the most recent `Read` call; each flag is reassigned on every
		/// call.
		/// </summary>
		bool bReadValue = false;
		bool bReadStatus = false;
		bool bReadCaptureTime = false;

		/// <summary>
		/// Returns the VZ value read from the meter, or 0 when the read fails or throws. `Read`
		/// treats 0 as failure, so a real VZ of 0 cannot be told apart from an error.
		/// </summary>
		private byte ReadVZ(DLMSOperator dlmsOper)
		{
			try
			{
				byte vz = 0;
				DataItem item = new DataItem("VZ", "1.0.0.1.0.255", 1, 2, RegisterType.Integer, "");
				bool bReadVZ = item.Read(dlmsOper, false);
				if (bReadVZ)
				{
					// `Convert.ToByte` throws for results outside 0–255, and the catch below then
					// turns that into 0.
					vz = Convert.ToByte(item.ResultNoUnit);
				}
				this.ShowStateText("Read VZ " + (bReadVZ ? "Success" : "Failed"), bReadVZ ? en_state.en_normal : en_state.en_error);
				return vz;
			}
			catch
			{
				return 0;
			}
		}

		//read value, status and capture time
		public bool Read(DLMSOperator dlmsOper)
		{
			// The configured `OBIS` is saved here and restored at the end, so the VZ rewrite never
			// changes the stored code, but `oBis` keeps the rewritten hex code afterwards.
			string oldOBIS = OBIS;
			if (OBIS.ToUpper().Contains("VZ"))
			{
				byte vz = this.ReadVZ(dlmsOper);
				// `oBis` is set explicitly because `SyncObis` only fills it when it is empty, so
				// without this line the reads below would still use the old code.
				if (vz > 0)
				{
					OBIS = Global.GetObisByVZ(oldOBIS, vz);
					this.oBis = Common.Common.OBISCode2Hex(OBIS);
				}
				else
				{
					this.ShowStateText("Read" + this.Name + " " + Const.S_Fail + ",because read VZ Failed", en_state.en_error);
					return false;
				}
			}
			// The three reads are independent: a failure is reported and the next read is still
			// tried, and the method returns true only when all three succeed.
			bReadValue = this.Read_Attr2_Value(dlmsOper);
			if (!bReadValue)
			{
				this.ShowStateText(Const.S_Read + "Value " + Const.S_Fail, en_state.en_error);
			}

			bReadStatus = this.Read_Attr4_Status(dlmsOper);
			if (!bReadStatus)
			{
				this.ShowStateText(Const.S_Read + "Status " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
			}
			bReadCaptureTime = this.Read_Attr5_CaptureTime(dlmsOper);
			if (!bReadCaptureTime)
			{
				this.ShowStateText(Const.S_Read + "Capture Time " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
			}

			OBIS = oldOBIS;
			return bReadValue && bReadStatus && bReadCaptureTime;
		}

		/// <summary>
		/// Uses `oBis` as it is, with no `SyncObis` call and no dotted-to-hex conversion, unlike
		/// the `Read_Attr*` methods.
		/// </summary>
		public bool ReadLogicalName(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = oBis;
				dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = 1;
				if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
				{
					this.LogicalName = dlmsOper.GetClassDLMS.classExtendRegister.LogicName;
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		#endregion

		#region Extend Method
		/// <summary>
		/// Writes attribute 3 using a code converted from the dotted `OBIS`, not from `oBis`. It
		/// does not update the local `Scaler` or `UnitId` fields.
		/// </summary>
		internal bool SetScalerUnit(DLMSOperator dlmsOper, int scaler, int unitid)
		{
			if (dlmsOper != null)
			{
				//write scaler&unitid
				dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
				dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = 3;
				dlmsOper.GetClassDLMS.classExtendRegister.Scaler = scaler;
				dlmsOper.GetClassDLMS.classExtendRegister.UnitID = unitid;

				return dlmsOper.GetClassDLMS.classExtendRegister.Set();
			}
			return false;
		}
		/// <summary>
		/// Calls `Reset` on the register with the same OBIS selection as the reads; the matching
		/// permission is method 1 in `IsShowReset`.
		/// </summary>
		public bool Reset(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				SyncObis();
				if (this.oBis.IndexOf(".") != -1)
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
				}
				else
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = this.oBis;
				}
				return dlmsOper.GetClassDLMS.classExtendRegister.Reset();
			}
			return false;
		}

		/// <summary>
		/// 如果oBis为NULL，看OBIS是否有值，有值的话就赋值给oBis
		/// </summary>
		private void SyncObis()
		{
			// Only an empty `oBis` is filled in, so a value already set, such as the VZ-rewritten
			// code, is kept.
			if (string.IsNullOrEmpty(this.oBis) && !string.IsNullOrEmpty(this.OBIS))
			{
				this.oBis = Common.Common.OBISCode2Hex(this.OBIS);
			}
		}

		[XmlIgnore()]
		public bool IsShowRead
		{
			get
			{

				// Each attribute starts out readable, and a rights entry for it with Set or No
				// turns it off. A later entry for the same id overrides an earlier one.
				bool Attr2 = true;
				bool Attr3 = true;
				bool Attr4 = true;
				bool Attr5 = true;

				if (this.lstRight == null || this.lstRight.Count == 0)
				{
					return true;
				}
				else
				{

					foreach (RightInfo right in this.lstRight)
					{
						if (right.Type == en_AttrMethod.en_Attribute)
						{
							switch (right.Id)
							{
								case 2:
									switch (right.Right)
									{
										case EN_ShowType.ST_Read:
										case EN_ShowType.ST_All:
											Attr2 = true;
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_No:
											Attr2 = false;
											break;
									}
									break;
								case 3:
									switch (right.Right)
									{
										case EN_ShowType.ST_Read:
										case EN_ShowType.ST_All:
											Attr3 = true;
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_No:
											Attr3 = false;
											break;
									}
									break;
								case 4:
									switch (right.Right)
									{
										case EN_ShowType.ST_Read:
										case EN_ShowType.ST_All:
											Attr4 = true;
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_No:
											Attr4 = false;
											break;
									}
									break;
								case 5:
									switch (right.Right)
									{
										case EN_ShowType.ST_Read:
										case EN_ShowType.ST_All:
											Attr5 = true;
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_No:
											Attr5 = false;
											break;
									}
									break;
							}
						}
					}
					// The read is shown if any of attributes 2–5 remains readable. For example,
					// with 2 and 4 marked No and no entries for 3 and 5, the result is true.
					return Attr2 || Attr3 || Attr4 || Attr5;
				}
			}

		}

		[XmlIgnore()]
		public bool IsShowSet
		{
			get
			{
				// Only attribute 3, scaler and unit, can be set. Set or All allows it, Read or No
				// denies it, and with no entry the default is true.
				bool Attr3 = true;

				if (this.lstRight == null || this.lstRight.Count == 0)
				{
					return true;
				}
				else
				{
					foreach (RightInfo right in this.lstRight)
					{

						if (right.Type == en_AttrMethod.en_Attribute)
						{
							switch (right.Id)
							{
								case 3:
									switch (right.Right)
									{
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_All:
											Attr3 = true;
											break;
										case EN_ShowType.ST_Read:
										case EN_ShowType.ST_No:
											Attr3 = false;
											break;
									}
									break;
							}
						}
					}
					return Attr3;
				}
			}
		}

		[XmlIgnore()]
		public bool IsShowReset
		{
			get
			{
				// Only All or no entry allows the reset. `ST_Set` has no case, so it leaves the
				// previous value unchanged.
				bool Method1 = true;
				if (this.lstRight == null || this.lstRight.Count == 0)
				{
					return true;
				}
				else
				{
					foreach (RightInfo right in this.lstRight)
					{
						if (right.Type == en_AttrMethod.en_Method)
						{
							switch (right.Id)
							{
								case 1:
									switch (right.Right)
									{
										case EN_ShowType.ST_All:
											Method1 = true;
											break;
										case EN_ShowType.ST_Read:
										case EN_ShowType.ST_No:
											Method1 = false;
											break;
									}
									break;
							}
						}
					}

					return Method1;
				}
			}
		}
		#endregion

		#region Read
		public bool Read_Attr5_CaptureTime(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				SyncObis();
				// A dot in `oBis` means it is still in dotted form and must be converted to hex
				// first. Otherwise it is passed through as it is. The same selection is repeated
				// in each read method.
				if (this.oBis.IndexOf(".") != -1)
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(oBis);
				}
				else
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = oBis;
				}
				dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = 5;
				if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
				{
					this.CaptureTime = dlmsOper.GetClassDLMS.classExtendRegister.CaptureTime;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Refreshes `Scaler`, `Unit` and `UnitId` from attribute 3 and leaves `Value` unchanged.
		/// </summary>
		public bool Read_Attr3_ScalerUnit(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				SyncObis();
				if (this.oBis.IndexOf(".") != -1)
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(oBis);
				}
				else
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = oBis;
				}
				dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = 3;
				if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
				{
					this.Scaler = dlmsOper.GetClassDLMS.classExtendRegister.Scaler;
					this.Unit = dlmsOper.GetClassDLMS.classExtendRegister.Units;
					this.UnitId = dlmsOper.GetClassDLMS.classExtendRegister.UnitID;
					return true;
				}
			}
			return false;
		}

		public bool Read_Attr4_Status(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				SyncObis();
				if (this.oBis.IndexOf(".") != -1)
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(oBis);
				}
				else
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = oBis;
				}
				dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = 4;
				if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
				{
					this.Status = dlmsOper.GetClassDLMS.classExtendRegister.Status;

					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the raw value, then reads attribute 3 to scale it. It returns false if either
		/// `Get` fails, and in that case `Value` may already hold the raw, unscaled number.
		/// </summary>
		public bool Read_Attr2_Value(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				SyncObis();
				if (this.oBis.IndexOf(".") != -1)
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(oBis);
				}
				else
				{
					dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = oBis;
				}
				dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = 2;
				if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
				{
					this.Value = dlmsOper.GetClassDLMS.classExtendRegister.Value;

					// The OBIS code written above is still set on the shared object, so only the
					// attribute id needs changing.
					dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = 3;
					if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
					{
						this.Scaler = dlmsOper.GetClassDLMS.classExtendRegister.Scaler;
						if (Scaler != 0)
						{
							// For example, a raw value of 12345 with scaler -2 becomes 12345 ×
							// 10^-2 = 123.45. With scaler 0 the raw object is kept without
							// converting it to double.
							this.Value = Convert.ToDouble(this.Value) * Math.Pow(10, Convert.ToDouble(this.Scaler));
						}
						this.Unit = dlmsOper.GetClassDLMS.classExtendRegister.Units;

						return true;
					}
				}
			}
			return false;
		}

		#endregion
	}
}
