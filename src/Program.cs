using System;
using System.Windows.Forms;

namespace RenPhoric
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      // A later start hands its path to the running instance and ends.
      if (SingleInstance.SendToRunning() == true) return;
      MainForm mainForm = new MainForm();
      SingleInstance.Listen(mainForm);
      Application.Run(mainForm);
    }
  }
}
