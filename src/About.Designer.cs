namespace RenPhoric
{
  partial class About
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
      this.labelVersion = new System.Windows.Forms.Label();
      this.labelDescription = new System.Windows.Forms.Label();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelVersion
      // 
      this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
      this.labelVersion.Location = new System.Drawing.Point(12, 12);
      this.labelVersion.Name = "labelVersion";
      this.labelVersion.Size = new System.Drawing.Size(256, 24);
      this.labelVersion.TabIndex = 0;
      // 
      // labelDescription
      // 
      this.labelDescription.Location = new System.Drawing.Point(12, 40);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(256, 32);
      this.labelDescription.TabIndex = 1;
      this.labelDescription.Text = "Renames the files of a folder by search and replace, by hand or in a notepad.";
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point(193, 80);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 2;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // About
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonOK;
      this.ClientSize = new System.Drawing.Size(280, 115);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.labelVersion);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "About";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About RenPhoric";
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Label labelDescription;
    private System.Windows.Forms.Button buttonOK;
  }
}
