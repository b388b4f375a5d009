using System;
using System.Windows.Forms;

namespace XDF
{
  partial class FormConfirm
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
      this.btnCancel = new System.Windows.Forms.Button();
      this.labMessage = new System.Windows.Forms.Label();
      this.panCon = new System.Windows.Forms.Panel();
      this.panCon.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.BackColor = System.Drawing.Color.Transparent;
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(240, 70);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(100, 30);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.Transparent;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(350, 70);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(100, 30);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // labMessage
      // 
      this.labMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.labMessage.BackColor = System.Drawing.Color.Transparent;
      this.labMessage.Location = new System.Drawing.Point(10, 10);
      this.labMessage.Name = "labMessage";
      this.labMessage.Size = new System.Drawing.Size(440, 55);
      this.labMessage.TabIndex = 3;
      this.labMessage.Text = "..";
      // 
      // panCon
      // 
      this.panCon.BackColor = System.Drawing.Color.Silver;
      this.panCon.Controls.Add(this.btnOk);
      this.panCon.Controls.Add(this.btnCancel);
      this.panCon.Controls.Add(this.labMessage);
      this.panCon.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panCon.Location = new System.Drawing.Point(0, 1);
      this.panCon.Name = "panCon";
      this.panCon.Size = new System.Drawing.Size(460, 110);
      this.panCon.TabIndex = 0;
      this.panCon.Paint += new System.Windows.Forms.PaintEventHandler(this.panCon_Paint);
      // 
      // FormConfirm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.Controls.Add(this.panCon);
      this.ForeColor = System.Drawing.Color.Black;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormConfirm";
      this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(460, 111);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Text = "Exact Duplicate Finder";
      this.Shown += new System.EventHandler(this.FormConfirm_Shown);
      this.panCon.ResumeLayout(false);
      this.panCon.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Button btnOk;
    private Button btnCancel;
    private Label labMessage;
    private Panel panCon;
  }
}
