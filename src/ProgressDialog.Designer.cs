namespace RenPhoric
{
  partial class ProgressDialog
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
      this.labelProgress = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labelProgress
      // 
      this.labelProgress.Location = new System.Drawing.Point(12, 20);
      this.labelProgress.Name = "labelProgress";
      this.labelProgress.Size = new System.Drawing.Size(276, 20);
      this.labelProgress.TabIndex = 0;
      this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // ProgressDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(300, 60);
      this.ControlBox = false;
      this.Controls.Add(this.labelProgress);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ProgressDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "RenPhoric";
      this.Shown += new System.EventHandler(this.ProgressDialog_Shown);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label labelProgress;
  }
}
