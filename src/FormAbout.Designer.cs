using System;
using System.Windows.Forms;

namespace XDF
{
  partial class FormAbout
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
      this.btnOk = new System.Windows.Forms.Button();
      this.labAbout = new System.Windows.Forms.Label();
      this.panCon = new System.Windows.Forms.Panel();
      this.panCon.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.BackColor = System.Drawing.Color.Transparent;
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(170, 80);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(100, 30);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // labAbout
      // 
      this.labAbout.AutoSize = true;
      this.labAbout.BackColor = System.Drawing.Color.Transparent;
      this.labAbout.Location = new System.Drawing.Point(10, 10);
      this.labAbout.Name = "labAbout";
      this.labAbout.Size = new System.Drawing.Size(13, 13);
      this.labAbout.TabIndex = 2;
      this.labAbout.Text = "..";
      // 
      // panCon
      // 
      this.panCon.BackColor = System.Drawing.Color.Silver;
      this.panCon.Controls.Add(this.btnOk);
      this.panCon.Controls.Add(this.labAbout);
      this.panCon.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panCon.Location = new System.Drawing.Point(0, 1);
      this.panCon.Name = "panCon";
      this.panCon.Size = new System.Drawing.Size(280, 120);
      this.panCon.TabIndex = 0;
      this.panCon.Paint += new System.Windows.Forms.PaintEventHandler(this.panCon_Paint);
      // 
      // FormAbout
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.Controls.Add(this.panCon);
      this.ForeColor = System.Drawing.Color.Black;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormAbout";
      this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.AcceptButton = this.btnOk;
      this.ClientSize = new System.Drawing.Size(280, 121);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Text = "About";
      this.panCon.ResumeLayout(false);
      this.panCon.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Button btnOk;
    private Label labAbout;
    private Panel panCon;
  }
}
