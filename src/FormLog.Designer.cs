using System;
using System.Windows.Forms;

namespace XDF
{
  partial class FormLog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnClose = new System.Windows.Forms.Button();
      this.tboxLog = new System.Windows.Forms.TextBox();
      this.panCon = new System.Windows.Forms.Panel();
      this.panCon.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.BackColor = System.Drawing.Color.Transparent;
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(370, 220);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(100, 30);
      this.btnClose.TabIndex = 1;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      // 
      // tboxLog
      // 
      this.tboxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tboxLog.BackColor = System.Drawing.Color.White;
      this.tboxLog.Location = new System.Drawing.Point(10, 10);
      this.tboxLog.Multiline = true;
      this.tboxLog.Name = "tboxLog";
      this.tboxLog.ReadOnly = true;
      this.tboxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tboxLog.Size = new System.Drawing.Size(460, 200);
      this.tboxLog.TabIndex = 2;
      this.tboxLog.WordWrap = false;
      // 
      // panCon
      // 
      this.panCon.BackColor = System.Drawing.Color.Silver;
      this.panCon.Controls.Add(this.btnClose);
      this.panCon.Controls.Add(this.tboxLog);
      this.panCon.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panCon.Location = new System.Drawing.Point(0, 1);
      this.panCon.Name = "panCon";
      this.panCon.Size = new System.Drawing.Size(480, 260);
      this.panCon.TabIndex = 0;
      this.panCon.Paint += new System.Windows.Forms.PaintEventHandler(this.panCon_Paint);
      // 
      // FormLog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.Controls.Add(this.panCon);
      this.ForeColor = System.Drawing.Color.Black;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormLog";
      this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(480, 261);
      this.MinimumSize = new System.Drawing.Size(300, 200);
      this.Text = "Log";
      this.panCon.ResumeLayout(false);
      this.panCon.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Button btnClose;
    private TextBox tboxLog;
    private Panel panCon;
  }
}
