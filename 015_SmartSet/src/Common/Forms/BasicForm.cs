using System.Data;
using System.Windows.Forms;
using System.Xml;
using BLL;

namespace SmartSet.Common.Forms
{
    /// <summary>
    /// Base of every function form. The host (ContainForm, MultiBatchForm, the main forms) hands
    /// the form its callbacks through the Set* methods; the form reports status, progress and
    /// close requests through them and does nothing where no callback is set.
    /// </summary>
    public class BasicForm : Form
    {
        /// <summary>
        /// Document that a batch export writes into; MultiBatchForm creates it before each export.
        /// </summary>
        public static XmlDocument ResultXml;
        /// <summary>
        /// 0 exports a batch to ResultXml, 1 to one workbook per function from ExportDataTable.
        /// </summary>
        public static int MultiExportType;

        public DelegateClose onDelagateClose;
        public DelegateRecv onDelegateRec;
        public DelegateRecvState onDelegateRecState;
        public DelegateProgress onDelegateProgress;
        protected FirmwareUpdateProcessNotify OnUpdateProcess;

        public EN_ShowType showType;
        public string tItle;
        public string Title { get { return tItle; } set { tItle = value; } }
        /// <summary>
        /// The form's last summary; the host shows it again when the form comes to the front.
        /// </summary>
        public string StatusText;
        /// <summary>
        /// This form's node in ResultXml during a batch export.
        /// </summary>
        public XmlElement ResultElement;
        /// <summary>
        /// This form's rows during a batch export to a workbook.
        /// </summary>
        public DataTable ExportDataTable;

        public void SetDelegateClose(DelegateClose delegateClose)
        {
            this.onDelagateClose = delegateClose;
        }

        public void SetDelegateRecState(DelegateRecvState delegateRecvState)
        {
            this.onDelegateRecState = delegateRecvState;
        }

        public void SetDelegateProgress(DelegateProgress delegateProgress)
        {
            this.onDelegateProgress = delegateProgress;
        }

        public void SetFirmwareUpdateProcessNotify(FirmwareUpdateProcessNotify firmwareUpdateProcessNotify)
        {
            this.OnUpdateProcess = firmwareUpdateProcessNotify;
        }

        public void ShowStatusText(string text, en_state state = en_state.en_normal)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(text, state);
            }
        }

        public void UpdateProgress(int val)
        {
            if (onDelegateProgress != null)
            {
                onDelegateProgress(val);
            }
        }

        /// <summary>
        /// A batch run sends Read, Set, Export, Import and Load here; a form that takes part in
        /// batches overrides it.
        /// </summary>
        public virtual void ReciveMessage(MultiBatchFormMessage message)
        {
        }

        /// <summary>
        /// The values a batch keeps for this form between runs; null where the form keeps none.
        /// </summary>
        public virtual object GetMultiBatchData()
        {
            return null;
        }

        public virtual void SetMultiBatchData(object data)
        {
        }
    }
}
