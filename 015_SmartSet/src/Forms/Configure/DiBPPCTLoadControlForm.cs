using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The load control editor of poly-phase CT meters; FillYValue sets the demand ranges, which a derived model may widen.
    /// </summary>
    public partial class DiBPPCTLoadControlForm : LoadControlForm
    {
        public DiBPPCTLoadControlForm()
        {
            InitCT();
        }

        public DiBPPCTLoadControlForm(DLMSOperator dlmsoper, LoadControlClass loadcontrolclass)
            : base(dlmsoper, loadcontrolclass)
        {
            InitCT();
        }

        /// <summary>Hook for a derived model to change the demand value ranges; this model keeps the base ones.</summary>
        protected virtual void FillYValue()
        {
        }
    }
}
