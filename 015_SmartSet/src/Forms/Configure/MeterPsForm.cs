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
    /// Changes the meter's passwords and keys. The hooks give the key and client address a model uses; the base model uses none.
    /// </summary>
    public class MeterPsForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterClass meter;
        protected EN_DeviceType deviceType = EN_DeviceType.dt_Meter;

        public MeterPsForm()
        {
        }

        public MeterPsForm(DLMSOperator _dlmsoper, MeterClass _meter)
            : base()
        {
            dlmsOper = _dlmsoper;
            meter = _meter;
            FillTreeView();
        }

        public MeterPsForm(DLMSOperator _dlmsoper, MeterClass _meter, EN_DeviceType _deviceType)
            : base()
        {
            dlmsOper = _dlmsoper;
            meter = _meter;
            deviceType = _deviceType;
            FillTreeView();
        }

        protected virtual void FillTreeView()
        {
        }

        protected virtual string GetChangeGlobalKey_IVY()
        {
            return "";
        }

        protected virtual string GetClientMacAddress()
        {
            return "";
        }

        protected virtual void EnableCompontent_Beryl06()
        {
        }

        /// <summary>
        /// Hides the key page's exit button, for a window that embeds the page in one of its tabs
        /// (closing it would leave the tab empty).
        /// </summary>
        public void HideExitButton()
        {
            foreach (Control c in Controls.Find("btn_exit", true))
                c.Visible = false;
        }
    }
}
