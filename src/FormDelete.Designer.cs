using System;
using System.Windows.Forms;

namespace XDF
{
  partial class FormDelete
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
      this.checkSelection = new System.Windows.Forms.CheckBox();
      this.radioRemove = new System.Windows.Forms.RadioButton();
      this.radioKeep = new System.Windows.Forms.RadioButton();
      this.grpWhat = new System.Windows.Forms.GroupBox();
      this.radioDelete = new System.Windows.Forms.RadioButton();
      this.radioRecycle = new System.Windows.Forms.RadioButton();
      this.radioMove = new System.Windows.Forms.RadioButton();
      this.grpHow = new System.Windows.Forms.GroupBox();
      this.checkLib = new System.Windows.Forms.CheckBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.panCon = new System.Windows.Forms.Panel();
      this.panCon.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkSelection
      // 
      this.checkSelection.AutoSize = true;
      this.checkSelection.BackColor = System.Drawing.Color.Transparent;
      this.checkSelection.Location = new System.Drawing.Point(10, 20);
      this.checkSelection.Name = "checkSelection";
      this.checkSelection.TabIndex = 0;
      this.checkSelection.Text = "Go by the selection of the files (else keep the first location of each group)";
      this.checkSelection.UseVisualStyleBackColor = false;
      this.checkSelection.CheckedChanged += new System.EventHandler(this.checkSelection_CheckedChanged);
      // 
      // radioRemove
      // 
      this.radioRemove.AutoSize = true;
      this.radioRemove.BackColor = System.Drawing.Color.Transparent;
      this.radioRemove.Location = new System.Drawing.Point(30, 45);
      this.radioRemove.Name = "radioRemove";
      this.radioRemove.TabIndex = 2;
      this.radioRemove.Text = "Remove the selected files";
      this.radioRemove.UseVisualStyleBackColor = false;
      // 
      // radioKeep
      // 
      this.radioKeep.AutoSize = true;
      this.radioKeep.BackColor = System.Drawing.Color.Transparent;
      this.radioKeep.Location = new System.Drawing.Point(30, 70);
      this.radioKeep.Name = "radioKeep";
      this.radioKeep.TabIndex = 3;
      this.radioKeep.Text = "Keep the selected files, remove the others";
      this.radioKeep.UseVisualStyleBackColor = false;
      // 
      // grpWhat
      // 
      this.grpWhat.BackColor = System.Drawing.Color.Transparent;
      this.grpWhat.Controls.Add(this.checkSelection);
      this.grpWhat.Controls.Add(this.radioRemove);
      this.grpWhat.Controls.Add(this.radioKeep);
      this.grpWhat.Location = new System.Drawing.Point(10, 10);
      this.grpWhat.Name = "grpWhat";
      this.grpWhat.Size = new System.Drawing.Size(420, 100);
      this.grpWhat.TabIndex = 0;
      this.grpWhat.TabStop = false;
      this.grpWhat.Text = "Which files";
      // 
      // radioDelete
      // 
      this.radioDelete.AutoSize = true;
      this.radioDelete.BackColor = System.Drawing.Color.Transparent;
      this.radioDelete.Location = new System.Drawing.Point(10, 20);
      this.radioDelete.Name = "radioDelete";
      this.radioDelete.TabIndex = 0;
      this.radioDelete.Text = "Delete";
      this.radioDelete.UseVisualStyleBackColor = false;
      // 
      // radioRecycle
      // 
      this.radioRecycle.AutoSize = true;
      this.radioRecycle.BackColor = System.Drawing.Color.Transparent;
      this.radioRecycle.Location = new System.Drawing.Point(130, 20);
      this.radioRecycle.Name = "radioRecycle";
      this.radioRecycle.TabIndex = 1;
      this.radioRecycle.Text = "Recycle";
      this.radioRecycle.UseVisualStyleBackColor = false;
      // 
      // radioMove
      // 
      this.radioMove.AutoSize = true;
      this.radioMove.BackColor = System.Drawing.Color.Transparent;
      this.radioMove.Location = new System.Drawing.Point(250, 20);
      this.radioMove.Name = "radioMove";
      this.radioMove.TabIndex = 2;
      this.radioMove.Text = "Move";
      this.radioMove.UseVisualStyleBackColor = false;
      // 
      // grpHow
      // 
      this.grpHow.BackColor = System.Drawing.Color.Transparent;
      this.grpHow.Controls.Add(this.radioDelete);
      this.grpHow.Controls.Add(this.radioRecycle);
      this.grpHow.Controls.Add(this.radioMove);
      this.grpHow.Location = new System.Drawing.Point(10, 120);
      this.grpHow.Name = "grpHow";
      this.grpHow.Size = new System.Drawing.Size(420, 50);
      this.grpHow.TabIndex = 1;
      this.grpHow.TabStop = false;
      this.grpHow.Text = "How";
      // 
      // checkLib
      // 
      this.checkLib.AutoSize = true;
      this.checkLib.BackColor = System.Drawing.Color.Transparent;
      this.checkLib.Location = new System.Drawing.Point(20, 180);
      this.checkLib.Name = "checkLib";
      this.checkLib.TabIndex = 2;
      this.checkLib.Text = "Only duplicates of library files";
      this.checkLib.UseVisualStyleBackColor = false;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.BackColor = System.Drawing.Color.Transparent;
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(220, 210);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(100, 30);
      this.btnOk.TabIndex = 3;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.Transparent;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(330, 210);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(100, 30);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // panCon
      // 
      this.panCon.BackColor = System.Drawing.Color.Silver;
      this.panCon.Controls.Add(this.grpWhat);
      this.panCon.Controls.Add(this.grpHow);
      this.panCon.Controls.Add(this.checkLib);
      this.panCon.Controls.Add(this.btnOk);
      this.panCon.Controls.Add(this.btnCancel);
      this.panCon.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panCon.Location = new System.Drawing.Point(0, 1);
      this.panCon.Name = "panCon";
      this.panCon.Size = new System.Drawing.Size(440, 250);
      this.panCon.TabIndex = 0;
      this.panCon.Paint += new System.Windows.Forms.PaintEventHandler(this.panCon_Paint);
      // 
      // FormDelete
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.Controls.Add(this.panCon);
      this.ForeColor = System.Drawing.Color.Black;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormDelete";
      this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(440, 251);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Text = "Remove duplicates";
      this.panCon.ResumeLayout(false);
      this.panCon.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private CheckBox checkSelection;
    private RadioButton radioRemove;
    private RadioButton radioKeep;
    private GroupBox grpWhat;
    private RadioButton radioDelete;
    private RadioButton radioRecycle;
    private RadioButton radioMove;
    private GroupBox grpHow;
    public CheckBox checkLib;
    private Button btnOk;
    private Button btnCancel;
    private Panel panCon;
  }
}
