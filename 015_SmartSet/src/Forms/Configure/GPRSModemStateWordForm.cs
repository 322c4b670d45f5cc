/*
 * Shows a list of status-word records in a read-only grid and refreshes them from the device on
 * demand. The constructor that takes a GPRSStateWordClass and a DLMSOperator stores both. Load and
 * a successful Read both redraw the grid from the record list. Read sends its request through the
 * DLMS operator and reports either success or the DLMS error text in the status bar. With the
 * parameterless constructor both fields stay null, so loading and reading leave the grid empty.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    public partial class GPRSModemStateWordForm : TabPageForm
    {    
        protected GPRSStateWordClass gprsStateWordClass;
        protected BLL.DLMSOperator dlmsOper;

        public GPRSModemStateWordForm()
        {
            InitializeComponent();
        }
        
        public GPRSModemStateWordForm(GPRSStateWordClass GPRSStateWord, BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();
            this.gprsStateWordClass = GPRSStateWord;
            this.dlmsOper = DlmsOper;
        }

        private void GPRSModemStateWordForm_Load(object sender, EventArgs e)
        {
            ShowStateWord();
        }
        
        /// <summary>
        /// Clears and refills the grid with one row per StateWordRec. The checkbox is ticked only
        /// when the record's Value is the character '1', so '0' gives an unticked row. The text
        /// column shows Name, and the row's Tag keeps the record itself.
        /// </summary>
        private void ShowStateWord()
        {      
            if (this.gprsStateWordClass != null)
            {
                this.gv_StateWord.Rows.Clear();
                if (this.gprsStateWordClass != null && this.gprsStateWordClass.stateWordList != null)
                {
                    foreach (StateWordRec staterec in this.gprsStateWordClass.stateWordList)
                    {
                        this.gv_StateWord.Rows.Add(new Object[] { staterec.Value == '1', staterec.Name });
                        if (this.gv_StateWord.Rows.Count > -1)
                            this.gv_StateWord.Rows[this.gv_StateWord.Rows.Count - 1].Tag = staterec;
                    }
                }
            }
        }

        /// <summary>
        /// Global.End sits in finally so it runs even when the read throws. The exception text goes
        /// to the status bar instead of escaping the handler.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadGprsStateWord();                                
            }
            catch(Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        protected virtual void ReadGprsStateWord()
        {
            if (gprsStateWordClass != null)
            {
                if (gprsStateWordClass.Read(dlmsOper))
                {
                    ShowStateWord();
                    ShowStatusText(Const.S_Read + "Status Words " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // On failure the grid keeps its previous rows, and the status text carries the
                    // DLMS layer's ErrorMessage.
                    ShowStatusText(Const.S_Read + "Status Words " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (SetStatusWord())
                    ShowStatusText((Const.S_Set + "Status Words " + Const.S_Succ), en_state.en_normal);
                else
                    ShowStatusText(Const.S_Set + "Status Words " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns false here, so btn_Set_Click reports a failed set unless a subclass overrides
        /// this method.
        /// </summary>
        protected virtual bool SetStatusWord()
        {
            return false;
        } 
    }
}
