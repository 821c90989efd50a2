using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;

namespace RenPhoric
{
  public static class UpdateCheck
  {
    static readonly string CAPTION = "Program Updates";

    /// <summary>
    /// Reads the newest version number, as plain text, from the update page and offers to open the
    /// home page when it is newer than this one. Unless forced it checks only when Check Weekly is
    /// on and the last check is a week old, and it says nothing when the page can't be read.
    /// Returns the time of a check that read the page, else the last one.
    /// </summary>
    public static DateTime Execute(IWin32Window owner, bool force, DateTime lastCheck,
      string version, string updateUrl, string homeUrl)
    {
      if ((force == false) && ((Settings.CheckWeekly == false) ||
        (DateTime.Now - lastCheck < TimeSpan.FromDays(7)))) return lastCheck;
      try
      {
        string newest = new WebClient().DownloadString(updateUrl).Trim();
        if (new Version(newest) > new Version(version))
        {
          if (MessageBox.Show(owner, "Version " + newest + " is available. Open the home page?",
            CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            Process.Start(homeUrl);
        }
        else if (force == true)
        {
          MessageBox.Show(owner, "This version (" + version + ") is up to date.", CAPTION,
            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        return DateTime.Now;
      }
      catch (Exception e)
      {
        if (force == true) MessageBox.Show(owner, "The update check failed:\r\n" + e.Message,
          CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return lastCheck;
    }
  }
}
