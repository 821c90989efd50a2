namespace RenPhoric
{
  partial class Tips
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.textBoxTips = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // textBoxTips
      // 
      this.textBoxTips.Location = new System.Drawing.Point(12, 12);
      this.textBoxTips.Multiline = true;
      this.textBoxTips.Name = "textBoxTips";
      this.textBoxTips.ReadOnly = true;
      this.textBoxTips.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxTips.Size = new System.Drawing.Size(396, 200);
      this.textBoxTips.TabIndex = 1;
      this.textBoxTips.Lines = new string[] {
            "Drop a folder, or a file in it, on the Path box to list that folder.",
            "",
            "Flatten Subdirectories lists the files of every subfolder as \"sub\\name\": renaming moves them between folders, and a name such as \"new\\name\" makes the folder.",
            "",
            "With Use Regular Expressions, groups in Search can be put back in Replace as $1, $2 and so on. While Replace has focus, the list shows what Replace would give.",
            "",
            "F2 or a double click edits a name in the list. Ctrl+E edits every shown name in an external notepad, one a line.",
            "",
            "Cancel Changes undoes every change since the folder was listed or saved."};
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point(333, 220);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // Tips
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonOK;
      this.ClientSize = new System.Drawing.Size(420, 255);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.textBoxTips);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Tips";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Tips";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox textBoxTips;
    private System.Windows.Forms.Button buttonOK;
  }
}
