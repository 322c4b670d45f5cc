using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// The display list window for lists whose entries carry a display date time
    /// (CamelDisplayListClass2): reads, shows and sets them, with the date time in place of the
    /// data index column.
    /// </summary>
    public class CamelDisplayListForm2 : CamelDisplayListForm
    {
        protected CamelDisplayListClass2 camelDisplayListClass2 = null;

        public CamelDisplayListForm2()
        {
        }

        public CamelDisplayListForm2(DLMSOperator dlmsoper, CamelDisplayListClass2 _camelDisplayListClass)
        {
            dlmsOper = dlmsoper;
            camelDisplayListClass2 = _camelDisplayListClass;
        }

        protected override void Read()
        {
            if (dlmsOper == null || camelDisplayListClass2 == null)
                return;
            if (camelDisplayListClass2.Read(dlmsOper))
            {
                ShowDisplayList();
                ShowStatusText("Read display list success.", en_state.en_normal);
            }
            else
                ShowStatusText("Read display list failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        protected override void ShowDisplayList()
        {
            lv_CaptureObjects.Items.Clear();
            if (camelDisplayListClass2 == null || camelDisplayListClass2.CheckDisplayList == null)
                return;
            foreach (CaptureObjDetailOfDefineComboxTime item in camelDisplayListClass2.CheckDisplayList)
            {
                ListViewItem lv_item = new ListViewItem();
                lv_item.Tag = item;
                lv_CaptureObjects.Items.Add(lv_item);
                FillListItem(lv_item);
            }
        }

        protected override void FillListItem(ListViewItem item)
        {
            if (item == null)
                return;
            CaptureObjDetailOfDefineComboxTime capobj = (CaptureObjDetailOfDefineComboxTime)item.Tag;
            item.SubItems.Clear();
            item.Text = (item.Index + 1).ToString();
            item.SubItems.Add(capobj.ObisCode);
            item.SubItems.Add(capobj.ClassId);
            item.SubItems.Add(capobj.AttributeId);
            item.SubItems.Add(capobj.display_date_time);
            item.SubItems.Add(capobj.Description);
        }

        protected override void FillCaptureObj()
        {
            if (camelDisplayListClass2 == null)
                return;
            List<CaptureObjDetailOfDefineComboxTime> list = new List<CaptureObjDetailOfDefineComboxTime>();
            foreach (ListViewItem item in lv_CaptureObjects.Items)
                list.Add((CaptureObjDetailOfDefineComboxTime)item.Tag);
            camelDisplayListClass2.CheckDisplayList = list;
        }

        protected internal override void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                FillCaptureObj();
                if (dlmsOper == null || camelDisplayListClass2 == null)
                    ShowStatusText(Const.S_ObjNull);
                else if (camelDisplayListClass2.Set(dlmsOper))
                    ShowStatusText("Set display list success", en_state.en_normal);
                else
                    ShowStatusText("Set display list failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception exp)
            {
                ShowStatusText("Set Failed:" + exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}
