/*
 * Main form variant built on AmberMainFormGPRS that adds a MeterPs menu action, opening a modal
 * MeterPsForm for the meter of the currently selected list item. Its designer setup only creates
 * the components container, which Dispose releases before the base cleans up.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using BLL;
using System.Data.Common;
using AccessRight;
using SmartSet.Forms.Opal;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using SmartSet.Common;
using SmartSet.Forms.DbAcs;

namespace SmartSet.Forms.Pakistan
{
    public class PakistanMainForm : AmberMainFormGPRS
    {


        #region Components
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public PakistanMainForm()
        {
            InitializeComponent();
        }



        #region 菜单
        /// <summary>
        /// 显示 MeterPs 窗体
        /// </summary>
        protected void Menu_MeterPs_Click(Object sender, EventArgs e)
        {
            // Nothing opens unless an item is selected and carries a Tag. The Tag must be a
            // ListObject, whose meter is passed to the form together with the shared DLMS
            // operator.
            if (CurrentItem != null && CurrentItem.Tag != null)
            {

                MeterPsForm MeterPsForm = new MeterPsForm(dlmsOper, ((ListObject)CurrentItem.Tag).meter);
                // ShowDialog blocks this handler until the user closes the MeterPs form.
                MeterPsForm.ShowDialog();
            
            
            }
        }
        #endregion






        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }



    }

}
