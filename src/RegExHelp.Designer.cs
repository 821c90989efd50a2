namespace RenPhoric
{
  partial class RegExHelp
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
      this.textBoxReference = new System.Windows.Forms.TextBox();
      this.buttonClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // textBoxReference
      // 
      this.textBoxReference.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxReference.Font = new System.Drawing.Font("Courier New", 8.25F);
      this.textBoxReference.Location = new System.Drawing.Point(12, 12);
      this.textBoxReference.Multiline = true;
      this.textBoxReference.Name = "textBoxReference";
      this.textBoxReference.ReadOnly = true;
      this.textBoxReference.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxReference.Size = new System.Drawing.Size(456, 300);
      this.textBoxReference.TabIndex = 1;
      this.textBoxReference.Lines = new string[] {
            "Search takes a .NET regular expression, matched without regard to case.",
            "",
            ".        any character",
            "\\d \\w \\s a digit, a word character, white space",
            "\\.       a dot itself (\\ takes away a character's meaning)",
            "[abc]    one of a, b, c        [^abc]  none of them",
            "[a-z]    a character from a to z",
            "^ $      the start, the end of the name",
            "*        0 or more times       +  1 or more times",
            "?        0 or 1 times          {2,4}  2 to 4 times",
            "*? +?    as few times as will match",
            "a|b      a or b",
            "(...)    a group",
            "",
            "Replace takes the text to put in, where $1, $2... stand for the groups",
            "and $0 for the whole match.",
            "",
            "Example: Search (\\d+) - (.*)\\.mp3  Replace $2 ($1).mp3",
            "turns \"01 - Song.mp3\" into \"Song (01).mp3\"."};
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonClose.Location = new System.Drawing.Point(393, 320);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(75, 23);
      this.buttonClose.TabIndex = 0;
      this.buttonClose.Text = "Close";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // RegExHelp
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonClose;
      this.ClientSize = new System.Drawing.Size(480, 355);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.textBoxReference);
      this.Name = "RegExHelp";
      this.ShowInTaskbar = false;
      this.Text = "Regular Expressions";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegExHelp_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox textBoxReference;
    private System.Windows.Forms.Button buttonClose;
  }
}
