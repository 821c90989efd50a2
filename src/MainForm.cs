/*
 * Lists the entries of a folder, lets the user edit their names as text, and renames the files and
 * folders on disk to match. m_files and m_items are filled together by the scanner, so index i of
 * m_files pairs with full-list index i of m_items. Scans run on a background thread, queued in
 * m_scans and watched by a 250 ms timer that finishes them on the UI thread. Edits push SubsetList
 * snapshots onto m_undo before changing m_items. Save runs _Save through a ProgressDialog; _Save
 * then uses Invoke to rescan or to report an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace RenPhoric
{
  public partial class MainForm
    : Form,
      Undoable,
      ISingleInstance
  {
    #region Constants
    /// <summary>
    /// Passed to the update check as the running version.
    /// </summary>
    public static string VERSION = "1.3.1";
    /// <summary>
    /// Cap on the path history kept by StorePath.
    /// </summary>
    static int MAX_HISTORY = 32;
    readonly static string APP_TITLE = "RenPhoric";
    /// <summary>
    /// Checked against the whole destination path by GetFullItemPath. The list editor gets its own
    /// set in MainForm_Load, which also contains ':'.
    /// </summary>
    readonly static string INVALID_CHARS = "/*?\"<>|";
    /// <summary>
    /// Character j maps to character j of CONVERT_TO_CHAR, so the two strings must stay the same
    /// length, or indexing CONVERT_TO_CHAR throws.
    /// </summary>
    readonly static string CONVERT_FROM_CHAR = "¢°¹²³´`ºÀÁÂÃÅÇÈÉÊËÌÍÎÏÑÒÓÔÕ×ØÙÚÛÝàáâãåçèéêëìíîïñòóôõøùúûýÿÄÖÜäöü";
    readonly static string CONVERT_TO_CHAR   = "co123''oAAAAACEEEEIIIINOOOOx0UUUYaaaaaceeeeiiiinoooo0uuuyyAOUaou";
    /// <summary>
    /// Character j maps to CONVERT_TO_STRING[j]. A character found in both this string and
    /// CONVERT_FROM_CHAR gets two candidates, and ApplyStandardASCII asks the user which one to
    /// use.
    /// </summary>
    readonly static string CONVERT_FROM_STRING = "ÆæßÄÖÜäöü©®";
    readonly static string[] CONVERT_TO_STRING = new string[] { "Ae", "ae", "ss", "Ae", "Oe", "Ue", "ae", "oe", "ue", "(C)", "(R)" };
    #endregion

    #region Variables
    /// <summary>
    /// Kept parallel to the full list of m_items; _Save reads index i of both and updates entries
    /// here after each move.
    /// </summary>
    List<FileSystemInfo> m_files = new List<FileSystemInfo>();
    /// <summary>
    /// Current names, possibly filtered or in preview mode. Several methods lock on it, and Undo
    /// and Redo swap in a different instance.
    /// </summary>
    SubsetList m_items = new SubsetList();
    /// <summary>
    /// Latest path queued by ScanPath; when it is empty, StartSearchThread runs the scan inline.
    /// </summary>
    string m_path;
    /// <summary>
    /// Flatten setting of the last accepted scan, so a declined change can put the checkbox back.
    /// </summary>
    bool m_scannedRecurse;
    /// <summary>
    /// Snapshots taken before each edit, newest last. m_undo[0] is the oldest one, which
    /// UpdateModificationCount uses as its baseline.
    /// </summary>
    List<SubsetList> m_undo = new List<SubsetList>();
    List<SubsetList> m_redo = new List<SubsetList>();
    RegExHelp m_regExHelp = new RegExHelp();
    /// <summary>
    /// Queue of requested scan paths. Entry 0 belongs to the running scan, and the scanner and UI
    /// threads both lock it.
    /// </summary>
    List<string> m_scans = new List<string>();
    /// <summary>
    /// Set by StartSearchThread and cleared by the scanner when it finishes; the timer polls it to
    /// learn that a scan has ended.
    /// </summary>
    bool searching;
    /// <summary>
    /// Path of the last completed scan. Setting it to null makes the next scan run even when the
    /// path is the same.
    /// </summary>
    string m_scannedPath;
    bool m_changes;
    /// <summary>
    /// Set when a save stopped partway; it keeps m_changes true even after Undo empties the stack.
    /// </summary>
    bool m_partialSave;
    ProgressDialog m_progressDialog;
    /// <summary>
    /// errorIndex and errorMessage are written by _Save and read by showError.
    /// </summary>
    int errorIndex;
    string errorMessage;
    /// <summary>
    /// Folder currently being read, written by the scanner and shown by the timer.
    /// </summary>
    string m_label = string.Empty;
    /// <summary>
    /// Root against which _Save resolves the new names, taken from the path box by PreviewAndSave.
    /// </summary>
    string m_savePath = string.Empty;
    System.Windows.Forms.Timer m_labelUpdateTimer = new System.Windows.Forms.Timer();
    #endregion

    #region Constructor
    public MainForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Returns the folder for a path: the parent of a file, or the full path of a directory. Any
    /// exception gives an empty string, which StorePath ignores.
    /// </summary>
    string IsolateFolder(string s)
    {
      try
      {
        FileInfo fi = new FileInfo(s);
        if ((fi.Attributes & FileAttributes.Directory) == 0) return fi.Directory.FullName;
        return fi.FullName;
      }
      catch (Exception)
      {
      }
      return string.Empty;
    }

    /// <summary>
    /// Settings are loaded first because the update check and the path history below read them.
    /// </summary>
    void MainForm_Load(object sender, EventArgs e)
    {
      // Load settings...
      Settings.Load();

      CheckForUpdates(false);
      // Polling period for scan progress and completion.
      m_labelUpdateTimer.Interval = 250;
      m_labelUpdateTimer.Tick += new EventHandler(
        m_labelUpdateTimer_Tick);

      // Load settings...
      comboBoxPath.Items.AddRange(Settings.PathHistory);

      // Set up the files listview...
      itemList.SetInvalidChars("/:*?\"<>|");
      // Passes this form to the list as its Undoable.
      itemList.SetUndoable(this);
      itemList.UpdateItems(m_items, true);
      UpdateModificationCount();

      // An empty result leaves the path box untouched, since StorePath returns on empty input.
      string strInitialFolder = IsolateFolder(SingleInstance.ParseCommandLine());
      StorePath(strInitialFolder);
      SetButtonsActive(true);
    }

    /// <summary>
    /// Can be called from another thread; it re-invokes itself on the UI thread with the same
    /// argument before touching controls.
    /// </summary>
    public void ReceiveCommandLine(object text)
    {
      if (InvokeRequired)
      {
        Invoke(new ParameterizedThreadStart(ReceiveCommandLine), text);
        return;
      }
      Focus();
      StorePath(IsolateFolder((string)text));
    }

    /// <summary>
    /// While a scan runs, this only refreshes the progress label. Once the scanner clears
    /// searching, it finishes that scan on the UI thread, drops queue entry 0 and starts any
    /// request that is still queued.
    /// </summary>
    void m_labelUpdateTimer_Tick(object sender, EventArgs e)
    {
      if (searching == true)
      {
        itemList.ShowLabel(m_label);
        return;
      }
      EndSearchThread();
      lock (m_scans)
      {
        m_scans.RemoveAt(0);
        if (m_scans.Count > 0) StartSearchThread();
      }
    }
    #endregion

    void CheckForUpdates(bool force)
    {
      // The returned state is stored back into Settings; force is true only for Check Now.
      Settings.UpdateCheck = UpdateCheck.Execute(this, force, 
        Settings.UpdateCheck, VERSION,
        "http://www.renamer.example/updatecheck.shtml",
        "http://www.renamer.example/");
    }

    /// <summary>
    /// Builds the destination for full-list item `item`. For example, savePath "C:\Music" and item
    /// " a\b.mp3 " give "C:\Music\a\b.mp3". It throws on an invalid character, and Path.GetFullPath
    /// may throw or normalise segments such as "..".
    /// </summary>
    string GetFullItemPath(string savePath, int item)
    {
      string s = savePath;
      if (s.EndsWith("\\") == false) s += "\\";
      s += m_items.GetFullListItem(item).Trim();

      // Make sure there are no crazy characters in the name...
      for (int i = 0; i < INVALID_CHARS.Length; i++)
      {
        // The whole path is checked, including savePath. ':' and '\' are not in this list because
        // the drive part and subfolder names need them, and the platform's separator is skipped.
        if ((INVALID_CHARS[i] != Path.DirectorySeparatorChar) &&
          (s.IndexOf(INVALID_CHARS[i]) != -1)) throw new Exception(
          "Invalid character " + INVALID_CHARS[i]);
      }
      return Path.GetFullPath(s);
    }

    /// <summary>
    /// Shows a modal ProgressDialog that runs _Save and returns the Result that _Save sets.
    /// </summary>
    bool Save()
    {
      m_progressDialog = new ProgressDialog(_Save);
      m_progressDialog.ShowDialog(this);
      return m_progressDialog.Result;
    }

    /// <summary>
    /// Runs on the UI thread through Invoke and marks the failing entry by its full-list index.
    /// </summary>
    void showError()
    {
      MessageBox.Show(this, errorMessage, APP_TITLE, MessageBoxButtons.OK,
        MessageBoxIcon.Error);
      itemList.Focus();
      itemList.SetError(errorIndex);
    }

    void RenameDir(string src, string dest)
    {
      // Nothing is moved when the last segment, with its leading separator, is unchanged and the
      // paths differ only by letter case, because then only a parent folder's case changes.
      string srcName = src.Substring(src.LastIndexOf(Path.DirectorySeparatorChar));
      string destName = dest.Substring(dest.LastIndexOf(Path.DirectorySeparatorChar));
      if ((srcName == destName) && (string.Compare(src, dest, true) == 0)) return;
      // A direct move between names that differ only in case goes through a temporary name. For
      // example, "C:\a\Foo" to "C:\a\FOO" moves via "C:\a\Foo~", or "C:\a\Foo~~" if that already
      // exists.
      if (string.Compare(src, dest, true) == 0)
      {
        string strTempName = src;
        do
        {
          strTempName += "~";
        } while (Directory.Exists(strTempName));
        Directory.Move(src, strTempName);
        Directory.Move(strTempName, dest);
      }
      else Directory.Move(src, dest);
    }

    /// <summary>
    /// Moves every entry of m_files, not only the filtered ones, to its edited name. Both history
    /// stacks are cleared first, so nothing saved can be undone. The first failure stops the loop,
    /// and moves already made stay on disk.
    /// </summary>
    void _Save()
    {
      // Parent folders whose case was already fixed, so each one is renamed only once.
      SortedList<string, string> dirChanges = new SortedList<string, string>();
      m_undo.Clear();
      m_redo.Clear();
      bool success = true;
      for (int i = 0; i < m_files.Count; i++)
      {
        // Updates the progress text on entries 0, 100, 200 and so on; a failure to update it is
        // ignored.
        if (i % 100 == 0)
        {
          try
          {
            m_progressDialog.Progress = "Saving changes (" +
              i.ToString() + "/" +
              m_files.Count.ToString() + ")...";
          }
          catch (Exception)
          {
          }
        }
        try
        { // Output file...
          string srcPath = Path.GetFullPath(m_files[i].FullName);
          string destPath = GetFullItemPath(m_savePath, i);
          // Directory items end in a separator, so it is trimmed from both paths before they are
          // compared and moved.
          if (srcPath.EndsWith(Path.DirectorySeparatorChar.ToString())) srcPath =
            srcPath.Substring(0, srcPath.Length - 1);
          if (destPath.EndsWith(Path.DirectorySeparatorChar.ToString())) destPath =
            destPath.Substring(0, destPath.Length - 1);
          // Entries whose path did not change are skipped.
          if (srcPath != destPath)
          {
            // Creates the destination's parent so a name such as "new\x.txt" can place the entry
            // in a new subfolder.
            if (destPath.Contains(Path.DirectorySeparatorChar.ToString()))
              Directory.CreateDirectory(destPath.Substring(0,
                destPath.LastIndexOf(Path.DirectorySeparatorChar)));
            if (m_files[i] is DirectoryInfo)
            {
              RenameDir(srcPath, destPath);
              // m_files is updated after each move, so a later save starts from the new locations.
              m_files[i] = new DirectoryInfo(destPath);
            }
            else
            { // Fix any case changes in the destination dir path...
              // Example: "C:\M\abc\x.txt" to "C:\M\ABC\x.txt" has parents that differ only by
              // case. The loop renames "C:\M\abc" to "C:\M\ABC", then strips a segment from both,
              // gets "C:\M" twice and stops.
              string srcDirPath = srcPath.Substring(0, srcPath.LastIndexOf(Path.DirectorySeparatorChar));
              string destDirPath = destPath.Substring(0, destPath.LastIndexOf(Path.DirectorySeparatorChar));
              if ((srcDirPath != destDirPath) && (string.Compare(srcDirPath, destDirPath, true) == 0)
                && (dirChanges.ContainsKey(srcDirPath) == false))
              {
                dirChanges.Add(srcDirPath, destDirPath);
                while (srcDirPath != destDirPath)
                {
                  RenameDir(srcDirPath, destDirPath);
                  srcDirPath = srcDirPath.Substring(0, srcDirPath.LastIndexOf(Path.DirectorySeparatorChar));
                  destDirPath = destDirPath.Substring(0, destDirPath.LastIndexOf(Path.DirectorySeparatorChar));
                }
              }

              // Modify file...
              File.Move(srcPath, destPath);
              m_files[i] = new FileInfo(destPath);
            }
          }
        }
        catch (Exception e)
        {
          errorMessage = "Renaming encountered the following error:\r\n" + e.Message;
          errorIndex = i;
          success = false;
          break;
        }
      }
      if (success == true)
      {
        // In flatten mode, files may have left their subfolders, so empty folders under the save
        // root are removed.
        if (checkBoxRecurse.Checked == true)
        {
          m_progressDialog.Progress = "Pruning directories...";
          PruneDir(new DirectoryInfo(m_savePath));
        }
        // Clearing the scanned path forces the rescan invoked next to reload the list from disk.
        m_scannedPath = null;
        Invoke(new ThreadStart(ScanPath));
      }
      // Both flags end up true after a failure and false after a full success.
      m_changes = m_partialSave = !success;
      m_progressDialog.Result = success;
      if (success == false) Invoke(new ThreadStart(showError));
    }

    bool CheckForErrors()
    {
      return true;
    }

    /// <summary>
    /// Clearing the search and replace boxes drops the filter and the preview through their
    /// TextChanged handlers, so every entry is checked. Each full-list entry is validated before
    /// anything on disk is touched; the first invalid one is reported and selected, and nothing is
    /// saved. Returns true only when Save succeeds.
    /// </summary>
    bool PreviewAndSave()
    {
      m_savePath = comboBoxPath.Text;
      comboBoxSearch.Text = string.Empty;
      comboBoxReplace.Text = string.Empty;
      if (comboBoxSearch.Focused == false) comboBoxSearch.Focus();
      lock (m_items)
      {
        string s = "";
        int itemIndex = -1;
        for (int i = 0; i < m_items.FullCount; i++)
        {
          itemIndex = i;
          try
          {
            GetFullItemPath(m_savePath, i); // pass to check for errors
          }
          catch (Exception e)
          {
            s = e.Message;
          }
          if (s.Length > 0) break;
        }
        if (s.Length > 0)
        {
          itemList.Focus();
          MessageBox.Show(this, "Please fix the following condition:\r\n" + s,
           APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          itemList.SetError(itemIndex);
        }
        else if (Save() == true) return true;
      }
      return false;
    }

    /// <summary>
    /// Works depth first, so a chain of nested empty folders is removed from the bottom up. The
    /// root itself is never deleted, and every error is ignored.
    /// </summary>
    void PruneDir(DirectoryInfo di)
    {
      try
      {
        DirectoryInfo[] childDirs = di.GetDirectories();
        foreach (DirectoryInfo childDir in childDirs)
        {
          PruneDir(childDir);
          try
          {
            if (FindFiles.DirHasFiles(childDir.FullName) == false) childDir.Delete();
          }
          catch (Exception)
          {
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// With all set, pops every snapshot back to the oldest one, which is what Cancel Changes does.
    /// Each replaced list goes onto the redo stack. The subset filter is switched off, and the
    /// search boxes are cleared outside the lock.
    /// </summary>
    void Undo(bool all)
    {
      bool refreshRequired = false;
      lock (m_items)
      {
        if (m_undo.Count > 0)
        {
          do
          {
            m_redo.Add(m_items);
            m_items = m_undo[m_undo.Count - 1];
            m_undo.Remove(m_items);
          } while ((all == true) && (m_undo.Count > 0));
          // Changes count as gone only when the stack is empty and no save stopped partway.
          if ((m_undo.Count == 0) && (m_partialSave == false)) m_changes = false;
          m_items.UseSubset(false);
          SetButtonsActive(true);
          UpdateResultsTotal();
          refreshRequired = true;
        }
      }
      if (refreshRequired == true)
      {
        comboBoxSearch.Text = "";
        comboBoxReplace.Text = "";
        itemList.UpdateItems(m_items, false);
        UpdateModificationCount();
      }
    }

    /// <summary>
    /// Mirrors Undo for one step, moving the current list onto the undo stack and marking the list
    /// as changed.
    /// </summary>
    void Redo()
    {
      bool refreshRequired = false;
      lock (m_items)
      {
        if (m_redo.Count > 0)
        {
          m_changes = true;
          m_undo.Add(m_items);
          m_items = m_redo[m_redo.Count - 1];
          m_redo.Remove(m_items);
          m_items.UseSubset(false);
          SetButtonsActive(true);
          UpdateResultsTotal();
          refreshRequired = true;
        }
      }
      if (refreshRequired == true)
      {
        comboBoxSearch.Text = "";
        comboBoxReplace.Text = "";
        itemList.UpdateItems(m_items, false);
        UpdateModificationCount();
      }
    }

    /// <summary>
    /// Applies the replacement to each visible entry, ignoring case. It returns false, changing
    /// nothing, when the search text is empty or a scan is running.
    /// </summary>
    bool PerformReplace()
    {
      bool bUseRegExp = checkBoxRegExp.Checked;
      string searchString = comboBoxSearch.Text;
      string replaceString = comboBoxReplace.Text;
      if ((searchString.Length > 0) && (searching == false))
      {
        for (int i = 0; i < m_items.Count; i++)
        {
          string s = m_items[i];
          if (bUseRegExp == true)
          {
            // An invalid pattern throws here; this method does not catch it.
            s = Regex.Replace(s, searchString, replaceString,
              RegexOptions.IgnoreCase);
          }
          else
          {
            int searchIndex = 0;
            while (searchIndex < s.Length)
            {
              int n = s.IndexOf(searchString, searchIndex, StringComparison.CurrentCultureIgnoreCase);
              if (n == -1) searchIndex = s.Length;
              else
              {
                s = s.Substring(0, n) + replaceString + s.Substring(n + searchString.Length);
                // The search resumes after the inserted text, so the replacement is never scanned
                // again. For example, "aa" with "a" replaced by "ab" becomes "aba", then "abab",
                // and the loop stops at the end.
                searchIndex = n + replaceString.Length;
              }
            }
          }
          m_items[i] = s;
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Pushes a copy of the current list before an edit and clears redo, since a new edit ends any
    /// redo chain.
    /// </summary>
    public void StoreUndo()
    {
      m_redo.Clear();
      m_undo.Add(m_items.Clone());
      m_changes = true;
      SetButtonsActive(true);
    }

    /// <summary>
    /// Preview mode is switched off first so the snapshot and the replacement act on the real
    /// names. A snapshot is stored even when nothing is replaced. Used terms go to the top of both
    /// histories, and clearing the search box removes the filter through TextChanged.
    /// </summary>
    void buttonConfirm_Click(object sender, EventArgs e)
    {
      string s1, s2;
      lock (m_items)
      {
        m_items.UsePreview(false);
        StoreUndo();
        if (PerformReplace() == true)
        {
          s1 = comboBoxSearch.Text;
          s2 = comboBoxReplace.Text;
          comboBoxSearch.Text = string.Empty;
          comboBoxReplace.Text = string.Empty;
          comboBoxSearch.Items.Insert(0, s1);
          comboBoxReplace.Items.Insert(0, s2);
          comboBoxSearch.Focus();
        }
      }
      itemList.UpdateItems(m_items, false);
      UpdateModificationCount();
    }

    /// <summary>
    /// The dialog starts at the current path if it exists, otherwise at the C drive root. An
    /// exception clears the path box, and that change starts a rescan.
    /// </summary>
    void Browse()
    {
      try
      {
        FolderBrowserDialog fbd = new FolderBrowserDialog();
        fbd.RootFolder = Environment.SpecialFolder.Desktop;
        fbd.Description = "Please select a folder...";
        fbd.SelectedPath = isPathBoxValid() == true ? 
          ValidatePath(comboBoxPath.Text) : "C:\\";
        fbd.ShowNewFolderButton = false;
        if (fbd.ShowDialog(this) == DialogResult.OK) StorePath(fbd.SelectedPath);
      }
      catch (Exception)
      {
        comboBoxPath.Text = "";
      }
    }

    void buttonBrowse_Click(object sender, EventArgs e)
    {
      Browse();
    }

    bool isPathBoxValid()
    {
      return Directory.Exists(ValidatePath(comboBoxPath.Text));
    }

    /// <summary>
    /// Returns an empty string when Path.GetFullPath throws, for example on empty input.
    /// </summary>
    string ValidatePath(string s)
    {
      string validated = "";
      try
      {
        validated = Path.GetFullPath(s);
      }
      catch (Exception)
      {
      }
      return validated;
    }

    void ResetPath()
    {
      comboBoxPath.Text = "";
    }

    void ResetSearch()
    {
      comboBoxSearch.Text = "";
    }

    void ResetReplace()
    {
      comboBoxReplace.Text = "";
    }

    void comboBoxPath_Enter(object sender, EventArgs e)
    {
      comboBoxPath.SelectAll();
    }

    void comboBoxSearch_Enter(object sender, EventArgs e)
    {
      comboBoxSearch.SelectAll();
    }

    /// <summary>
    /// Turning preview on applies the pending replacement to the preview names, and turning it off
    /// shows the real names again. Nothing happens while the scanner thread is filling the list.
    /// </summary>
    void UpdatePreview(bool use)
    {
      if (searching == false)
      {
        lock (m_items)
        {
          m_items.UsePreview(use);
          if (use == true) PerformReplace();
        }
        itemList.UpdateItems(m_items, false);
      }
    }

    void comboBoxReplace_Enter(object sender, EventArgs e)
    {
      comboBoxReplace.SelectAll();
      UpdatePreview(true);
    }

    void comboBoxReplace_TextChanged(object sender, EventArgs e)
    {
      // Preview is shown only while there is search text.
      UpdatePreview(comboBoxSearch.Text.Length > 0);
    }

    void comboBoxReplace_Leave(object sender, EventArgs e)
    {
      UpdatePreview(false);
    }

    void ScanPath()
    {
      string strPath = comboBoxPath.Text;
      // Turns a bare drive such as "C:" into "C:\", so the drive root is scanned rather than that
      // drive's current folder.
      strPath = strPath.Replace(":", ":\\");
      strPath = ValidatePath(strPath);
      bool start = false;
      lock (m_scans)
      {
        m_path = strPath;
        // Only the first request starts the scanner; later requests are queued, and the running
        // scan notices them through the queue count.
        if (m_scans.Count == 0) start = true;
        m_scans.Add(m_path);
      }
      if (start == true)
      {
        comboBoxSearch.Text = string.Empty;
        comboBoxReplace.Text = string.Empty;
        UpdateModificationCount();
        StartSearchThread();
      }
    }

    /// <summary>
    /// searching is set before the timer starts, so the first tick cannot end the scan early. An
    /// empty path is handled inline, because the DirectoryInfo error is caught and the list stays
    /// empty.
    /// </summary>
    void StartSearchThread()
    {
      groupBoxResults.Text = "Searching...";
      searching = true;
      m_label = "";
      itemList.ShowLabel("");
      SetButtonsActive(true);
      m_labelUpdateTimer.Start();
      if (m_path.Length == 0) RunScanPath();
      else
      {
        Thread starter = new Thread(RunScanPath);
        starter.Start();
      }
    }

    /// <summary>
    /// Runs on the UI thread. It re-applies the filter and counts to the new list and restores the
    /// preview if the replace box has focus.
    /// </summary>
    void EndSearchThread()
    {
      itemList.HideLabel();
      UpdateSearch();
      UpdateResultsTotal();
      m_labelUpdateTimer.Stop();
      UpdatePreview(comboBoxReplace.Focused);
    }

    /// <summary>
    /// Trims the queue to the newest request and skips the scan if that path was just completed. If
    /// another request arrives during a scan, ScanPathRecurse stops early and the loop runs again
    /// with m_scannedPath cleared. One queue entry is always left for the timer to remove.
    /// </summary>
    void RunScanPath()
    {
      bool repeat = true;
      while ((repeat == true) && (IsDisposed == false))
      {
        repeat = false;
        string newPath = null;
        lock (m_scans)
        {
          while (m_scans.Count > 1) m_scans.RemoveAt(0);
          if (m_scans[0] != m_scannedPath) newPath = m_scans[0];
        }
        if (newPath != null)
        {
          m_files.Clear();
          m_items.Clear();
          ScanPathRecurse(newPath, "");
        }
        if (newPath != null)
        {
          lock (m_scans)
          {
            if (m_scans.Count > 1)
            {
              repeat = true;
              m_scannedPath = null;
            }
            else m_scannedPath = newPath;
          }
        }
      }
      // Cleared last because the timer treats this flag as the sign that the scan has finished.
      searching = false;
    }

    /// <summary>
    /// Treats focus in the list as a sign that edits may be pending.
    /// </summary>
    public void SetButtonsActive(bool global)
    {
      SetButtonsActive(global, itemList.Focused);
    }

    public void SetButtonsActive(bool global, bool changesMade)
    {
      SetButtonsActive(global, changesMade, searching);
    }

    /// <summary>
    /// A true global enables undo, redo, save and cancel in the menu whatever the state, which
    /// menuStrip_MenuDeactivate uses. MenuActivate passes false so the open menu shows the real
    /// state. buttonSaveChanges passes true for searching to disable everything during a save.
    /// </summary>
    public void SetButtonsActive(bool global, bool changesMade, bool searching)
    {
      buttonConfirm.Enabled = ((searching == false) &&
        (comboBoxSearch.Text.Length > 0) && (m_items.Count > 0));
      browseToolStripMenuItem.Enabled = searching == false;
      editToolStripMenuItem.Enabled = searching == false;
      editInNotepadToolStripMenuItem.Enabled = ((searching == false) &&
        (m_items.Count > 0));
      initialCapsToolStripMenuItem.Enabled = ((searching == false) &&
        (m_items.Count > 0));
      standardASCIIToolStripMenuItem.Enabled = ((searching == false) &&
        (m_items.Count > 0));
      undoToolStripMenuItem.Enabled = ((searching == false) &&
        ((m_undo.Count > 0) || (global == true)));
      redoToolStripMenuItem.Enabled = ((searching == false) &&
        ((m_redo.Count > 0) || (global == true)));
      settingsToolStripMenuItem.Enabled = searching == false;
      saveToolStripMenuItem.Enabled = ((searching == false) &&
        ((m_changes == true) || (global == true)));
      cancelChangesToolStripMenuItem.Enabled = ((searching == false) &&
        ((m_undo.Count > 0) || (global == true)));
      buttonSaveChanges.Enabled = ((searching == false)
        && ((m_changes == true) || (changesMade == true)));
      buttonCancelChanges.Enabled = ((searching == false)
        && ((m_undo.Count > 0) || (changesMade == true)));
    }

    /// <summary>
    /// strBase is the scan root and s is the relative subfolder, so entries are stored relative to
    /// the root. For example, with flatten on, "C:\M\a\b.txt" becomes "a\b.txt". Without flatten,
    /// folders are listed with a trailing "\" instead of being entered. An unreadable folder is
    /// skipped silently.
    /// </summary>
    void ScanPathRecurse(string strBase, string s)
    {
      string strFilePath = strBase;
      if (s.Length > 0)
      {
        if (strFilePath.EndsWith("\\") == false) strFilePath += "\\";
        strFilePath += s;
      }
      try
      {
        m_label = strFilePath;
        DirectoryInfo di = new DirectoryInfo(strFilePath);
        if (s.Length > 0) s += "\\";
        FileSystemInfo[] fsiChildren = di.GetFileSystemInfos();
        foreach (FileSystemInfo fsi in fsiChildren)
        {
          // Stops when the form is gone or a newer scan is queued.
          if ((IsDisposed == true) || (m_scans.Count > 1)) return;
          if ((Settings.ShowHidden == true) ||
              ((fsi.Attributes & (FileAttributes.Hidden | FileAttributes.System)) == 0))
          {
            if (fsi is DirectoryInfo)
            {
              if (checkBoxRecurse.Checked == true) 
                ScanPathRecurse(strBase, s + fsi.Name);
              else
              {
                m_files.Add(fsi);
                m_items.Add(s + fsi.Name + "\\");
              }
            }
            else
            {
              m_files.Add(fsi);
              m_items.Add(s + fsi.Name);
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Asks only when there are unsaved changes, with No as the default. Accepting clears both
    /// stacks and both flags.
    /// </summary>
    bool DiscardChanges()
    {
      bool canChange = true;
      if (m_changes == true) canChange = (MessageBox.Show(this,
        "This will discard changes. Are you sure?", APP_TITLE,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
        MessageBoxDefaultButton.Button2) == DialogResult.Yes);
      if (canChange == true)
      {
        m_undo.Clear();
        m_redo.Clear();
        m_changes = m_partialSave = false;
      }
      return canChange;
    }

    void comboBoxPath_TextChanged(object sender, EventArgs e)
    {
      // The comparison ignores case. Reverting the text fires this handler again, but the texts
      // then match, so it does not loop.
      if (string.Compare(comboBoxPath.Text, m_scannedPath, true) != 0)
      {
        if (DiscardChanges() == true)
        {
          ScanPath();
          return;
        }
        comboBoxPath.Text = m_scannedPath; // Revert!
      }
    }

    void checkBoxRecurse_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxRecurse.Checked != m_scannedRecurse)
      {
        if (DiscardChanges() == true)
        {
          m_scannedRecurse = checkBoxRecurse.Checked;
          m_scannedPath = null;
          ScanPath();
          return;
        }
        // Setting the box back fires this handler again, which then does nothing.
        checkBoxRecurse.Checked = m_scannedRecurse;
      }
    }

    void comboBoxSearch_TextChanged(object sender, EventArgs e)
    {
      if (searching == false) UpdateSearch();
    }

    void checkBoxRegExp_CheckedChanged(object sender, EventArgs e)
    {
      // The path is unchanged, so RunScanPath skips the disk scan, but the timer still runs
      // EndSearchThread, which re-filters with the new matching mode.
      ScanPath();
      comboBoxSearch.Focus();
    }

    /// <summary>
    /// Gives for example "Results (5 / 20)" when a filter shows 5 of 20 entries, and plain
    /// "Results" before any scan completes.
    /// </summary>
    void UpdateResultsTotal()
    {
      string s = "Results";
      if (m_scannedPath != null)
      {
        s += " (" + m_items.Count;
        if (m_items.Count != m_items.FullCount) s += " / " + m_items.FullCount;
        s += ")";
      }
      groupBoxResults.Text = s;
    }

    /// <summary>
    /// Rebuilds the subset by matching each full-list entry, ignoring case.
    /// </summary>
    void UpdateSearch()
    {
      lock (m_items)
      {
        bool useRegExp = checkBoxRegExp.Checked;
        string searchString = comboBoxSearch.Text;
        m_items.UseSubset(searchString.Length > 0);
        if (searchString.Length > 0)
        {
          for (int i = 0; i < m_items.FullCount; i++)
          {
            bool isMatch = true;
            string s = m_items.GetFullListItem(i);
            if (useRegExp == true)
            {
              try
              {
                isMatch = Regex.IsMatch(s, searchString, RegexOptions.IgnoreCase);
              }
              catch (Exception)
              {
                // An invalid pattern keeps subset mode on and stops matching, so the list stays
                // filtered while the pattern is incomplete.
                m_items.UseSubset(true);
                break;
              }
            }
            else isMatch = s.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) != -1;
            if (isMatch == true) m_items.AddSubsetItem(i);
          }
        }
      }
      itemList.UpdateItems(m_items, true);
      SetButtonsActive(true);
      UpdateResultsTotal();
    }

    /// <summary>
    /// A configured editor comes first, then Notepad++ under Program Files if it exists, then the
    /// system Notepad.
    /// </summary>
    string GetNotepadProgram()
    {
      if (Settings.Editor.Length > 0) return Settings.Editor;

      string strNPPProgram = Environment.GetEnvironmentVariable("ProgramFiles") + 
        @"\Notepad++\notepad++.exe";
      string strNotepad = Environment.GetEnvironmentVariable("SystemRoot") + @"\notepad.exe";
      if (File.Exists(strNPPProgram)) return strNPPProgram;
      return strNotepad;
    }

    void DeselectPreview()
    {
      // Moving focus out of the replace box fires its Leave handler, which turns the preview off
      // before the names are edited.
      if (comboBoxReplace.Focused == true) comboBoxSearch.Focus();
    }

    /// <summary>
    /// Writes the visible names one per line to a temporary file with no final newline and waits
    /// for the modal RunDialog. It then reads the lines back in order. A blank or missing line
    /// keeps the old name, and extra lines are ignored. Any error is swallowed after the undo
    /// snapshot was already stored.
    /// </summary>
    void EditInNotepad()
    {
      lock (m_items)
      {
        if (m_items.Count > 0)
        {
          try
          {
            StoreUndo();
            DeselectPreview();
            string tempfile = Path.GetTempFileName();
            StreamWriter sw = File.AppendText(tempfile);
            for (int i = 0; i < m_items.Count; i++)
            {
              sw.Write(m_items[i]);
              if (i < m_items.Count - 1) sw.WriteLine();
            }
            sw.Close();
            ProcessStartInfo psi = new ProcessStartInfo(GetNotepadProgram(), "\"" + tempfile + '"');
            psi.CreateNoWindow = true;

            RunDialog dlg = new RunDialog(psi);
            dlg.ShowDialog(this);

            StreamReader sr = File.OpenText(tempfile);
            for (int i = 0; i < m_items.Count; i++)
            {
              string s = sr.ReadLine();
              if ((s != null) && (s.Length > 0)) m_items[i] = s;
            }
            sr.Close();
            File.Delete(tempfile);
            itemList.UpdateItems(m_items, false);
            UpdateModificationCount();
          }
          catch (Exception)
          {
          }
        }
      }
    }

    void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      About aboutDialog = new About();
      aboutDialog.ShowDialog(this);
    }

    void regularExpressionsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_regExHelp.Show();
      m_regExHelp.Focus();
    }

    void undoToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Undo(false);
    }

    void redoToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Redo();
    }

    void editInNotepadToolStripMenuItem_Click(object sender, EventArgs e)
    {
      EditInNotepad();
    }

    void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_changes == true)
      {
        // Cancel is the default. Yes closes only if the save succeeds.
        DialogResult dr = MessageBox.Show(this, "Save changes?", APP_TITLE,
          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
          MessageBoxDefaultButton.Button3);
        if (dr == DialogResult.Yes)
        {
          if (PreviewAndSave() == false) e.Cancel = true;
        }
        else if (dr == DialogResult.Cancel) e.Cancel = true;
      }
    }

    void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Close();
    }

    void saveToolStripMenuItem_Click(object sender, EventArgs e)
    {
      PreviewAndSave();
    }

    void autoDetectEditorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Settings.Editor = "";
    }

    void browseEditorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Title = "Choose External Notepad";
      ofd.CheckFileExists = true;
      ofd.Filter = "Executable files (*.exe)|*.exe";
      ofd.InitialDirectory = Environment.GetEnvironmentVariable("ProgramFiles");
      if (ofd.ShowDialog(this) == DialogResult.OK)
      {
        Settings.Editor = ofd.FileName;
      }
    }

    /// <summary>
    /// Capitalises the first letter or digit of each word before the last '.', and an apostrophe
    /// does not start a new word. "don't stop.mp3" becomes "Don't Stop.mp3" and "x.tar.gz" becomes
    /// "X.tar.gz". A digit starts a word, so "2nd" stays as it is. The same string is returned when
    /// nothing changes.
    /// </summary>
    public static string ApplyInitialCaps(string s)
    {
      char[] charArray = s.ToCharArray();
      bool modified = false;
      bool firstCharacter = true;
      int extIndex = s.LastIndexOf('.');
      if (extIndex == -1) extIndex = s.Length;
      for (int i = 0; i < extIndex; i++)
      {
        char c = charArray[i];
        if (char.IsLetterOrDigit(c))
        {
          if ((firstCharacter == true) && (char.IsLower(c) == true))
          {
            charArray[i] = char.ToUpper(c);
            modified = true;
          }
          firstCharacter = false;
        }
        else if (c != '\'') firstCharacter = true;
      }
      if (modified == false)return s;
      return new string(charArray);
    }

    /// <summary>
    /// Walks from the end so a longer replacement never shifts characters that are still to be
    /// visited. A control or non-ASCII character missing from both tables becomes "_".
    /// </summary>
    string ApplyStandardASCII(string s, ref DialogResult conversionResult)
    {
      for (int i = s.Length - 1; i >= 0; i--)
      {
        char c = s[i];
        List<string> conversions = new List<string>();
        for(int j = 0; j < CONVERT_FROM_CHAR.Length; j++)
        {
          if (c == CONVERT_FROM_CHAR[j])
            conversions.Add(CONVERT_TO_CHAR[j].ToString());
        }
        for (int j = 0; j < CONVERT_FROM_STRING.Length; j++)
        {
          if (c == CONVERT_FROM_STRING[j])
            conversions.Add(CONVERT_TO_STRING[j]);
        }
        if (conversions.Count == 0)
        {
          if ((c < 32) || (c >= 127)) conversions.Add("_");
        }
        if (conversions.Count > 0)
        {
          string conversion = conversions[0];
          // The answer is asked once per run through the ref argument. Yes picks the longer
          // candidate, No the single-character one, and Cancel leaves every such character as it
          // is for the rest of the run.
          if (conversions.Count > 1)
          { // a conversion choice was encountered! Bring in the asker...
            if (conversionResult == DialogResult.None)
            {
              conversionResult = MessageBox.Show(this, 
                "Use German-style umlaut conversion?", "Conversion",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);
            }
            if (conversionResult == DialogResult.Yes)
            {
              if (conversions[1].Length > 1) conversion = conversions[1];
            }
            else if (conversionResult == DialogResult.No)
            {
              if (conversions[1].Length == 1) conversion = conversions[1];
            }
            else if (conversionResult == DialogResult.Cancel) conversion = null;
          }
          if (conversion != null)
            s = s.Substring(0, i) + conversion + s.Substring(i + 1);
        }
      }
      return s;
    }

    void initialCapsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      StoreUndo();
      DeselectPreview();
      // m_items.Count covers only the visible entries, so a filter limits the change to matching
      // names.
      for (int i = 0; i < m_items.Count; i++)
      {
        m_items[i] = ApplyInitialCaps(m_items[i]);
      }
      itemList.UpdateItems(m_items, false);
      UpdateModificationCount();
    }

    void standardASCIIToolStripMenuItem_Click(object sender, EventArgs e)
    {
      StoreUndo();
      DeselectPreview();
      DialogResult conversionResult = DialogResult.None;
      for (int i = 0; i < m_items.Count; i++)
      {
        m_items[i] = ApplyStandardASCII(m_items[i], ref conversionResult);
      }
      itemList.UpdateItems(m_items, false);
      UpdateModificationCount();
    }

    void browseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Browse();
    }

    void comboBoxPath_Leave(object sender, EventArgs e)
    {
      // A path goes into the history only if its scan found entries.
      if (m_items.FullCount > 0) StorePath(comboBoxPath.Text);
    }

    void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Save settings...
      string[] paths = new string[0];
      // With history storage off, an empty history is saved, which erases any earlier one.
      if (Settings.StoreHistory == true)
      {
        paths = new string[comboBoxPath.Items.Count];
        for (int i = 0; i < comboBoxPath.Items.Count; i++)
          paths[i] = (string)comboBoxPath.Items[i];
      }
      Settings.PathHistory = paths;
      Settings.Save();
      SingleInstance.Disconnect();
    }

    void StorePath(string s)
    {
      if (s.Length == 0) return;
      // Moves the path to the top of the history, which is capped at MAX_HISTORY (32) entries.
      // The older entry is removed after the insert, so that a selected one keeps the path text.
      if (comboBoxPath.Items.IndexOf(s) != 0)
      {
        comboBoxPath.Items.Insert(0, s);
        for (int i = comboBoxPath.Items.Count - 1; i > 0; i--)
          if ((string)comboBoxPath.Items[i] == s) comboBoxPath.Items.RemoveAt(i);
      }
      while (comboBoxPath.Items.Count > MAX_HISTORY)
        comboBoxPath.Items.RemoveAt(comboBoxPath.Items.Count - 1);
      // Selecting the first entry changes the path text, which fires TextChanged and starts a
      // scan. Mono keeps the selected index when an entry is inserted above it, so there the
      // text is set directly.
      if (comboBoxPath.SelectedIndex != 0) comboBoxPath.SelectedIndex = 0;
      else if (comboBoxPath.Text != s) comboBoxPath.Text = s;
      // Moves focus to the search box after the path is set.
      comboBoxSearch.Select();
    }

    void storeHistoryToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Settings.StoreHistory = !Settings.StoreHistory;
    }

    void showHiddenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (DiscardChanges() == true)
      {
        Settings.ShowHidden = !Settings.ShowHidden;
        m_scannedPath = null;
        ScanPath();
      }
    }

    /// <summary>
    /// Syncs check marks with Settings each time a menu opens.
    /// </summary>
    void menuStrip_MenuActivate(object sender, EventArgs e)
    {
      autoDetectEditorToolStripMenuItem.Checked = Settings.Editor.Length == 0;
      browseEditorToolStripMenuItem.Checked = Settings.Editor.Length > 0;
      browseEditorToolStripMenuItem.Text = "Browse..." +
        (Settings.Editor.Length == 0 ? "" : " (" + Settings.Editor + ")");
      storeHistoryToolStripMenuItem.Checked = Settings.StoreHistory;
      showHiddenToolStripMenuItem.Checked = Settings.ShowHidden;
      checkWeeklyToolStripMenuItem.Checked = Settings.CheckWeekly;
      SetButtonsActive(false);
    }

    void menuStrip_MenuDeactivate(object sender, EventArgs e)
    {
      SetButtonsActive(true);
    }

    void checkNowToolStripMenuItem_Click(object sender, EventArgs e)
    {
      CheckForUpdates(true);
    }

    void checkWeeklyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Settings.CheckWeekly = !Settings.CheckWeekly;
    }

    void linkLabelRegEx_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      m_regExHelp.Show();
      m_regExHelp.Focus();
    }

    void tipsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Tips tipsBox = new Tips();
      tipsBox.ShowDialog(this);
    }

    void cancelChangesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Undo(true);
    }

    void buttonSaveChanges_Click(object sender, EventArgs e)
    {
      DeselectPreview();
      // Passing true for searching disables every control while the save runs; the state is
      // restored afterwards.
      SetButtonsActive(true, true, true);
      PreviewAndSave();
      SetButtonsActive(true);
    }

    void buttonCancelChanges_Click(object sender, EventArgs e)
    {
      Undo(true);
    }

    void itemList_Enter(object sender, EventArgs e)
    {
      SetButtonsActive(true, true);
    }

    void itemList_Leave(object sender, EventArgs e)
    {
      SetButtonsActive(true, false);
    }

    void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DeselectPreview();
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < m_items.Count; i++)
        sb.AppendLine(m_items[i]);
      // SetText refuses empty text, so an empty list clears the clipboard.
      if (sb.Length > 0) Clipboard.SetText(sb.ToString());
      else Clipboard.Clear();
    }

    /// <summary>
    /// Only the first dropped item is used, and a file stands for its folder.
    /// </summary>
    void comboBoxPath_DragDrop(object sender, DragEventArgs e)
    {
      string[] filenames = e.Data.GetData(
        DataFormats.FileDrop, true) as string[];
      if ((filenames != null) && (filenames.Length > 0))
        StorePath(IsolateFolder(filenames[0]));
    }

    void comboBoxPath_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
        e.Effect =  DragDropEffects.Link;
    }

    void pictureBoxRefresh_Click(object sender, EventArgs e)
    {
      // Refreshes only after a scan; clearing the scanned path forces the scan to run again.
      if ((m_scannedPath != null) && (m_scannedPath.Length > 0))
      {
        if (DiscardChanges() == true)
        {
          m_scannedPath = null;
          ScanPath();
          return;
        }
      }
    }

    bool initialLayout = true;
    void MainForm_Layout(object sender, LayoutEventArgs e)
    {
      if (initialLayout == true)
      {
        // Only the first layout pass sizes the form to half the primary screen, for example
        // 960x540 on 1920x1080.
        Width = Screen.PrimaryScreen.Bounds.Width / 2;
        Height = Screen.PrimaryScreen.Bounds.Height / 2;
        initialLayout = false;
      }
    }

    /// <summary>
    /// Counts full-list entries that differ from the oldest snapshot, which is the state after the
    /// last save or discard; with no snapshot it shows 0. It marshals itself to the UI thread when
    /// needed.
    /// </summary>
    public void UpdateModificationCount()
    {
      if (InvokeRequired == true)
      {
        Invoke(new ThreadStart(UpdateModificationCount));
        return;
      }
      int modifications = 0;
      if (m_undo.Count > 0)
      {
        for (int i = 0; i < m_items.FullCount; i++)
          if (m_items.GetFullListItem(i) != m_undo[0].GetFullListItem(i))
            modifications++;
      }
      labelModifications.Text = "Modifications: " + modifications;
    }
  }
}
