using System;
using System.Threading;
using System.Windows.Forms;

namespace RenPhoric
{
  /// <summary>
  /// Runs the work on a background thread once the dialog is shown, and closes when it returns.
  /// </summary>
  public partial class ProgressDialog : Form
  {
    ThreadStart m_work;
    public bool Result;

    public ProgressDialog(ThreadStart work)
    {
      InitializeComponent();
      m_work = work;
    }

    /// <summary>
    /// Set from the work's thread, so the label is updated on the dialog's thread.
    /// </summary>
    public string Progress
    {
      set { BeginInvoke(new ParameterizedThreadStart(SetProgress), value); }
    }

    void SetProgress(object text)
    {
      labelProgress.Text = (string)text;
    }

    void ProgressDialog_Shown(object sender, EventArgs e)
    {
      new Thread(RunWork).Start();
    }

    void RunWork()
    {
      m_work();
      BeginInvoke(new ThreadStart(Close));
    }
  }
}
