/*
 * Defines an empty form with only the designer's component container, font-based scaling and the
 * title "TestForm". Dispose releases that container before the base form cleans up.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartSet.Forms.CGI
{
    public class TestForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        public TestForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not on the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "TestForm";
        }

        #endregion
    }
}
