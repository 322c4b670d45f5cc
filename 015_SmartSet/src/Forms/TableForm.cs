/*
 * Borderless window hidden from the taskbar that, on load, reads img\table.bmp from the
 * application's base directory, makes its blue pixels transparent, resizes itself to the bitmap
 * and paints it at the top-left corner.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SmartSet.Forms
{
	public class TableForm : Form
	{
		#region Variables
		
		private Bitmap bit;
		
		private System.ComponentModel.IContainer components;
		
		#endregion
		
		#region General methods 	
				
		public TableForm()
		{  
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(227, 162);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "TableForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "TableForm";
			this.Load += new EventHandler(TableForm_Load);
			this.ResumeLayout(false);
		}
		
		#endregion
		
		#region event handlers
				
		void TableForm_Load(object sender, EventArgs e)
		{ 
			bit = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + @"img\table.bmp");
			bit.MakeTransparent(Color.Blue);
			// The form takes the bitmap's width and height in place of the designer's 227 by 162
			// client size.
			Width = bit.Width;
			Height = bit.Height;
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(bit, new Point(0, 0));
		}
		
		
		#endregion
	}
}
