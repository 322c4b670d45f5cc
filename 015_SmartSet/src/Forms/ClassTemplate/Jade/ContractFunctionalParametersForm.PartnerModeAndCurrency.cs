/*
 * Lets an operator read and write a meter's contract settings over a DLMS connection, for both the
 * active and the passive contract. Each Read or Set button handler brackets its work with
 * Global.Start and Global.End. It then calls a Read method or a Set method on the shared
 * contractFunctionalParametersClass, passing dlmsOper. After a read, a Show method copies the
 * returned values into controls. Before a write, a Check method validates the controls and a Fill
 * method copies them back into the class. The result appears on the status line. The price-matrix
 * grids get their row counts on form load, and the Fill methods depend on those counts when they
 * pack the cells into fixed-size arrays.
 */
using System;
using Newtonsoft.Json;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using Melsazo;
using SmartSet.Forms;
namespace SmartSet.Forms.ClassTemplate.Jade
{
    public partial class ContractFunctionalParametersForm : BasicForm
    {
        /// <summary>
        /// Derives the passive matrix type from the passive TOU combo, mapping index 0 to 1 and
        /// index 1 to 2, then packs only the grids for that type. With no selection (index -1) the
        /// type becomes 0, and with index 2 or more it becomes 3 or more; in both cases MatrixType
        /// is still written but no matrix is filled. For type 2 the block prices are packed before
        /// the thresholds, and each call replaces its own array on Price_matrix_passive.
        /// </summary>
        protected virtual void FillPriceMatrixPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                contractFunctionalParametersClass.Price_matrix_passive.MatrixType = this.cb_TOUModePassive.SelectedIndex + 1;
                if(contractFunctionalParametersClass.Price_matrix_passive.MatrixType == 1)
                {
                    FillTouOnlyPriceMatrixPassive();
                }
                else if (contractFunctionalParametersClass.Price_matrix_passive.MatrixType == 2)
                {
                    FillTouBlockPriceMatrixPassive();
                    FillEnergyThresholdMatrixPassive();
                }
            }
        }

        /// <summary>
        /// Copies the passive threshold grid cell by cell into a new 3×9 UInt32 array, row i and
        /// column j mapping to element [i, j]. The form load inserts exactly 3 rows into this grid,
        /// and the grid must have at most 9 columns or the index leaves the array. A null cell
        /// converts to 0, while non-numeric or negative text throws; the click handler that reaches
        /// this method reports that exception on the status line. Positions the grid does not cover
        /// stay 0.
        /// </summary>
        private void FillEnergyThresholdMatrixPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                UInt32[,] BlockEnergyThresholdMatrix = new UInt32[3, 9];
                for (int i = 0; i < gv_BlockThresholdMatrixPassive.Rows.Count; i++)
                {
                    for (int j = 0; j < gv_BlockThresholdMatrixPassive.Columns.Count; j++)
                    {
                        BlockEnergyThresholdMatrix[i, j] = Convert.ToUInt32(gv_BlockThresholdMatrixPassive.Rows[i].Cells[j].Value);
                    }
                }

                contractFunctionalParametersClass.Price_matrix_passive.BlockEnergyThresholdMatrix = BlockEnergyThresholdMatrix;
            }
        }

        /// <summary>
        /// Same packing as the threshold matrix, but into a 4×9 UInt16 array, matching the 4 rows
        /// the form load inserts into the block price grid. Values above 65535 throw
        /// OverflowException during conversion.
        /// </summary>
        private void FillTouBlockPriceMatrixPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                UInt16[,] BlockPricingMatrix = new UInt16[4, 9];
                for (int i = 0; i < gv_BlockPriceMatrixPassive.Rows.Count; i++)
                {
                    for (int j = 0; j < gv_BlockPriceMatrixPassive.Columns.Count; j++)
                    {
                        BlockPricingMatrix[i, j] = Convert.ToUInt16(gv_BlockPriceMatrixPassive.Rows[i].Cells[j].Value);
                    }
                }
                contractFunctionalParametersClass.Price_matrix_passive.BlockPricingMatrix = BlockPricingMatrix;
            }
        }

        /// <summary>
        /// Joins the single rows of the four passive TOU grids into one flat 48-element UInt16
        /// array, in grid order 1, 2, 3, 4. Each loop's start index is the sum of the earlier
        /// grids' column counts, and it subtracts that sum again to find the cell in its own grid.
        /// For example, if each grid had 12 columns, grid 1 fills 0–11, grid 2 fills 12–23, grid 3
        /// fills 24–35 and grid 4 fills 36–47. The column counts together must not exceed 48. Slots
        /// the grids do not reach stay 0.
        /// </summary>
        private void FillTouOnlyPriceMatrixPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                UInt16[] TouPriceMatrix = new UInt16[48];
                for (int i = 0; i < gv_TouPriceMatrixPassive1.Columns.Count; i++)
                {
                    TouPriceMatrix[i] = Convert.ToUInt16(gv_TouPriceMatrixPassive1.Rows[0].Cells[i].Value);
                    
                }

                for (int i = gv_TouPriceMatrixPassive1.Columns.Count; i < gv_TouPriceMatrixPassive1.Columns.Count + gv_TouPriceMatrixPassive2.Columns.Count; i++)
                {
                    TouPriceMatrix[i] = Convert.ToUInt16(gv_TouPriceMatrixPassive2.Rows[0].Cells[i-gv_TouPriceMatrixPassive1.Columns.Count].Value);

                }

                for (int i = gv_TouPriceMatrixPassive1.Columns.Count+ gv_TouPriceMatrixPassive2.Columns.Count; i < gv_TouPriceMatrixPassive1.Columns.Count + gv_TouPriceMatrixPassive2.Columns.Count+ gv_TouPriceMatrixPassive3.Columns.Count; i++)
                {
                    TouPriceMatrix[i] = Convert.ToUInt16(gv_TouPriceMatrixPassive3.Rows[0].Cells[i-gv_TouPriceMatrixPassive1.Columns.Count - gv_TouPriceMatrixPassive2.Columns.Count ].Value);
                }

                for (int i = gv_TouPriceMatrixPassive1.Columns.Count + gv_TouPriceMatrixPassive2.Columns.Count + gv_TouPriceMatrixPassive3.Columns.Count; i < gv_TouPriceMatrixPassive1.Columns.Count + gv_TouPriceMatrixPassive2.Columns.Count + gv_TouPriceMatrixPassive3.Columns.Count+ gv_TouPriceMatrixPassive4.Columns.Count; i++)
                {
                    TouPriceMatrix[i] = Convert.ToUInt16(gv_TouPriceMatrixPassive4.Rows[0].Cells[i - gv_TouPriceMatrixPassive1.Columns.Count - gv_TouPriceMatrixPassive2.Columns.Count - gv_TouPriceMatrixPassive3.Columns.Count].Value);
                }
                // The array is built in full before it is assigned, so the property either keeps
                // its old array or gets the new one whole.
                contractFunctionalParametersClass.Price_matrix_passive.TouPriceMatrix = TouPriceMatrix;
            }
        }

        /// <summary>
        /// Runs, in a fixed order, each passive Set handler whose button is visible, so a hidden
        /// button's setting is skipped. It passes its own sender through, and the handlers shown
        /// here cast that sender to Button, so it must be a Button. Each shown handler catches its
        /// own exceptions and reports them on the status line. A validation failure or device error
        /// in one step therefore does not stop the later steps.
        /// </summary>
        private void SetPassiveBasic(object sender, EventArgs e)
        {
            if (btn_SetConsumerSupplierPartnerPassive.Visible)
            {
                btn_SetConsumerSupplierPartnerPassive_Click(sender, e);
            }

            if (btn_SetFundCurrencyPassive.Visible)
            {
                btn_SetFundCurrencyPassive_Click(sender, e);
            }

            if (btn_SetStandingChargePassive.Visible)
            {
                btn_SetStandingChargePassive_Click(sender, e);
            }

            if (btn_SetOperationModePassive.Visible)
            {
                btn_SetOperationModePassive_Click(sender, e);
            }

            if (btn_SetActivatePassiveContractTime.Visible)
            {
                btn_SetActivatePassiveContractTime_Click(sender, e);
            }

            if (btn_SetBillingPassivePeriod.Visible)
            {
                btn_SetBillingPassivePeriod_Click(sender, e);
            }
        }

        /// <summary>
        /// Calls the six active Set handlers one after another regardless of button visibility,
        /// unlike SetPassiveBasic, and in the order written.
        /// </summary>
        private void SetActive(object sender, EventArgs e)
        {
            btn_SetConsumerNameActive_Click(sender, e);

            btn_SetSupplierNameActive_Click(sender, e);

            btn_SetStandingChargeActive_Click(sender, e);

            btn_SetPaymentModeActive_Click(sender, e);

            btn_SetTouModeActive_Click(sender, e);

            btn_SetContractActiveStatus_Click(sender, e);
        }

        /// <summary>
        /// Global.Start and Global.End are paired around the work in try/finally, so End runs even
        /// when the read throws. Any exception becomes an error status line. The bool result of the
        /// read is not used here.
        /// </summary>
        private void btn_ReadConsumerSupplierPartnerActive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadConsumerSupplierPartnerActive();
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
        /// Returns false in two cases: when no parameters object is loaded, with no status text,
        /// and when the device read fails, with an error status that includes the DLMS layer's
        /// error message. The controls are refreshed only on success, so a failed read leaves the
        /// old text in place.
        /// </summary>
        private bool ReadConsumerSupplierPartnerActive()
        {
            if (contractFunctionalParametersClass != null)
            {
                bool res = contractFunctionalParametersClass.ReadConsumerSupplierPartnerActive(dlmsOper);

                if (res)
                {
                    ShowConsumerSupplierPartnerActive();

                    ShowStatusText(Const.S_Read + gb_ConsumerSupplierPartnerActive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Read + gb_ConsumerSupplierPartnerActive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Copies the three active partner strings straight into the read-only-style text boxes. A
        /// null string shows as an empty box.
        /// </summary>
        private void ShowConsumerSupplierPartnerActive()
        {
            if (contractFunctionalParametersClass != null)
            {
                this.tb_ConsumerNameActive.Text = contractFunctionalParametersClass.Consumer_supplier_partner_active.ConsumerName;

                this.tb_SupplierNameActive.Text = contractFunctionalParametersClass.Consumer_supplier_partner_active.SupplierName;

                this.tb_SupplierCallerIdActive.Text = contractFunctionalParametersClass.Consumer_supplier_partner_active.SupplierCallerId;
            }
        }

        private void btn_ReadOperationModeActive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadOperationModeActive();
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
        /// Same pattern as the partner read: the controls are refreshed only when the device read
        /// succeeds, and the DLMS error message is shown otherwise.
        /// </summary>
        private bool ReadOperationModeActive()
        {
            if (contractFunctionalParametersClass != null)
            {
                bool res = contractFunctionalParametersClass.ReadOperationModeActive(dlmsOper);
                if (res)
                {
                    ShowOperationModeActive();

                    ShowStatusText(Const.S_Read + gb_OperationModeActive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Read + gb_OperationModeActive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Maps each enum value to a combo index by its numeric value, so the combo items must be
        /// listed in enum order. A value within the item range selects that item. A value outside
        /// it, for example 5 when the combo has 3 items, writes "5" into the combo text instead, so
        /// unknown device values stay visible and do not throw.
        /// </summary>
        private void ShowOperationModeActive()
        {
            if (contractFunctionalParametersClass != null)
            {
                int retVale = (int)contractFunctionalParametersClass.Operation_mode_active.PaymentMode;

                if (cb_PaymentModeActive.Items.Count > retVale && retVale>-1)
                {
                    this.cb_PaymentModeActive.SelectedIndex = retVale;
                }
                else
                {
                    cb_PaymentModeActive.Text = retVale.ToString();
                }

                // The variable is reused for the TOU mode with the same in-range check against its
                // own combo.
                retVale = (int)contractFunctionalParametersClass.Operation_mode_active.TouMode;

                if (cb_TouModeActive.Items.Count > retVale && retVale > -1)
                {
                    this.cb_TouModeActive.SelectedIndex = retVale;
                }
                else
                {
                    cb_TouModeActive.Text = retVale.ToString();
                }
            }
        }

        private void btn_ReadFundCurrencyActive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadFundCurrencyActive();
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

        private bool ReadFundCurrencyActive()
        {
            if (contractFunctionalParametersClass != null)
            {
                bool res = contractFunctionalParametersClass.ReadFundCurrencyActive(dlmsOper);
                if (res)
                {
                    ShowFundCurrencyActive();

                    ShowStatusText(Const.S_Read + gb_FundCurrencyActive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Read + gb_FundCurrencyActive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The scaler is shown as its plain integer. The unit is passed as a decimal string to
        /// Global.GetUnitName, and the text box shows whatever that returns.
        /// </summary>
        private void ShowFundCurrencyActive()
        {
            if (contractFunctionalParametersClass != null)
            {
                this.tb_ScalerActive.Text = contractFunctionalParametersClass.Fund_currency_active.Scaler.ToString();

                this.tb_UnitActive.Text = Global.GetUnitName((contractFunctionalParametersClass.Fund_currency_active.Unit).ToString());
            }
        }

        private void btn_ReadConsumerSupplierPartnerPassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadConsumerSupplierPartnerPassive();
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
        /// Passive counterpart of ReadConsumerSupplierPartnerActive, with the same return and
        /// status rules.
        /// </summary>
        private bool ReadConsumerSupplierPartnerPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                bool res = contractFunctionalParametersClass.ReadConsumerSupplierPartnerPassive(dlmsOper);
                if (res)
                {
                    ShowConsumerSupplierPartnerPassive();

                    ShowStatusText(Const.S_Read + gb_ConsumerSupplierPartnerPassive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Read + gb_ConsumerSupplierPartnerPassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowConsumerSupplierPartnerPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                this.tb_ConsumerNamePassive.Text = contractFunctionalParametersClass.Consumer_supplier_partner_passive.ConsumerName;

                this.tb_SupplierNamePassive.Text = contractFunctionalParametersClass.Consumer_supplier_partner_passive.SupplierName;

                this.tb_SupplierCallerIdPassive.Text = contractFunctionalParametersClass.Consumer_supplier_partner_passive.SupplierCallerId;
            }
        }

        /// <summary>
        /// The write happens only after validation passes. A validation failure shows a dialog and
        /// returns without touching the device or the status line.
        /// </summary>
        private void btn_SetConsumerSupplierPartnerPassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckConsumerSupplierPartnerPassiveValid())
                {
                    SetConsumerSupplierPartnerPassive();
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
        /// Checks the fields in order and stops at the first empty one, focusing it. The supplier
        /// caller id is not checked, so it may be empty.
        /// </summary>
        private bool CheckConsumerSupplierPartnerPassiveValid()
        {
            if (string.IsNullOrEmpty(this.tb_ConsumerNamePassive.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_ConsumerNamePassive.Text);
                this.tb_ConsumerNamePassive.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.tb_SupplierNamePassive.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_SupplierNamePassive.Text);
                this.tb_SupplierNamePassive.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fill runs before the write, so the device always receives the current text box values
        /// and never stale ones from the last read. A write failure leaves the filled values in the
        /// object.
        /// </summary>
        private bool SetConsumerSupplierPartnerPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                FillConsumerSupplierPartnerPassive();

                bool res = contractFunctionalParametersClass.SetConsumerSupplierPartnerPassive(dlmsOper);

                if (res)
                {
                    ShowStatusText(Const.S_Set + gb_ConsumerSupplierPartnerPassive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Set + gb_ConsumerSupplierPartnerPassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Copies the text boxes into the passive partner object as they are, without trimming, so
        /// surrounding spaces are sent too.
        /// </summary>
        private void FillConsumerSupplierPartnerPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                contractFunctionalParametersClass.Consumer_supplier_partner_passive.ConsumerName = this.tb_ConsumerNamePassive.Text;

                contractFunctionalParametersClass.Consumer_supplier_partner_passive.SupplierName = this.tb_SupplierNamePassive.Text;

                contractFunctionalParametersClass.Consumer_supplier_partner_passive.SupplierCallerId = this.tb_SupplierCallerIdPassive.Text;
            }
        }

        private void btn_ReadOperationModePassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadOperationModePassive();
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

        private bool ReadOperationModePassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                bool res = contractFunctionalParametersClass.ReadOperationModePassive(dlmsOper);
                
                if (res)
                {
                    ShowOperationModePassive();

                    ShowStatusText(Const.S_Read + gb_OperationModePassive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Read + gb_OperationModePassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Passive mirror of ShowOperationModeActive, with the same in-range selection and
        /// numeric-text fallback for values the combos cannot show.
        /// </summary>
        private void ShowOperationModePassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                int retVale = (int)contractFunctionalParametersClass.Operation_mode_passive.PaymentMode;

                if (cb_PaymentModePassive.Items.Count > retVale && retVale>-1)
                {
                    this.cb_PaymentModePassive.SelectedIndex = retVale;
                }
                else
                {
                    cb_PaymentModePassive.Text = retVale.ToString();
                }

                retVale = (int)contractFunctionalParametersClass.Operation_mode_passive.TouMode;

                // Setting SelectedIndex here raises cb_TOUModePassive_SelectedIndexChanged, which
                // switches the visible passive matrix panel to match the mode just read.
                if (cb_TOUModePassive.Items.Count > retVale && retVale > -1)
                {
                    this.cb_TOUModePassive.SelectedIndex = retVale;
                }
                else
                {
                    cb_TOUModePassive.Text = retVale.ToString();
                }
            }
        }

        private void btn_SetOperationModePassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckOperationModePassiveValid())
                {
                    SetOperationModePassive();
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
        /// Validation in CheckOperationModePassiveValid has already ensured both combos have a
        /// selection, so the casts in the fill step never see -1.
        /// </summary>
        private bool SetOperationModePassive()
        {
            if (contractFunctionalParametersClass!=null)
            {
                FillOperationModePassive();

                bool res = contractFunctionalParametersClass.SetOperationModePassive(dlmsOper);

                if (res)
                {

                    ShowStatusText(Const.S_Set + gb_OperationModePassive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Set + gb_OperationModePassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The reverse of ShowOperationModePassive: each selected index is cast directly to its
        /// enum. A value shown only as fallback text, with no item selected, is rejected by the
        /// check before it gets here.
        /// </summary>
        private void FillOperationModePassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                contractFunctionalParametersClass.Operation_mode_passive.PaymentMode = (PaymentMode)cb_PaymentModePassive.SelectedIndex;

                contractFunctionalParametersClass.Operation_mode_passive.TouMode = (TouMode)this.cb_TOUModePassive.SelectedIndex;
            }
        }

        /// <summary>
        /// Both combos must have an item selected. Text typed without choosing an item leaves
        /// SelectedIndex at -1 and fails here.
        /// </summary>
        private bool CheckOperationModePassiveValid()
        {
            if (this.cb_PaymentModePassive.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_PaymentModePassive.Text);
                this.cb_PaymentModePassive.Focus();
                return false;
            }

            if (this.cb_TOUModePassive.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_TOUModePassive.Text);
                this.cb_TOUModePassive.Focus();
                return false;
            }
            return true;
        }

        private void btn_ReadFundCurrencyPassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadFundCurrencyPassive();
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
        /// Same read pattern as the other sections. The currency controls are updated only on
        /// success.
        /// </summary>
        private bool ReadFundCurrencyPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                bool res = contractFunctionalParametersClass.ReadFundCurrencyPassive(dlmsOper);
                if (res)
                {
                    ShowFundCurrencyPassive();

                    ShowStatusText(Const.S_Read + gb_FundCurrencyPassive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Read + gb_FundCurrencyPassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Subtracts 248 from the unit code to get a combo index. For example, unit 250 gives index
        /// 2 and selects the third item if the combo has at least three. Unit 10 gives -238, which
        /// is out of range, so the combo text shows "10" instead.
        /// </summary>
        private void ShowFundCurrencyPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                this.tb_ScalerPassive.Text = contractFunctionalParametersClass.Fund_currency_passive.Scaler.ToString();
                int tem = contractFunctionalParametersClass.Fund_currency_passive.Unit - 248;
                if (cb_UnitPassive.Items.Count>tem && tem > -1)
                {
                    cb_UnitPassive.SelectedIndex = tem;
                }
                else
                {
                    this.cb_UnitPassive.Text = contractFunctionalParametersClass.Fund_currency_passive.Unit.ToString();
                }
               
            }
        }

        private void btn_SetFundCurrencyPassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckFundCurrencyPassiveValid())
                {
                    SetFundCurrencyPassive();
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
        /// Fill runs before the write. Because Convert.ToInt32 is inside it, non-numeric or
        /// out-of-range scaler text throws before any device call, and the click handler's catch
        /// reports it.
        /// </summary>
        private bool SetFundCurrencyPassive()
        {
            if (contractFunctionalParametersClass!=null)
            {
                FillFundCurrencyPassive();

                bool res = contractFunctionalParametersClass.SetFundCurrencyPassive(dlmsOper);

                if (res)
                {
                    ShowStatusText(Const.S_Set + gb_FundCurrencyPassive.Text + " " + Const.S_Succ);

                    return true;
                }
                ShowStatusText(Const.S_Set + gb_FundCurrencyPassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The scaler text is parsed as a signed Int32, for example "-3" gives -3. The unit comes
        /// from Global.GetUnitId applied to the unit combo.
        /// </summary>
        private void FillFundCurrencyPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                contractFunctionalParametersClass.Fund_currency_passive.Scaler = Convert.ToInt32( this.tb_ScalerPassive.Text);

                contractFunctionalParametersClass.Fund_currency_passive.Unit= Global.GetUnitId(cb_UnitPassive);
            }
        }

        /// <summary>
        /// Only checks that both fields are non-empty; it does not check that the scaler text is
        /// numeric. The first empty field gets the message and the focus.
        /// </summary>
        private bool CheckFundCurrencyPassiveValid()
        {
            if (string.IsNullOrEmpty(this.tb_ScalerPassive.Text))
            {
                DialogForm.Msg("Please enter " + lab_ScalerPassive.Text);
                this.tb_ScalerPassive.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.cb_UnitPassive.Text))
            {
                DialogForm.Msg("Please select " + lab_UnitPassive.Text);
                this.cb_UnitPassive.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Filters keystrokes through Global.CheckSignedNumber, matching the signed parse in
        /// FillFundCurrencyPassive.
        /// </summary>
        private void tb_ScalerPassive_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckSignedNumber(sender, e);
        }

        private void cb_TouModeActive_SelectedIndexChanged(object sender, EventArgs e)
        {
            PriceMatrixActiveVisible();
        }

        /// <summary>
        /// Index 0 shows only the TOU-only panel and index 1 shows only the TOU-block panel. Any
        /// other index, including -1, hides both. The method is virtual so a derived form can
        /// change which panels follow the mode.
        /// </summary>
        protected virtual void PriceMatrixActiveVisible()
        {
            pnl_TouOnlyActive.Visible = this.cb_TouModeActive.SelectedIndex == 0;
            pnl_TouBlockActive.Visible = this.cb_TouModeActive.SelectedIndex == 1;
        }

        private void cb_TOUModePassive_SelectedIndexChanged(object sender, EventArgs e)
        {
            PriceMatrixPassiveVisible();
        }

        /// <summary>
        /// Same mapping for the passive panels. FillPriceMatrixPassive reads the same combo, so the
        /// visible panel always matches the grids that will be packed.
        /// </summary>
        protected virtual void PriceMatrixPassiveVisible()
        {
            pnl_TouOnlyPassive.Visible = this.cb_TOUModePassive.SelectedIndex == 0;
            pnl_TouBlockPassive.Visible = this.cb_TOUModePassive.SelectedIndex == 1;
        }

        /// <summary>
        /// Rows.Insert(0, n) adds n rows at the top of each grid. The counts (1 per TOU grid, 4
        /// block-price rows, 3 threshold rows) set the row counts that the Fill methods loop over,
        /// and they must stay within the array sizes used there. Running this twice would double
        /// the rows.
        /// </summary>
        private void ContractFunctionalParametersForm_Load(object sender, EventArgs e)
        {
            this.gv_TouPriceMatrixActive1.Rows.Insert(0, 1);
            this.gv_TouPriceMatrixActive2.Rows.Insert(0, 1);
            this.gv_TouPriceMatrixActive3.Rows.Insert(0, 1);
            this.gv_TouPriceMatrixActive4.Rows.Insert(0, 1);
            this.gv_BlockPriceMatrixActive.Rows.Insert(0, 4);
            this.gv_BlockThresholdMatrixActive.Rows.Insert(0, 3);

            this.gv_TouPriceMatrixPassive1.Rows.Insert(0, 1);
            this.gv_TouPriceMatrixPassive2.Rows.Insert(0, 1);
            this.gv_TouPriceMatrixPassive3.Rows.Insert(0, 1);
            this.gv_TouPriceMatrixPassive4.Rows.Insert(0, 1);
            this.gv_BlockPriceMatrixPassive.Rows.Insert(0, 4);
            this.gv_BlockThresholdMatrixPassive.Rows.Insert(0, 3);
        }

        /// <summary>
        /// The unit combo accepts only the characters that Global.CheckNumber allows, so a unit
        /// typed by hand stays within what that check permits.
        /// </summary>
        private void cb_UnitPassive_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, not from a
        /// finalizer, and then always lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
