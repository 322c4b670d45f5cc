/*
 * A load-profile read form that changes only how the capture objects for a selective read are
 * chosen; it uses the base form's profile, channel list and selection fields.
 */
using System.Collections.Generic;

using BLL;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Util;
using SmartSet.Forms.Read;

namespace SmartSet {
    public class IndiaReadLoadProfileForm : ReadProfleForm {

        private System.ComponentModel.IContainer components;

        public IndiaReadLoadProfileForm() {
            InitializeComponent();
        }

        public IndiaReadLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper) {
            InitializeComponent();

        }
        /// <summary>
        /// Always takes the first Global.CapObjIndex capture objects, then adds the object at each
        /// checked channel's Tag index. From_select_value is fixed at 1, and To_select_value ends
        /// as the last checked Tag plus one. Returns false if any channel is unchecked, and true
        /// when the profile or lists are null.
        /// </summary>
        protected override bool FillSelectObjs() {
            bool bReturn = true;

            From_select_value = 1;
            if (selectobjs != null && loadprofile != null && loadprofile.CaptureObjects != null) {
                List<CaptureObject> objs = loadprofile.CaptureObjects;
                selectobjs.Clear();
                for (int i = 0; i < Global.CapObjIndex; i++) {
                    if (objs.Count > i) {
                        selectobjs.Add(objs[i]);
                    }
                }

                for (int i = 0; i < lv_channel.Items.Count; i++) {
                    if (lv_channel.Items[i].Checked) {
                        int objIndex = (int)lv_channel.Items[i].Tag;
                        // Out-of-range tags add nothing but still set To_select_value.
                        if (objs.Count > objIndex && objIndex > -1) {
                            selectobjs.Add(objs[objIndex]);
                        }
                        To_select_value = objIndex + 1;
                    }
                    else {
                        bReturn = false;
                    }
                }
            }
            return bReturn;
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
