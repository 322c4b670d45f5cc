/*
 * Two classes set up fixed sets of meter demand registers and let a caller read them, and in one
 * case configure them, through a DLMSOperator. Each constructor lists its DataItem fields in a
 * fixed order. It wraps each one in an item that pairs the DataItem with a register object
 * carrying the same OBIS code. The caller picks items by their index in that order with
 * SetItemState and then calls Read or SetNumberOfPeriods. Both loops report progress through
 * UpdateProgress, passing 1 before the loop, a fixed step after each item and 0 in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using BLL;

namespace SmartSet.Forms.Read
{
	/// <summary>
	/// Data Item of Maximum Demand
	/// </summary>
	public class DemandMaxInfoClass : BaseClass
	{
		private MeterBasicStatus basicStatusClass;

		#region to Read
		// Maximum Demand Registers
		public DataItem MaxDmd_Reg1_ActiveEnergyImport_A = new DataItem("Maximum Demand Register 1 - Active energy import (+A)", "1.0.1.6.0.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg2_ActiveEnergyImport_AR1 = new DataItem("Maximum Demand Register 2 - Active energy import (+A) - rate 1", "1.0.1.6.1.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg3_ActiveEnergyImport_AR2 = new DataItem("Maximum Demand Register 3 - Active energy import (+A) - rate 2", "1.0.1.6.2.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg4_ActiveEnergyImport_AR3 = new DataItem("Maximum Demand Register 4 - Active energy import (+A) - rate 3", "1.0.1.6.3.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg5_ActiveEnergyImport_AR4 = new DataItem("Maximum Demand Register 5 - Active energy import (+A) - rate 4", "1.0.1.6.4.255", 4, 0, RegisterType.Undefined, "--");

		public DataItem MaxDmd_Reg6_ActiveEnergyExport_A = new DataItem("Maximum Demand Register 6 - Active energy export (−A)", "1.0.2.6.0.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg7_ActiveEnergyExport_AR1 = new DataItem("Maximum Demand Register 7 - Active energy export (−A) - rate 1", "1.0.2.6.1.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg8_ActiveEnergyExport_AR2 = new DataItem("Maximum Demand Register 8 - Active energy export (−A) - rate 2", "1.0.2.6.2.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg9_ActiveEnergyExport_AR3 = new DataItem("Maximum Demand Register 9 - Active energy export (−A) - rate 3", "1.0.2.6.3.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg10_ActiveEnergyExport_AR4 = new DataItem("Maximum Demand Register 10 - Active energy export (−A) - rate 4", "1.0.2.6.4.255", 4, 0, RegisterType.Undefined, "--");

		public DataItem MaxDmd_Reg11_RActiveEnergyImport_R = new DataItem("Maximum Demand Register 11 - Reactive energy import (+R)", "1.0.3.6.0.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg12_RActiveEnergyImport_RR1 = new DataItem("Maximum Demand Register 12 - Reactive energy import (+R) - rate 1", "1.0.3.6.1.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg13_RActiveEnergyImport_RR2 = new DataItem("Maximum Demand Register 13 - Reactive energy import (+R) - rate 2", "1.0.3.6.2.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg14_RActiveEnergyImport_RR3 = new DataItem("Maximum Demand Register 14 - Reactive energy import (+R) - rate 3", "1.0.3.6.3.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg15_RActiveEnergyImport_RR4 = new DataItem("Maximum Demand Register 15 - Reactive energy import (+R) - rate 4", "1.0.3.6.4.255", 4, 0, RegisterType.Undefined, "--");

		public DataItem MaxDmd_Reg16_RActiveEnergyExport_R = new DataItem("Maximum Demand Register 16 - Reactive energy export (-R)", "1.0.4.6.0.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg17_RActiveEnergyExport_RR1 = new DataItem("Maximum Demand Register 17 - Reactive energy export (-R) - rate 1", "1.0.4.6.1.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg18_RActiveEnergyExport_RR2 = new DataItem("Maximum Demand Register 18 - Reactive energy export (-R) - rate 2", "1.0.4.6.2.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg19_RActiveEnergyExport_RR3 = new DataItem("Maximum Demand Register 19 - Reactive energy export (-R) - rate 3", "1.0.4.6.3.255", 4, 0, RegisterType.Undefined, "--");
		public DataItem MaxDmd_Reg20_RActiveEnergyExport_RR4 = new DataItem("Maximum Demand Register 20 - Reactive energy export (-R) - rate 4", "1.0.4.6.4.255", 4, 0, RegisterType.Undefined, "--");

		/// <summary>
		/// Holds the DataItem fields in constructor order; that order defines the index used by
		/// SetItemState.
		/// </summary>
		private List<DataItem> ItemList = new List<DataItem>();
		/// <summary>
		/// Parallel to ItemList: entry i wraps ItemList[i] and its ExtendedRegisterClass.
		/// </summary>
		private List<DemandMaxItem> DemandMaxList = new List<DemandMaxItem>();
		#endregion

		// Additional get item
		public List<DemandMaxItem> DemandMaxValueList
		{
			// Returns the live list itself, so changes a caller makes to it are seen by Read and
			// SetItemState.
			get { return DemandMaxList; }
		}

		public DemandMaxInfoClass(MeterBasicStatus basicstatus)
		{

			basicStatusClass = basicstatus;

			ItemList.Add(MaxDmd_Reg1_ActiveEnergyImport_A);
			ItemList.Add(MaxDmd_Reg2_ActiveEnergyImport_AR1);
			ItemList.Add(MaxDmd_Reg3_ActiveEnergyImport_AR2);
			ItemList.Add(MaxDmd_Reg4_ActiveEnergyImport_AR3);
			ItemList.Add(MaxDmd_Reg5_ActiveEnergyImport_AR4);

			ItemList.Add(MaxDmd_Reg6_ActiveEnergyExport_A);
			ItemList.Add(MaxDmd_Reg7_ActiveEnergyExport_AR1);
			ItemList.Add(MaxDmd_Reg8_ActiveEnergyExport_AR2);
			ItemList.Add(MaxDmd_Reg9_ActiveEnergyExport_AR3);
			ItemList.Add(MaxDmd_Reg10_ActiveEnergyExport_AR4);

			ItemList.Add(MaxDmd_Reg11_RActiveEnergyImport_R);
			ItemList.Add(MaxDmd_Reg12_RActiveEnergyImport_RR1);
			ItemList.Add(MaxDmd_Reg13_RActiveEnergyImport_RR2);
			ItemList.Add(MaxDmd_Reg14_RActiveEnergyImport_RR3);
			ItemList.Add(MaxDmd_Reg15_RActiveEnergyImport_RR4);

			ItemList.Add(MaxDmd_Reg16_RActiveEnergyExport_R);
			ItemList.Add(MaxDmd_Reg17_RActiveEnergyExport_RR1);
			ItemList.Add(MaxDmd_Reg18_RActiveEnergyExport_RR2);
			ItemList.Add(MaxDmd_Reg19_RActiveEnergyExport_RR3);
			ItemList.Add(MaxDmd_Reg20_RActiveEnergyExport_RR4);

			// Builds one DemandMaxItem per listed DataItem, copying the OBIS code so the register
			// object addresses the same object the DataItem describes.
			int j = ItemList.Count;
			for (int i = 0; i < j; i++)
			{
				DemandMaxItem DMItem = new DemandMaxItem();
				DMItem._dataitem = ItemList[i];

				DMItem._demandmax = new ExtendedRegisterClass();
				DMItem._demandmax.oBis = ItemList[i].OBIS;

				DemandMaxList.Add(DMItem);
			}
		}

		/// <summary>
		/// Index 0 is register 1 and index 19 is register 20. Indices at or past the count are
		/// ignored. A negative index is not checked and reaches the list indexer, which throws.
		/// </summary>
		public void SetItemState(int i, bool b)
		{
			int j = DemandMaxList.Count;
			if (i < j)
			{
				DemandMaxList[i]._sel = b;
			}
		}

		/// <summary>
		/// Reads every item in list order whether or not it is selected; _sel is not consulted
		/// here.
		/// </summary>
		public void Read(DLMSOperator dlmsoper)
		{
			UpdateProgress(1);
			try
			{
				foreach (DemandMaxItem item in DemandMaxList)
				{
					if (item._demandmax != null)
					{
						item._demandmax.Read(dlmsoper);
					}
					// Runs once per item even when its register is null, so the number of progress
					// calls does not depend on which registers exist.
					UpdateProgress(10);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs on success and on failure, so progress always ends with 0 after the loop.
				UpdateProgress(0);
			}
		}
	}

	/// <summary>
	/// Data Item of Demand
	/// </summary>
	public class DemandInfoClass : BaseClass
	{
		private MeterBasicStatus basicStatusClass;

		#region to Read
		// Current Average Demand Registers
		public DataItem Dmd_Reg1_ActiveEnergyImport_A = new DataItem("Demand Register 1 - Active energy import (+A)", "1.0.1.4.0.255", 5, 0, RegisterType.Undefined, "--");

		/// <summary>
		/// Unlike the maximum demand class, there is one total register per energy direction and no
		/// per-rate entries.
		/// </summary>
		public DataItem Dmd_Reg2_ActiveEnergyExport_A = new DataItem("Demand Register 2 - Active energy export (−A)", "1.0.2.4.0.255", 5, 0, RegisterType.Undefined, "--");

		public DataItem Dmd_Reg3_ActiveEnergyImport_R = new DataItem("Demand Register 3 - Reactive energy import (+R)", "1.0.3.4.0.255", 5, 0, RegisterType.Undefined, "--");

		public DataItem Dmd_Reg4_ActiveEnergyExport_R = new DataItem("Demand Register 4 - Reactive energy export (-R)", "1.0.4.4.0.255", 5, 0, RegisterType.Undefined, "--");

		private List<DataItem> ItemList = new List<DataItem>();
		private List<DemandItem> DemandList = new List<DemandItem>();
		#endregion

		// Additional get item
		public List<DemandItem> DemandValueList
		{
			get { return DemandList; }
		}

		/// <summary>
		/// Same pairing scheme as the maximum demand class, with DemandRegisterClass as the
		/// register object.
		/// </summary>
		public DemandInfoClass(MeterBasicStatus basicstatus)
		{

			basicStatusClass = basicstatus;

			ItemList.Add(Dmd_Reg1_ActiveEnergyImport_A);
			ItemList.Add(Dmd_Reg2_ActiveEnergyExport_A);
			ItemList.Add(Dmd_Reg3_ActiveEnergyImport_R);
			ItemList.Add(Dmd_Reg4_ActiveEnergyExport_R);

			// Fixed at 4 to match the four Add calls above. Adding a field to ItemList without
			// raising this leaves the new item out of DemandList.
			int j = 4;
			for (int i = 0; i < j; i++)
			{
				DemandItem DMItem = new DemandItem();
				DMItem._dataitem = ItemList[i];
				DMItem._demandreg = new DemandRegisterClass();
				DMItem._demandreg.oBis = ItemList[i].OBIS;

				DemandList.Add(DMItem);
			}
		}

		/// <summary>
		/// Index 0 to 3 follows the Add order above, import and export active first, then the two
		/// reactive registers.
		/// </summary>
		public void SetItemState(int i, bool b)
		{
			int j = DemandList.Count;
			if (i < j)
			{
				DemandList[i]._sel = b;
			}
		}

		/// <summary>
		/// Writes the number of periods and then the period for each selected item, recording the
		/// outcome in the DataItem's Result. Unselected items keep whatever Result they had before.
		/// </summary>
		public void SetNumberOfPeriods(DLMSOperator dlmsoper)
		{
			UpdateProgress(1);
			try
			{
				foreach (DemandItem item in DemandList)
				{
					if (item._demandreg != null)
					{
						if (item._sel)
						{
							// Both calls are made even if the first one returns false, so a failed
							// SetNumberOfPeriods does not skip SetPeriod.
							bool OP_OK = true;
							if (!item._demandreg.SetNumberOfPeriods(dlmsoper))
							{
								OP_OK = false;
							}
							if (!item._demandreg.SetPeriod(dlmsoper))
							{
								OP_OK = false;
							}

							// Result is "OK" only when both writes returned true. For example,
							// true then false gives "NG".
							if (OP_OK)
							{
								item._dataitem.Result = "OK";
							}
							else
							{
								item._dataitem.Result = "NG";
							}
						}
					}
					// Called for every list entry, selected or not, so four items produce four
					// progress steps of 20.
					UpdateProgress(20);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				UpdateProgress(0);
			}
		}

		/// <summary>
		/// Unlike the maximum demand Read, only items marked by SetItemState are read.
		/// </summary>
		public void Read(DLMSOperator dlmsoper)
		{
			UpdateProgress(1);
			try
			{
				foreach (DemandItem item in DemandList)
				{
					if (item._demandreg != null)
					{
						if (item._sel)
						{
							item._demandreg.Read(dlmsoper);
						}
					}
					UpdateProgress(20);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Resets progress to 0 even when a register read throws and the exception is
				// rethrown.
				UpdateProgress(0);
			}
		}
	}
}
