namespace SmartSet.Forms.Read
{
    partial class IvoryStatusWordForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IvoryStatusWordForm));
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tab_SingleTheftState.SuspendLayout();
            tab_SingleHistoryTheftState.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.Images.SetKeyName(0, "error.bmp");
            imageList1.Images.SetKeyName(1, "right.bmp");
            imageList1.Images.SetKeyName(2, "error1.bmp");
            imageList1.Images.SetKeyName(3, "error2.bmp");
            imageList1.Images.SetKeyName(4, "accept.png");
            imageList1.Images.SetKeyName(5, "51.PNG");
            imageList1.Images.SetKeyName(6, "261.PNG");
            imageList1.Images.SetKeyName(7, "error.png");
            imageList1.Images.SetKeyName(8, "ok.png");
            imageList1.Images.SetKeyName(9, "right3.JPG");
            imageList1.Images.SetKeyName(10, "error3.JPG");
            // 
            // tabPage2
            // 
            tabPage2.Size = new System.Drawing.Size(625, 491);
            // 
            // tab_PPTheftState
            // 
            tab_PPTheftState.Size = new System.Drawing.Size(625, 491);
            // 
            // tab_SingleTheftState
            // 
            tab_SingleTheftState.Size = new System.Drawing.Size(625, 491);
            // 
            // tab_PPHistoryTheftState
            // 
            tab_PPHistoryTheftState.Size = new System.Drawing.Size(625, 491);
            // 
            // tab_SingleHistoryTheftState
            // 
            tab_SingleHistoryTheftState.Size = new System.Drawing.Size(625, 491);
            // 
            // lv_TheftSP
            // 
            lv_TheftSP.Location = new System.Drawing.Point(44, 15);
            // 
            // lv_TheftSP_History
            // 
            lv_TheftSP_History.Location = new System.Drawing.Point(44, 15);
            // 
            // IvoryStatusWordForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            ClientSize = new System.Drawing.Size(633, 565);
            Name = "IvoryStatusWordForm";
            Load += new System.EventHandler(IvoryStatusWordForm_Load);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tab_SingleTheftState.ResumeLayout(false);
            tab_SingleHistoryTheftState.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
