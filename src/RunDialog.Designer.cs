namespace RenPhoric
{
  partial class RunDialog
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
      this.components = new System.ComponentModel.Container();
      this.labelWaiting = new System.Windows.Forms.Label();
      this.timerExited = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // labelWaiting
      // 
      this.labelWaiting.Location = new System.Drawing.Point(12, 20);
      this.labelWaiting.Name = "labelWaiting";
      this.labelWaiting.Size = new System.Drawing.Size(276, 20);
      this.labelWaiting.TabIndex = 0;
      this.labelWaiting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // timerExited
      // 
      this.timerExited.Interval = 250;
      this.timerExited.Tick += new System.EventHandler(this.timerExited_Tick);
      // 
      // RunDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(300, 60);
      this.Controls.Add(this.labelWaiting);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RunDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "External Notepad";
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label labelWaiting;
    private System.Windows.Forms.Timer timerExited;
  }
}
