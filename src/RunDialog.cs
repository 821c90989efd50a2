using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace RenPhoric
{
  /// <summary>
  /// Starts the program and stays up, modal, until it ends.
  /// </summary>
  public partial class RunDialog : Form
  {
    Process m_process;

    public RunDialog(ProcessStartInfo psi)
    {
      InitializeComponent();
      labelWaiting.Text = "Waiting for " + Path.GetFileName(psi.FileName) + " to close...";
      m_process = Process.Start(psi);
      timerExited.Start();
    }

    void timerExited_Tick(object sender, EventArgs e)
    {
      if ((m_process == null) || (m_process.HasExited == true)) Close();
    }
  }
}
