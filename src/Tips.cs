/*
 * Shows the fixed list of usage tips in a dialog.
 */
using System.Windows.Forms;

namespace RenPhoric
{
  public partial class Tips : Form
  {
    public Tips()
    {
      InitializeComponent();
    }
  }
}
