using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    partial class LoadProfileDetail
    {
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
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;

        private Panel panel1;
        private Button btn_exit;
        private Button btn_graph;
        private ListView lv_detail;
        private ColumnHeader columnHeader1;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadProfileDetail));
            panel1 = new Panel();
            btn_exit = new Button();
            btn_graph = new Button();
            lv_detail = new ListView();
            columnHeader1 = new ColumnHeader();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btn_exit);
            panel1.Controls.Add(btn_graph);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 566);
            panel1.Margin = new Padding(3, 4, 3, 4);
            panel1.Name = "panel1";
            panel1.Size = new Size(894, 52);
            panel1.TabIndex = 10;
            // 
            // btn_exit
            // 
            btn_exit.Anchor = AnchorStyles.Right;
            btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btn_exit.Location = new Point(791, 9);
            btn_exit.Margin = new Padding(3, 5, 3, 5);
            btn_exit.Name = "btn_exit";
            btn_exit.Size = new Size(91, 33);
            btn_exit.TabIndex = 7;
            btn_exit.Text = "Exit";
            btn_exit.UseVisualStyleBackColor = true;
            btn_exit.Click += btn_exit_Click;
            // 
            // btn_graph
            // 
            btn_graph.Anchor = AnchorStyles.Left;
            btn_graph.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btn_graph.Image = (Image)resources.GetObject("btn_graph.Image");
            btn_graph.Location = new Point(29, 8);
            btn_graph.Margin = new Padding(3, 5, 3, 5);
            btn_graph.Name = "btn_graph";
            btn_graph.Size = new Size(91, 33);
            btn_graph.TabIndex = 6;
            btn_graph.UseVisualStyleBackColor = true;
            btn_graph.Click += btn_graph_Click;
            // 
            // lv_detail
            // 
            lv_detail.Columns.AddRange(new ColumnHeader[] {
            columnHeader1});
            lv_detail.Dock = DockStyle.Fill;
            lv_detail.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lv_detail.FullRowSelect = true;
            lv_detail.GridLines = true;
            lv_detail.Location = new Point(0, 0);
            lv_detail.Name = "lv_detail";
            lv_detail.Size = new Size(894, 566);
            lv_detail.TabIndex = 11;
            lv_detail.UseCompatibleStateImageBehavior = false;
            lv_detail.View = View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Width = 100;
            // 
            // LoadProfileDetail
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(894, 618);
            Controls.Add(lv_detail);
            Controls.Add(panel1);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            Name = "LoadProfileDetail";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Detail";
            Load += LoadProfileDetail_Load;
            panel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

    }
}
