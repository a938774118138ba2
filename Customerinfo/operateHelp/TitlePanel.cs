/*
 * A 670 by 30 control that shows its parent's caption in a label and lets the user drag the parent
 * around by holding the left button on the control. MouseDown records the grab point and sets the
 * moving flag, MouseMove shifts the parent while the flag is set, and MouseUp clears it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
	/// <summary>
	/// Title bar that shows the parent window's caption and drags the parent window.
	/// </summary>
	public class TitlePanel : System.Windows.Forms.UserControl
	{
		Image backgroundImage = null;
		public bool topBlnMoving = false;
		int x_Moving;
		int y_Moving;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbFormName;

		public TitlePanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void TitlePanel_Load(object sender, System.EventArgs e)
		{	
			// This needs the control to already sit inside a parent when Load fires, or Parent is
			// null and this throws.
			this.lbFormName.Text = this.Parent.Text;
		}
		private void TitlePanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//检查鼠标器左键是否被按下,如果被按下，将topBlnMoving设置为true
			if(e.Button == MouseButtons.Left)
			{
				topBlnMoving = true;
				x_Moving = e.X;
				y_Moving = e.Y;
			}
		}

		private void TitlePanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//判断topBlnMoving是否为真
			if (topBlnMoving==true) //如果为真
			{
				// Example: grabbed at (100,10), mouse now at (105,12) in control coordinates, so
				// the parent moves by (5,2); the control moves with it, so the grab point stays
				// under the cursor.
				this.Parent.Location = new System.Drawing.Point(this.Parent.Location.X + (e.X - x_Moving),this.Parent.Location.Y + (e.Y -y_Moving));
			} 
		}

		private void TitlePanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//松开左键时，将topBlnMoving设置为false
			if (e.Button == MouseButtons.Left)
			{
				topBlnMoving = false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitlePanel));
			this.lbFormName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lbFormName
			//
			this.lbFormName.AutoSize = true;
			this.lbFormName.BackColor = System.Drawing.Color.Transparent;
			this.lbFormName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lbFormName.ForeColor = System.Drawing.Color.White;
			this.lbFormName.Location = new System.Drawing.Point(6, 8);
			this.lbFormName.Name = "lbFormName";
			this.lbFormName.Size = new System.Drawing.Size(63, 14);
			this.lbFormName.TabIndex = 0;
			this.lbFormName.Text = "操作帮助";
			// 
			// TitlePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbFormName);
			this.Name = "TitlePanel";
			this.Size = new System.Drawing.Size(670, 30);
			this.Load += new System.EventHandler(this.TitlePanel_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TitlePanel_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void TitlePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
	}
}
