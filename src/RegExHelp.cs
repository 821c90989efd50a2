using System.Windows.Forms;

namespace RenPhoric
{
  /// <summary>
  /// MainForm makes one and shows it again each time, so closing it only hides it.
  /// </summary>
  public partial class RegExHelp : Form
  {
    public RegExHelp()
    {
      InitializeComponent();
    }

    void RegExHelp_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason != CloseReason.UserClosing) return;
      e.Cancel = true;
      Hide();
    }

    void buttonClose_Click(object sender, System.EventArgs e)
    {
      Hide();
    }
  }
}
