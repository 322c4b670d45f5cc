/*
 * Lets the user edit and write M-Bus client setup values to a device: capture definitions,
 * encryption keys, key transfer, manufacturer id, device type and version. The unsuffixed controls
 * work on mbusClientSetupClass, and the controls ending in 2, 3 or 4 work on
 * mbusClientSetupClass2, 3 or 4. A click handler brackets its work with Global.Start and
 * Global.End and runs a Check method that validates the text boxes. If the check passes, a Set
 * method calls a Fill method to copy the text into the setup object, then calls that object's
 * write method with the shared dlmsOper. The result goes to ShowStatusText, and any exception is
 * caught and shown there as an error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Licence;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
	public partial class MBusClientSetupForm : SmartSet.Common.Forms.BasicForm
  {
		 
		/// <summary>
		/// Rebuilds the capture definition of set 3 from the list view, in display order, and
		/// replaces the object's whole CaptureDefinition with the new list. Removed rows are
		/// therefore dropped from what will be written. Nothing happens when mbusClientSetupClass3
		/// is null.
		/// </summary>
		private void FillCaptureDefinition3()
		{
			if (mbusClientSetupClass3 != null)
			{
				List<CaptureDefinitionElement> captureDefinition = new List<CaptureDefinitionElement>();
				foreach (ListViewItem item in lv_CaptureDefinition3.Items)
				{
					// The Tag is the element that an add handler stored when it created the row,
					// so the list holds the same element objects the view shows.
					CaptureDefinitionElement element = (CaptureDefinitionElement)item.Tag;
					captureDefinition.Add(element);
				}
				mbusClientSetupClass3.CaptureDefinition = captureDefinition;
			}
		}

		/// <summary>
		/// Stops a write of an empty capture list for set 3. The prompt uses the caption of the
		/// shared capture-definition group box, not a set-specific caption.
		/// </summary>
		private bool CheckCaptureDefinition3()
		{
			if (lv_CaptureDefinition3.Items.Count == 0)
			{
				DialogForm.Msg("Please fill " + this.gb_CaptureDefinition.Text);
				return false;
			}
			return true;
		}


		/// <summary>
		/// Writes the capture definition of set 4 only after CheckCaptureDefinition4 passes, so an
		/// empty list never reaches the device.
		/// </summary>
		private void btn_SetCaptureDefinition4_Click(object sender, EventArgs e)
		{
			// Global.Start is paired with Global.End in the finally block, so the End call runs
			// even when validation or the write throws.
			Global.Start((Button)sender, this);
			try
			{
				if (CheckCaptureDefinition4())
				{
					SetCaptureDefinition4();
				}
			}
			catch (Exception ex)
			{
				// Exceptions from the fill or the write, such as a bad cast of a row Tag, appear
				// here as an error status and do not escape the event handler.
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fill has to run before the write, because SetCaptureDefinition sends whatever
		/// CaptureDefinition holds at that moment. A null setup object makes this a silent no-op,
		/// with no status shown.
		/// </summary>
		private void SetCaptureDefinition4()
		{
			if (mbusClientSetupClass4 != null)
			{
				FillCaptureDefinition4();
				if (mbusClientSetupClass4.SetCaptureDefinition(dlmsOper))
				{
					ShowStatusText(Const.S_Set + this.gb_CaptureDefinition.Text + " " + Const.S_Succ);
				}
				else
				{
					// The failure status appends the ErrorMessage of the DLMS object held by
					// dlmsOper, which gives the reason reported for the last operation.
					ShowStatusText(Const.S_Set + this.gb_CaptureDefinition.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Same rebuild as set 3, but it reads lv_CaptureDefinition4 and assigns a fresh list to
		/// mbusClientSetupClass4.
		/// </summary>
		private void FillCaptureDefinition4()
		{
			if (mbusClientSetupClass4 != null)
			{
				List<CaptureDefinitionElement> captureDefinition = new List<CaptureDefinitionElement>();
				foreach (ListViewItem item in lv_CaptureDefinition4.Items)
				{
					CaptureDefinitionElement element = (CaptureDefinitionElement)item.Tag;
					captureDefinition.Add(element);
				}
				mbusClientSetupClass4.CaptureDefinition = captureDefinition;
			}
		}

		/// <summary>
		/// Returns false and shows a prompt when the set 4 list view has no rows. Otherwise it
		/// returns true without looking at the row contents.
		/// </summary>
		private bool CheckCaptureDefinition4()
		{
			if (lv_CaptureDefinition4.Items.Count == 0)
			{
				DialogForm.Msg("Please fill " + this.gb_CaptureDefinition.Text);
				return false;
			}
			return true;
		}



		/// <summary>
		/// Removes only the first selected row of the set 2 list. With no selection nothing
		/// changes, and no message is shown.
		/// </summary>
		private void btn_DelCaptureDefinition2_Click(object sender, EventArgs e)
		{

			Global.Start((Button)sender, this);
			try
			{
				if (this.lv_CaptureDefinition2.SelectedItems.Count > 0)
				{
					// This changes only the list view. The device is not updated until the capture
					// definition for this set is written again.
					this.lv_CaptureDefinition2.Items.Remove(this.lv_CaptureDefinition2.SelectedItems[0]);
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Same removal as set 2, applied to the set 3 list view.
		/// </summary>
		private void btn_DelCaptureDefinition3_Click(object sender, EventArgs e)
		{

			Global.Start((Button)sender, this);
			try
			{
				if (this.lv_CaptureDefinition3.SelectedItems.Count > 0)
				{
					this.lv_CaptureDefinition3.Items.Remove(this.lv_CaptureDefinition3.SelectedItems[0]);
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Same removal as set 2, applied to the set 4 list view.
		/// </summary>
		private void btn_DelCaptureDefinition4_Click(object sender, EventArgs e)
		{

			Global.Start((Button)sender, this);
			try
			{
				if (this.lv_CaptureDefinition4.SelectedItems.Count > 0)
				{
					this.lv_CaptureDefinition4.Items.Remove(this.lv_CaptureDefinition4.SelectedItems[0]);
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}


		/// <summary>
		/// Adds a row built from the DIB and VIB text boxes of set 2. The texts are stored as
		/// typed, without trimming or validation, and adding the same pair twice creates two rows.
		/// </summary>
		private void btn_AddCaptureDefinition2_Click(object sender, EventArgs e)
		{
			CaptureDefinitionElement captureDefinitionElement = new CaptureDefinitionElement();
			captureDefinitionElement.DataInformationBlock = this.tb_DataInformationBlock2.Text;
			captureDefinitionElement.ValueInformationBlock = this.tb_ValueInformationBlock2.Text;

			ListViewItem item = new ListViewItem();
			// The Tag is set before FillListItem, because the fill routine receives only the item
			// and the Fill methods later read the element back from this Tag.
			item.Tag = captureDefinitionElement;
			FillListItem(item);
			this.lv_CaptureDefinition2.Items.Add(item);
		}

		/// <summary>
		/// Same add as set 2, reading the set 3 text boxes into lv_CaptureDefinition3.
		/// </summary>
		private void btn_AddCaptureDefinition3_Click(object sender, EventArgs e)
		{
			CaptureDefinitionElement captureDefinitionElement = new CaptureDefinitionElement();
			captureDefinitionElement.DataInformationBlock = this.tb_DataInformationBlock3.Text;
			captureDefinitionElement.ValueInformationBlock = this.tb_ValueInformationBlock3.Text;

			ListViewItem item = new ListViewItem();
			item.Tag = captureDefinitionElement;
			FillListItem(item);
			this.lv_CaptureDefinition3.Items.Add(item);
		}

		/// <summary>
		/// Same add as set 2, reading the set 4 text boxes into lv_CaptureDefinition4.
		/// </summary>
		private void btn_AddCaptureDefinition4_Click(object sender, EventArgs e)
		{
			CaptureDefinitionElement captureDefinitionElement = new CaptureDefinitionElement();
			captureDefinitionElement.DataInformationBlock = this.tb_DataInformationBlock4.Text;
			captureDefinitionElement.ValueInformationBlock = this.tb_ValueInformationBlock4.Text;

			ListViewItem item = new ListViewItem();
			item.Tag = captureDefinitionElement;
			FillListItem(item);
			this.lv_CaptureDefinition4.Items.Add(item);
		}

        
		/// <summary>
		/// Writes the encryption key of the unsuffixed set after its length check passes.
		/// </summary>
		private void btn_SetEncryptionKey_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckEncryptionKeyValid())
				{
					this.SetEncryptionKey();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Accepts the key only when its trimmed length is exactly 32 characters. For example, 31
		/// or 33 characters are rejected, but the characters themselves are not checked. It is
		/// protected so that CheckTransferKeyValid and derived forms can reuse it.
		/// </summary>
		protected bool CheckEncryptionKeyValid()
		{
			if (tb_EncryptionKey.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Encryption key length must be 32.");
				this.tb_EncryptionKey.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sends the trimmed text, so the value written is the same 32 characters that the check
		/// measured. A null setup object means nothing is sent and no status is shown.
		/// </summary>
		private void SetEncryptionKey()
		{
			if (mbusClientSetupClass != null)
			{
				if (mbusClientSetupClass.SetEncryptionKey(this.tb_EncryptionKey.Text.Trim(), dlmsOper))
				{
					ShowStatusText(btn_SetEncryptionKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_SetEncryptionKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Runs the key transfer for the unsuffixed set, which needs the master key, the encryption
		/// key and the IV to pass their checks.
		/// </summary>
		private void btn_TransferKey_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckTransferKeyValid())
				{
					this.TransferKey();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Checks run in this order: encryption key, master key, IV. The first failure shows its
		/// message, focuses that box and stops the rest. The method is virtual, so a derived form
		/// can change the rules.
		/// </summary>
		protected virtual bool CheckTransferKeyValid()
		{
			if (!CheckEncryptionKeyValid())
			{
				return false;
			}


			if (this.tb_MasterKey.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Master key length must be 32.");
				this.tb_MasterKey.Focus();
				return false;
			}

			if (this.tb_IV.Text.Trim().Length != 32)
			{
				DialogForm.Msg("IV length must be 32.");
				this.tb_IV.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Passes the master key, encryption key and IV, each trimmed and in that order, together
		/// with dlmsOper. The method is virtual, so a derived form can replace the transfer.
		/// </summary>
		protected virtual void TransferKey()
		{
			if (mbusClientSetupClass != null)
			{
				if (mbusClientSetupClass.TransferKey(this.tb_MasterKey.Text.Trim(), this.tb_EncryptionKey.Text.Trim(), this.tb_IV.Text.Trim(),dlmsOper))
				{
					ShowStatusText(btn_TransferKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_TransferKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}


		/// <summary>
		/// Writes the encryption key of set 2 after CheckEncryptionKey2Valid passes.
		/// </summary>
		private void btn_SetEncryptionKey2_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckEncryptionKey2Valid())
				{
					this.SetEncryptionKey2();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Writes tb_EncryptionKey2 through mbusClientSetupClass2. The status text uses the caption
		/// of the unsuffixed button, so the message reads the same for every set.
		/// </summary>
		private void SetEncryptionKey2()
		{
			if (mbusClientSetupClass2 != null)
			{
				if (mbusClientSetupClass2.SetEncryptionKey(this.tb_EncryptionKey2.Text.Trim(), dlmsOper))
				{
					ShowStatusText(btn_SetEncryptionKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_SetEncryptionKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Applies the same 32-character trimmed-length rule to tb_EncryptionKey2 and focuses that
		/// box on failure.
		/// </summary>
		private bool CheckEncryptionKey2Valid()
		{
			if (tb_EncryptionKey2.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Encryption key length must be 32.");
				this.tb_EncryptionKey2.Focus();
				return false;
			}
			return true;
		}



		/// <summary>
		/// Writes the encryption key of set 3 after its length check passes.
		/// </summary>
		private void btn_SetEncryptionKey3_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckEncryptionKey3Valid())
				{
					this.SetEncryptionKey3();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Writes the trimmed tb_EncryptionKey3 through mbusClientSetupClass3. It does nothing if
		/// that object is null.
		/// </summary>
		private void SetEncryptionKey3()
		{
			if (mbusClientSetupClass3 != null)
			{
				if (mbusClientSetupClass3.SetEncryptionKey(this.tb_EncryptionKey3.Text.Trim(), dlmsOper))
				{
					ShowStatusText(btn_SetEncryptionKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_SetEncryptionKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Applies the 32-character trimmed-length rule to tb_EncryptionKey3.
		/// </summary>
		private bool CheckEncryptionKey3Valid()
		{
			if (tb_EncryptionKey3.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Encryption key length must be 32.");
				this.tb_EncryptionKey3.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the encryption key of set 4 after its length check passes.
		/// </summary>
		private void btn_SetEncryptionKey4_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckEncryptionKey4Valid())
				{
					this.SetEncryptionKey4();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Writes the trimmed tb_EncryptionKey4 through mbusClientSetupClass4. It does nothing if
		/// that object is null.
		/// </summary>
		private void SetEncryptionKey4()
		{
			if (mbusClientSetupClass4 != null)
			{
				if (mbusClientSetupClass4.SetEncryptionKey(this.tb_EncryptionKey4.Text.Trim(), dlmsOper))
				{
					ShowStatusText(btn_SetEncryptionKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_SetEncryptionKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Applies the 32-character trimmed-length rule to tb_EncryptionKey4.
		/// </summary>
		private bool CheckEncryptionKey4Valid()
		{
			if (tb_EncryptionKey4.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Encryption key length must be 32.");
				this.tb_EncryptionKey4.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the key transfer for set 2 once all three of its inputs pass their checks.
		/// </summary>
		private void btn_TransferKey2_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckTransferKey2Valid())
				{
					this.TransferKey2();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Transfers with the set 2 master key, encryption key and IV. The status uses the caption
		/// of the unsuffixed transfer button.
		/// </summary>
		private void TransferKey2()
		{
			if (mbusClientSetupClass2 != null)
			{
				if (mbusClientSetupClass2.TransferKey(this.tb_MasterKey2.Text.Trim(), this.tb_EncryptionKey2.Text.Trim(), this.tb_IV2.Text.Trim(), dlmsOper))
				{
					ShowStatusText(btn_TransferKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_TransferKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Reuses the set 2 encryption key check first. It then checks tb_MasterKey2 and tb_IV2 for
		/// exactly 32 trimmed characters, in that order.
		/// </summary>
		private bool CheckTransferKey2Valid()
		{
			if (!CheckEncryptionKey2Valid())
			{
				return false;
			}

			if (this.tb_MasterKey2.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Master key length must be 32.");
				this.tb_MasterKey2.Focus();
				return false;
			}

			if (this.tb_IV2.Text.Trim().Length != 32)
			{
				DialogForm.Msg("IV length must be 32.");
				this.tb_IV2.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the key transfer for set 3 once all three of its inputs pass their checks.
		/// </summary>
		private void btn_TransferKey3_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckTransferKey3Valid())
				{
					this.TransferKey3();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Transfers with the set 3 master key, encryption key and IV through
		/// mbusClientSetupClass3.
		/// </summary>
		private void TransferKey3()
		{
			if (mbusClientSetupClass3 != null)
			{
				if (mbusClientSetupClass3.TransferKey(this.tb_MasterKey3.Text.Trim(), this.tb_EncryptionKey3.Text.Trim(), this.tb_IV3.Text.Trim(), dlmsOper))
				{
					ShowStatusText(btn_TransferKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_TransferKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Checks the encryption key, master key and IV of set 3, in that order, and stops at the
		/// first failure.
		/// </summary>
		private bool CheckTransferKey3Valid()
		{
			if (!CheckEncryptionKey3Valid())
			{
				return false;
			}

			if (this.tb_MasterKey3.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Master key length must be 32.");
				this.tb_MasterKey3.Focus();
				return false;
			}

			if (this.tb_IV3.Text.Trim().Length != 32)
			{
				DialogForm.Msg("IV length must be 32.");
				this.tb_IV3.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the key transfer for set 4 once all three of its inputs pass their checks.
		/// </summary>
		private void btn_TransferKey4_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.CheckTransferKey4Valid())
				{
					this.TransferKey4();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Transfers with the set 4 master key, encryption key and IV through
		/// mbusClientSetupClass4.
		/// </summary>
		private void TransferKey4()
		{
			if (mbusClientSetupClass4 != null)
			{
				if (mbusClientSetupClass4.TransferKey(this.tb_MasterKey4.Text.Trim(), this.tb_EncryptionKey4.Text.Trim(), this.tb_IV4.Text.Trim(), dlmsOper))
				{
					ShowStatusText(btn_TransferKey.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(this.btn_TransferKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Checks the encryption key, master key and IV of set 4, in that order, and stops at the
		/// first failure.
		/// </summary>
		private bool CheckTransferKey4Valid()
		{
			if (!CheckEncryptionKey4Valid())
			{
				return false;
			}

			if (this.tb_MasterKey4.Text.Trim().Length != 32)
			{
				DialogForm.Msg("Master key length must be 32.");
				this.tb_MasterKey4.Focus();
				return false;
			}

			if (this.tb_IV4.Text.Trim().Length != 32)
			{
				DialogForm.Msg("IV length must be 32.");
				this.tb_IV4.Focus();
				return false;
			}
			return true;
		}


		/// <summary>
		/// Writes the manufacturer id of the unsuffixed set. A conversion failure in the fill step
		/// is caught below and shown as an error status.
		/// </summary>
		private void btn_SetManufacturerId_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckManufacturerIdValid())
				{
					SetManufacturerId();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Rejects only empty or whitespace-only input. Whether the text is a number in range is
		/// first tested by Convert inside FillManufacturerId.
		/// </summary>
		private bool CheckManufacturerIdValid()
		{
			if (string.IsNullOrEmpty(this.tb_ManufacturerId.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_ManufacturerId.Text);
				this.tb_ManufacturerId.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// The fill step converts and stores the value before the write, so a bad number throws
		/// before anything is sent to the device.
		/// </summary>
		private void SetManufacturerId()
		{
			if (mbusClientSetupClass != null)
			{
				FillManufacturerId();
				if (mbusClientSetupClass.SetManufacturerId(dlmsOper))
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Convert.ToUInt16 parses the trimmed text. For example, " 1234 " gives 1234, while
		/// "70000" throws OverflowException and "abc" throws FormatException. Both exceptions reach
		/// the click handler's catch block. The method is virtual, so a derived form can parse the
		/// text differently.
		/// </summary>
		protected virtual void FillManufacturerId()
		{
			if (mbusClientSetupClass != null)
			{
				mbusClientSetupClass.ManufacturerId = Convert.ToUInt16(this.tb_ManufacturerId.Text.Trim());
			}
		}


		/// <summary>
		/// Writes the device type of the unsuffixed set.
		/// </summary>
		private void btn_SetDeviceType_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckDeviceTypeValid())
				{
					SetDeviceType();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills DeviceType and then writes it through dlmsOper. The status text names the field by
		/// the caption of lab_DeviceType.
		/// </summary>
		private void SetDeviceType()
		{
			if (mbusClientSetupClass != null)
			{
				FillDeviceType();
				if (mbusClientSetupClass.SetDeviceType(dlmsOper))
				{
					ShowStatusText(Const.S_Set + this.lab_DeviceType.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_DeviceType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Convert.ToByte limits the value to the range 0 to 255. For example, "7" gives 7, while
		/// "256" throws OverflowException, which the click handler shows as a status. The method is
		/// virtual, so a derived form can override it.
		/// </summary>
		protected virtual void FillDeviceType()
		{
			if (mbusClientSetupClass != null)
			{
				mbusClientSetupClass.DeviceType = Convert.ToByte(this.tb_DeviceType.Text.Trim());
			}
		}

		/// <summary>
		/// Checks only that the trimmed text is non-empty. The range check comes from the byte
		/// conversion.
		/// </summary>
		private bool CheckDeviceTypeValid()
		{
			if (string.IsNullOrEmpty(this.tb_DeviceType.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_DeviceType.Text);
				this.tb_DeviceType.Focus();
				return false;
			}
			return true;
		}


		/// <summary>
		/// Writes the version of the unsuffixed set.
		/// </summary>
		private void btn_SetVersion_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckVersionValid())
				{
					SetVersion();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills Version and then calls SetVersion. A conversion error stops the sequence before
		/// the write.
		/// </summary>
		private void SetVersion()
		{
			if (mbusClientSetupClass != null)
			{
				FillVersion();

				if (mbusClientSetupClass.SetVersion(dlmsOper))
				{
					ShowStatusText(Const.S_Set + this.lab_Version.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_Version.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses the trimmed text as a byte, so values above 255 or non-digits throw and are
		/// reported by the click handler. The method is virtual.
		/// </summary>
		protected virtual void FillVersion()
		{
			if (mbusClientSetupClass != null)
			{
				mbusClientSetupClass.Version = Convert.ToByte(this.tb_Version.Text.Trim());
			}
		}

		/// <summary>
		/// Rejects an empty or whitespace-only version before any conversion is tried.
		/// </summary>
		private bool CheckVersionValid()
		{
			if (string.IsNullOrEmpty(this.tb_Version.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_Version.Text);
				this.tb_Version.Focus();
				return false;
			}
			return true;
		}



		/// <summary>
		/// Writes the manufacturer id of set 2, using the same check, fill and write sequence as
		/// the unsuffixed set.
		/// </summary>
		private void btn_SetManufacturerId2_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckManufacturerId2Valid())
				{
					SetManufacturerId2();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Uses mbusClientSetupClass2 but the shared lab_ManufacturerId caption, so the status text
		/// looks the same for each set.
		/// </summary>
		private void SetManufacturerId2()
		{
			if (mbusClientSetupClass2 != null)
			{
				FillManufacturerId2();
				if (mbusClientSetupClass2.SetManufacturerId(dlmsOper))
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses tb_ManufacturerId2 as UInt16. Out-of-range or non-numeric text throws to the
		/// click handler.
		/// </summary>
		private void FillManufacturerId2()
		{
			if (mbusClientSetupClass2 != null)
			{
				mbusClientSetupClass2.ManufacturerId = Convert.ToUInt16(this.tb_ManufacturerId2.Text.Trim());
			}
		}

		/// <summary>
		/// Rejects empty input for set 2 and focuses tb_ManufacturerId2.
		/// </summary>
		private bool CheckManufacturerId2Valid()
		{
			if (string.IsNullOrEmpty(tb_ManufacturerId2.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_ManufacturerId.Text);
				this.tb_ManufacturerId2.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes the manufacturer id of set 3.
		/// </summary>
		private void btn_SetManufacturerId3_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckManufacturerId3Valid())
				{
					SetManufacturerId3();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills the value and then writes it through mbusClientSetupClass3. It is a silent no-op
		/// when that object is null.
		/// </summary>
		private void SetManufacturerId3()
		{
			if (mbusClientSetupClass3 != null)
			{
				FillManufacturerId3();
				if (mbusClientSetupClass3.SetManufacturerId(dlmsOper))
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses tb_ManufacturerId3 as UInt16, in the range 0 to 65535.
		/// </summary>
		private void FillManufacturerId3()
		{
			if (mbusClientSetupClass3 != null)
			{
				mbusClientSetupClass3.ManufacturerId = Convert.ToUInt16(this.tb_ManufacturerId3.Text.Trim());
			}
		}

		/// <summary>
		/// Rejects empty input for set 3 and focuses tb_ManufacturerId3.
		/// </summary>
		private bool CheckManufacturerId3Valid()
		{
			if (string.IsNullOrEmpty(tb_ManufacturerId3.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_ManufacturerId.Text);
				this.tb_ManufacturerId3.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes the manufacturer id of set 4.
		/// </summary>
		private void btn_SetManufacturerId4_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckManufacturerId4Valid())
				{
					SetManufacturerId4();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills the value and then writes it through mbusClientSetupClass4. It is a silent no-op
		/// when that object is null.
		/// </summary>
		private void SetManufacturerId4()
		{
			if (mbusClientSetupClass4 != null)
			{
				FillManufacturerId4();
				if (mbusClientSetupClass4.SetManufacturerId(dlmsOper))
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_ManufacturerId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses tb_ManufacturerId4 as UInt16, in the range 0 to 65535.
		/// </summary>
		private void FillManufacturerId4()
		{
			if (mbusClientSetupClass4 != null)
			{
				mbusClientSetupClass4.ManufacturerId = Convert.ToUInt16(this.tb_ManufacturerId4.Text.Trim());
			}
		}

		/// <summary>
		/// Rejects empty input for set 4 and focuses tb_ManufacturerId4.
		/// </summary>
		private bool CheckManufacturerId4Valid()
		{
			if (string.IsNullOrEmpty(tb_ManufacturerId4.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_ManufacturerId.Text);
				this.tb_ManufacturerId4.Focus();
				return false;
			}

			return true;
		}


		/// <summary>
		/// Writes the device type of set 2.
		/// </summary>
		private void btn_SetDeviceType2_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckDeviceType2Valid())
				{
					SetDeviceType2();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills DeviceType from tb_DeviceType2 and then writes it through mbusClientSetupClass2.
		/// </summary>
		private void SetDeviceType2()
		{
			if (mbusClientSetupClass2 != null)
			{
				FillDeviceType2();
				if (mbusClientSetupClass2.SetDeviceType(dlmsOper))
				{
					ShowStatusText(Const.S_Set + this.lab_DeviceType.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_DeviceType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses the set 2 device type as a byte. Text outside 0 to 255, or text that is not a
		/// number, throws to the handler.
		/// </summary>
		private void FillDeviceType2()
		{
			if (mbusClientSetupClass2 != null)
			{
				mbusClientSetupClass2.DeviceType = Convert.ToByte(this.tb_DeviceType2.Text.Trim());
			}
		}

		/// <summary>
		/// Rejects an empty set 2 device type before conversion.
		/// </summary>
		private bool CheckDeviceType2Valid()
		{
			if (string.IsNullOrEmpty(this.tb_DeviceType2.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_DeviceType.Text);
				this.tb_DeviceType2.Focus();
				return false;
			}
			return true;
		}


		/// <summary>
		/// Writes the device type of set 3.
		/// </summary>
		private void btn_SetDeviceType3_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckDeviceType3Valid())
				{
					SetDeviceType3();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills and writes the set 3 device type, reporting success or the DLMS error message.
		/// </summary>
		private void SetDeviceType3()
		{
			if (mbusClientSetupClass3 != null)
			{
				FillDeviceType3();
				if (mbusClientSetupClass3.SetDeviceType(dlmsOper))
				{
					ShowStatusText(Const.S_Set + this.lab_DeviceType.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_DeviceType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses tb_DeviceType3 as a byte, in the range 0 to 255.
		/// </summary>
		private void FillDeviceType3()
		{
			if (mbusClientSetupClass3 != null)
			{
				mbusClientSetupClass3.DeviceType = Convert.ToByte(this.tb_DeviceType3.Text.Trim());
			}
		}

		/// <summary>
		/// Rejects an empty set 3 device type and focuses its box.
		/// </summary>
		private bool CheckDeviceType3Valid()
		{
			if (string.IsNullOrEmpty(this.tb_DeviceType3.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_DeviceType.Text);
				this.tb_DeviceType3.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the device type of set 4.
		/// </summary>
		private void btn_SetDeviceType4_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckDeviceType4Valid())
				{
					SetDeviceType4();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills and writes the set 4 device type, reporting success or the DLMS error message.
		/// </summary>
		private void SetDeviceType4()
		{
			if (mbusClientSetupClass4 != null)
			{
				FillDeviceType4();
				if (mbusClientSetupClass4.SetDeviceType(dlmsOper))
				{
					ShowStatusText(Const.S_Set + this.lab_DeviceType.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_DeviceType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses tb_DeviceType4 as a byte, in the range 0 to 255.
		/// </summary>
		private void FillDeviceType4()
		{
			if (mbusClientSetupClass4 != null)
			{
				mbusClientSetupClass4.DeviceType = Convert.ToByte(this.tb_DeviceType4.Text.Trim());
			}
		}

		/// <summary>
		/// Rejects an empty set 4 device type and focuses its box.
		/// </summary>
		private bool CheckDeviceType4Valid()
		{
			if (string.IsNullOrEmpty(this.tb_DeviceType4.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + lab_DeviceType.Text);
				this.tb_DeviceType4.Focus();
				return false;
			}
			return true;
		}


		/// <summary>
		/// Writes the version of set 2 after CheckVersion2Valid passes.
		/// </summary>
		private void btn_SetVersion2_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckVersion2Valid())
				{
					SetVersion2();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Fills Version from tb_Version2 before calling SetVersion, so the write sends the value
		/// just parsed.
		/// </summary>
		private void SetVersion2()
		{
			if (mbusClientSetupClass2 != null)
			{
				FillVersion2();

				if (mbusClientSetupClass2.SetVersion(dlmsOper))
				{
					ShowStatusText(Const.S_Set + this.lab_Version.Text + " " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Set + lab_Version.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses the trimmed tb_Version2 text as a byte. For example, "3" gives 3, while "300"
		/// throws OverflowException, which the click handler reports.
		/// </summary>
		private void FillVersion2()
		{
			if (mbusClientSetupClass2 != null)
			{
				mbusClientSetupClass2.Version = Convert.ToByte(this.tb_Version2.Text.Trim());
			}
		}

	}
}
