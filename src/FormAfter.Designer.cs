using System;
using System.Windows.Forms;

namespace XDF
{
  partial class FormAfter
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
      components = new System.ComponentModel.Container();
      this.btnCancel = new System.Windows.Forms.Button();
      this.labTime = new System.Windows.Forms.Label();
      this.panCon = new System.Windows.Forms.Panel();
      this.timerAfter = new System.Windows.Forms.Timer(this.components);
      this.panCon.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.Transparent;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(270, 50);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(100, 30);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // labTime
      // 
      this.labTime.AutoSize = true;
      this.labTime.BackColor = System.Drawing.Color.Transparent;
      this.labTime.Location = new System.Drawing.Point(10, 10);
      this.labTime.Name = "labTime";
      this.labTime.Size = new System.Drawing.Size(13, 13);
      this.labTime.TabIndex = 3;
      this.labTime.Text = "..";
      // 
      // panCon
      // 
      this.panCon.BackColor = System.Drawing.Color.Silver;
      this.panCon.Controls.Add(this.btnCancel);
      this.panCon.Controls.Add(this.labTime);
      this.panCon.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panCon.Location = new System.Drawing.Point(0, 1);
      this.panCon.Name = "panCon";
      this.panCon.Size = new System.Drawing.Size(384, 91);
      this.panCon.TabIndex = 4;
      this.panCon.Paint += new System.Windows.Forms.PaintEventHandler(this.panCon_Paint);
      // 
      // timerAfter
      // 
      this.timerAfter.Interval = 1000;
      this.timerAfter.Tick += new System.EventHandler(this.timerAfter_Tick);
      // 
      // FormAfter
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.ClientSize = new System.Drawing.Size(384, 92);
      this.Controls.Add(this.panCon);
      this.ForeColor = System.Drawing.Color.Black;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(400, 130);
      this.MinimizeBox = false;
      this.Name = "FormAfter";
      this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Exact Duplicate Finder";
      this.TopMost = true;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAfter_FormClosing);
      this.Shown += new System.EventHandler(this.FormAfter_Shown);
      this.panCon.ResumeLayout(false);
      this.panCon.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Button btnCancel;
    private Label labTime;
    private Panel panCon;
    private Timer timerAfter;
  }
}
