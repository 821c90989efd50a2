/*
 * Shows a fixed dialog headed with MainForm's version string.
 */
using System.Windows.Forms;

namespace RenPhoric
{
  public partial class About : Form
  {
    public About()
    {
      InitializeComponent();
      labelVersion.Text = "RenPhoric " + MainForm.VERSION;
    }
  }
}
