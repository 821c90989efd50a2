/*
 * Drives the main window end to end through its event handlers. Each test writes files into a
 * scratch folder, starts the form, lists the folder and checks the shown names, the result and
 * modification labels, the disk, and the dialog texts collected in m_said. Answer sets the reply
 * before each click that raises a message box. Tests that run outside programs use the stubs
 * folder: a notepad script steered by NOTEPAD_SED, and a Python update server reached as the web
 * proxy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NUnit.Framework;

namespace RenPhoric.Tests
{
  [TestFixture]
  public class JobTests : Harness
  {
    /// <summary>
    /// Resolves to a stubs folder two levels above the build output, so the tests expect that
    /// layout.
    /// </summary>
    static readonly string STUBS = Path.GetFullPath(Path.Combine(BIN, "../../stubs"));

    [Test]
    public void StartWithAFileListsItsFolder()
    {
      // nunit-console's first argument is this test assembly, a file, so the start lists its folder.
      Start();
      string file = Path.GetFullPath(Environment.GetCommandLineArgs()[1]);
      Assert.AreEqual(Path.GetDirectoryName(file), Text("comboBoxPath"));
      Assert.Contains(Path.GetFileName(file), Shown());
      // With no filter the label shows only the plain count.
      Assert.AreEqual("Results (" + Shown().Length + ")", Text("groupBoxResults"));
    }

    [Test]
    public void SecondStartHandsItsPathToTheRunningWindow()
    {
      Files("a.txt", "sub/b.txt");
      Start();
      SingleInstance.Listen(m_form);
      // The second instance is started under mono with a file inside sub. The running window
      // should therefore list sub, not the scratch folder.
      Process second = Process.Start("mono", "\"" + Path.Combine(BIN, "RenPhoric.exe") + "\" \"" +
        Path.Combine(m_dir, "sub/b.txt") + "\"");
      // Waits for both the exit and the list shrinking to b.txt, because the hand-off reaches the
      // first window only after a while.
      Until(delegate { return (second.HasExited == true) && (Shown().Length == 1); });
      Assert.AreEqual(0, second.ExitCode);
      Assert.AreEqual(new string[] { "b.txt" }, Shown());
      Assert.AreEqual(Path.Combine(m_dir, "sub"), Text("comboBoxPath"));
    }

    [Test]
    public void ListsATypedPathADropAHistoryPickAndARefresh()
    {
      Files("a.txt", "sub/b.txt");
      Start();
      List(m_dir);
      // Without flattening, a subfolder shows as its name with a trailing backslash.
      CollectionAssert.AreEquivalent(new string[] { "a.txt", "sub\\" }, Shown());
      Assert.AreEqual("Results (2)", Text("groupBoxResults"));
      IDataObject drop = new DataObject(DataFormats.FileDrop, new string[] { Path.Combine(m_dir, "sub/b.txt") });
      // The drop handler is called directly with a file. Like a start, a dropped file lists its
      // folder.
      Call(m_form, "comboBoxPath_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
      WaitScan();
      Assert.AreEqual(new string[] { "b.txt" }, Shown());
      ComboBox path = Get<ComboBox>("comboBoxPath");
      path.SelectedIndex = path.Items.IndexOf(m_dir);
      WaitScan();
      // c.txt is created after listing, so only the refresh brings it in.
      Files("c.txt");
      Click("pictureBoxRefresh_Click");
      WaitScan();
      CollectionAssert.AreEquivalent(new string[] { "a.txt", "c.txt", "sub\\" }, Shown());
    }

    [Test]
    public void FlattenListsTheFilesOfEverySubfolder()
    {
      Files("a.txt", "sub/b.txt", "sub/deep/c.txt");
      Start();
      List(m_dir);
      Get<CheckBox>("checkBoxRecurse").Checked = true;
      WaitScan();
      // Nested files are named by relative path with backslashes, although Files was given forward
      // slashes.
      CollectionAssert.AreEquivalent(new string[] { "a.txt", "sub\\b.txt", "sub\\deep\\c.txt" }, Shown());
    }

    [Test]
    public void OptionsAreRememberedAcrossARestart()
    {
      Files("a.txt", ".hidden");
      Start();
      List(m_dir);
      // .hidden counts as hidden, so it appears only after Show Hidden is switched on.
      Assert.AreEqual(new string[] { "a.txt" }, Shown());
      Click("showHiddenToolStripMenuItem_Click");
      WaitScan();
      Assert.AreEqual(2, Shown().Length);
      Click("checkWeeklyToolStripMenuItem_Click");
      Click("storeHistoryToolStripMenuItem_Click");
      // The three toggles must survive this restart: hidden files still shown, weekly checks on,
      // history storing off.
      Start();
      List(m_dir);
      Assert.AreEqual(2, Shown().Length);
      // The check marks are read after menuStrip_MenuActivate runs, as it would when the menu
      // opens.
      Click("menuStrip_MenuActivate");
      Assert.IsTrue(Get<ToolStripMenuItem>("showHiddenToolStripMenuItem").Checked);
      Assert.IsTrue(Get<ToolStripMenuItem>("checkWeeklyToolStripMenuItem").Checked);
      Assert.IsFalse(Get<ToolStripMenuItem>("storeHistoryToolStripMenuItem").Checked);
    }

    [Test]
    public void SearchFiltersPlainlyOrByRegularExpression()
    {
      Files("Apple.txt", "banana.txt", "cherry.txt");
      Start();
      List(m_dir);
      ComboBox search = Get<ComboBox>("comboBoxSearch");
      // Plain search ignores case, so "AN" matches banana.txt. The label then reads shown / total,
      // here 1 / 3.
      search.Text = "AN";
      Assert.AreEqual(new string[] { "banana.txt" }, Shown());
      Assert.AreEqual("Results (1 / 3)", Text("groupBoxResults"));
      Get<CheckBox>("checkBoxRegExp").Checked = true;
      WaitScan();
      // ^(a|c).*t$ also matches Apple.txt, so regular expressions ignore case too.
      search.Text = "^(a|c).*t$";
      CollectionAssert.AreEquivalent(new string[] { "Apple.txt", "cherry.txt" }, Shown());
      // An unfinished pattern such as ^(a shows nothing.
      search.Text = "^(a";
      Assert.AreEqual(0, Shown().Length);
      search.Text = "";
      Assert.AreEqual("Results (3)", Text("groupBoxResults"));
    }

    [Test]
    public void ReplacePreviewsWhileFocusedAndAppliesToTheFilteredNames()
    {
      Files("aa.txt", "b.txt");
      Start();
      List(m_dir);
      Get<ComboBox>("comboBoxSearch").Text = "a";
      // While Replace has focus the list previews the result: each a in aa.txt becomes ab, giving
      // abab.txt.
      Get<ComboBox>("comboBoxReplace").Focus();
      Get<ComboBox>("comboBoxReplace").Text = "ab";
      Assert.AreEqual(new string[] { "abab.txt" }, Shown());
      // Moving focus away ends the preview, and the real name returns.
      Get<ComboBox>("comboBoxSearch").Focus();
      Assert.AreEqual(new string[] { "aa.txt" }, Shown());
      // Confirm renames only names the search shows. b.txt has no a, so it stays.
      Click("buttonConfirm_Click");
      CollectionAssert.AreEquivalent(new string[] { "abab.txt", "b.txt" }, Shown());
      Assert.AreEqual("Modifications: 1", Text("labelModifications"));
      Get<CheckBox>("checkBoxRegExp").Checked = true;
      WaitScan();
      // ^(\w)\. captures a lone letter before the dot, and $1$1. doubles it, so b.txt becomes
      // bb.txt. abab.txt has more than one letter there and does not match.
      Get<ComboBox>("comboBoxSearch").Text = @"^(\w)\.";
      Get<ComboBox>("comboBoxReplace").Text = "$1$1.";
      Click("buttonConfirm_Click");
      CollectionAssert.AreEquivalent(new string[] { "abab.txt", "bb.txt" }, Shown());
    }

    [Test]
    public void EditInTheListRefusesInvalidCharacters()
    {
      Files("a.txt");
      Start();
      List(m_dir);
      ItemList itemList = Get<ItemList>("itemList");
      TextBox editBox = Field<TextBox>(itemList, "m_editBox");
      // SetError(0) is expected to focus the list and enable Save Changes.
      itemList.SetError(0);
      Assert.IsTrue(itemList.Focused);
      Assert.IsTrue(Get<Button>("buttonSaveChanges").Enabled);
      // Each of these characters is forbidden in Windows file names and must be swallowed by the
      // edit box's key handler. The backslash is absent because it makes folders.
      foreach (char c in "/:*?\"<>|")
      {
        KeyPressEventArgs press = new KeyPressEventArgs(c);
        Call(editBox, "OnKeyPress", press);
        Assert.IsTrue(press.Handled, c.ToString());
      }
      Rename("a.txt", "b.txt");
      Assert.AreEqual(new string[] { "b.txt" }, Shown());
      Assert.AreEqual("Modifications: 1", Text("labelModifications"));
    }

    [Test]
    public void UndoRedoAndCancelChanges()
    {
      Files("a.txt");
      Start();
      List(m_dir);
      // Two renames give two steps: undo goes back one, redo forward one, and Cancel Changes
      // returns to the listed name and clears m_changes.
      Rename("a.txt", "b.txt");
      Rename("b.txt", "c.txt");
      Click("undoToolStripMenuItem_Click");
      Assert.AreEqual(new string[] { "b.txt" }, Shown());
      Click("redoToolStripMenuItem_Click");
      Assert.AreEqual(new string[] { "c.txt" }, Shown());
      Click("buttonCancelChanges_Click");
      Assert.AreEqual(new string[] { "a.txt" }, Shown());
      Assert.AreEqual("Modifications: 0", Text("labelModifications"));
      Assert.IsFalse(Get<bool>("m_changes"));
    }

    [Test]
    public void InitialCapsRaisesWordStartsBeforeTheExtension()
    {
      // Only word starts are raised. The t after the apostrophe stays small, a word opening with a
      // digit is left alone, and the rest of a word keeps its case (mcDONALD becomes McDONALD).
      // The extension is not touched.
      Files("don't stop.mp3", "3rd mcDONALD.txt");
      Start();
      List(m_dir);
      Click("initialCapsToolStripMenuItem_Click");
      CollectionAssert.AreEquivalent(new string[] { "Don't Stop.mp3", "3rd McDONALD.txt" }, Shown());
    }

    [Test]
    public void StandardAsciiAsksOnceAboutUmlauts()
    {
      Files("Ärger©.txt", "Öl café.txt");
      Start();
      List(m_dir);
      // Yes spells umlauts out (Ä to Ae), No drops the dots, and Cancel keeps them. © and é are
      // converted with every answer.
      DialogResult[] answers = { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
      string[][] expected = {
        new string[] { "Aerger(C).txt", "Oel cafe.txt" },
        new string[] { "Arger(C).txt", "Ol cafe.txt" },
        new string[] { "Ärger(C).txt", "Öl cafe.txt" } };
      for (int i = 0; i < answers.Length; i++)
      {
        Answer(answers[i]);
        Click("standardASCIIToolStripMenuItem_Click");
        CollectionAssert.AreEquivalent(expected[i], Shown());
        // m_said grows by one each round, so the question comes once for both names, not once per
        // file.
        Assert.AreEqual(i + 1, m_said.Count);
        Click("undoToolStripMenuItem_Click");
      }
    }

    [Test]
    public void CopyPutsTheShownNamesOnTheClipboard()
    {
      Files("a.txt", "b.txt", "c.doc");
      Start();
      List(m_dir);
      Get<ComboBox>("comboBoxSearch").Text = "txt";
      Click("copyToClipboardToolStripMenuItem_Click");
      // Every name is followed by a newline, the last one included.
      Assert.AreEqual(Shown()[0] + Environment.NewLine + Shown()[1] + Environment.NewLine, Clipboard.GetText());
      // With nothing shown, the clipboard holds no names.
      Get<ComboBox>("comboBoxSearch").Text = "zzz";
      Click("copyToClipboardToolStripMenuItem_Click");
      Assert.AreEqual("", Clipboard.GetText());
    }

    [Test]
    public void NotepadChangesTheNamesItIsGiven()
    {
      Files("a.txt", "b.txt", "c.txt");
      Start();
      List(m_dir);
      // With SystemRoot pointing at the stubs folder, the notepad run is the stubs' script. Its
      // sed program blanks the a line and turns b and c into x and y. Only two modifications are
      // counted, so a blank line leaves its name unchanged.
      Environment.SetEnvironmentVariable("SystemRoot", STUBS);
      Environment.SetEnvironmentVariable("NOTEPAD_SED", "s/^a.*//;s/^b/x/;s/^c/y/");
      Click("editInNotepadToolStripMenuItem_Click");
      CollectionAssert.AreEquivalent(new string[] { "a.txt", "x.txt", "y.txt" }, Shown());
      Assert.AreEqual("Modifications: 2", Text("labelModifications"));
      Click("undoToolStripMenuItem_Click");
      CollectionAssert.AreEquivalent(new string[] { "a.txt", "b.txt", "c.txt" }, Shown());
      // An editor chosen with Browse... wins over the one found, and is remembered.
      string editor = Path.Combine(m_root, "editor");
      // The script gets the list file as its first argument and edits it in place, turning a into
      // z.
      File.WriteAllText(editor, "#!/bin/sh\nsed -i s/^a/z/ \"$1\"\n");
      Process.Start("chmod", "+x " + editor).WaitForExit();
      // Setting Settings.Editor and restarting acts as if the script had been chosen with Browse.
      Settings.Editor = editor;
      Start();
      List(m_dir);
      Click("editInNotepadToolStripMenuItem_Click");
      CollectionAssert.AreEquivalent(new string[] { "z.txt", "b.txt", "c.txt" }, Shown());
      // Auto Detect empties the stored editor again.
      Click("autoDetectEditorToolStripMenuItem_Click");
      Assert.AreEqual("", Settings.Editor);
    }

    [Test]
    public void SaveRenamesOnDiskAndRescans()
    {
      Files("a.txt", "dir/x.txt", "Case.txt", "keep/y.txt");
      Start();
      List(m_dir);
      // These renames move a file into a new folder, rename a folder, move a folder into a new
      // parent, and change only the case of a name.
      Rename("a.txt", "new\\a2.txt");
      Rename("dir\\", "dir2\\");
      Rename("keep\\", "box\\keep\\");
      Rename("Case.txt", "CASE.txt");
      Click("buttonSaveChanges_Click");
      WaitScan();
      Assert.IsTrue(File.Exists(Path.Combine(m_dir, "new/a2.txt")));
      Assert.IsTrue(File.Exists(Path.Combine(m_dir, "dir2/x.txt")));
      Assert.IsTrue(File.Exists(Path.Combine(m_dir, "box/keep/y.txt")));
      // After the rescan, new\ and box\ show as folders, and CASE.txt shows that a rename by case
      // alone takes effect.
      CollectionAssert.AreEquivalent(new string[] { "CASE.txt", "dir2\\", "new\\", "box\\" }, Shown());
      Assert.AreEqual("Modifications: 0", Text("labelModifications"));
    }

    [Test]
    public void SaveWhenFlattenedPrunesEmptiedFolders()
    {
      Files("sub/a.txt", "sub/deep/b.txt", "keep/c.txt");
      Start();
      List(m_dir);
      Get<CheckBox>("checkBoxRecurse").Checked = true;
      WaitScan();
      Rename("sub\\a.txt", "a.txt");
      Rename("sub\\deep\\b.txt", "b.txt");
      // Moving both files out of sub empties sub and sub/deep. Saving while flattened removes
      // them, while keep still holds c.txt.
      Click("saveToolStripMenuItem_Click");
      WaitScan();
      CollectionAssert.AreEquivalent(new string[] { "a.txt", "b.txt", "keep\\c.txt" }, Shown());
      Assert.IsFalse(Directory.Exists(Path.Combine(m_dir, "sub")));
    }

    [Test]
    public void SaveStopsAtABadNameOrAFailureAndSelectsIt()
    {
      // The trailing slash makes sub a folder, which later serves as a clashing name.
      Files("a.txt", "b.txt", "sub/");
      Start();
      List(m_dir);
      Rename("a.txt", "a2.txt");
      Rename("b.txt", "b*.txt");
      Answer(DialogResult.OK);
      Click("buttonSaveChanges_Click");
      // The * is caught before anything is renamed: a.txt is still on disk although a2.txt came
      // first, and the bad name is selected.
      StringAssert.Contains("Invalid character *", m_said[0]);
      Assert.IsTrue(File.Exists(Path.Combine(m_dir, "a.txt")));
      ListBox listBox = Field<ListBox>(Get<ItemList>("itemList"), "m_listBox");
      Assert.AreEqual("b*.txt", listBox.SelectedItem);
      // Renaming onto the existing folder sub passes the name check but fails on disk. The error
      // and the selection come later, hence Until, and b.txt keeps its name.
      Rename("b*.txt", "sub");
      Answer(DialogResult.OK);
      Click("buttonSaveChanges_Click");
      Until(delegate { return m_said.Count == 2; });
      StringAssert.Contains("Renaming encountered the following error", m_said[1]);
      Until(delegate { return "sub".Equals(listBox.SelectedItem); });
      Assert.IsTrue(File.Exists(Path.Combine(m_dir, "b.txt")));
    }

    [Test]
    public void ClosingWithChangesAsksToSave()
    {
      Files("a.txt");
      Start();
      List(m_dir);
      Rename("a.txt", "b.txt");
      // Cancel keeps the form open. No closes without saving and leaves a.txt. Yes saves and then
      // closes, leaving b.txt.
      Stop(DialogResult.Cancel);
      Assert.IsFalse(m_form.IsDisposed);
      Stop(DialogResult.No);
      Assert.IsNull(m_form);
      Assert.IsTrue(File.Exists(Path.Combine(m_dir, "a.txt")));
      Start();
      List(m_dir);
      Rename("a.txt", "b.txt");
      Stop(DialogResult.Yes);
      Assert.IsNull(m_form);
      Assert.IsTrue(File.Exists(Path.Combine(m_dir, "b.txt")));
    }

    [Test]
    public void PathHistoryKeepsEachPathOnceAndIsRemembered()
    {
      Files("a/1.txt", "b/2.txt");
      Start();
      List(Path.Combine(m_dir, "a"));
      List(Path.Combine(m_dir, "b"));
      ComboBox path = Get<ComboBox>("comboBoxPath");
      path.Focus();
      path.SelectedIndex = path.Items.IndexOf(Path.Combine(m_dir, "a"));
      WaitScan();
      Get<ComboBox>("comboBoxSearch").Focus();
      // Entries run newest first and each path appears once: picking a again moved it above b
      // instead of adding a copy.
      string start = (string)path.Items[2];
      CollectionAssert.AreEqual(new string[] { Path.Combine(m_dir, "a"), Path.Combine(m_dir, "b"), start }, path.Items);
      // The next start puts its own folder on top of the history that it read back.
      Start();
      CollectionAssert.AreEqual(new string[] { start, Path.Combine(m_dir, "a"), Path.Combine(m_dir, "b") },
        Get<ComboBox>("comboBoxPath").Items);
      // Forty stored paths leave the list capped at 32 entries.
      for (int i = 0; i < 40; i++) Call(m_form, "StorePath", Path.Combine(m_root, i.ToString()));
      WaitScan();
      Assert.AreEqual(32, Get<ComboBox>("comboBoxPath").Items.Count);
      Click("storeHistoryToolStripMenuItem_Click");
      Start();
      // With storing switched off, the next start shows only its own folder.
      Assert.AreEqual(1, Get<ComboBox>("comboBoxPath").Items.Count);
    }

    [Test]
    public void CheckNowAndWeeklyReadTheUpdatePage()
    {
      Start();
      // The served page reports 1.4.0. Answering No turns the offer down.
      Serve("1.4.0");
      Answer(DialogResult.No);
      Click("checkNowToolStripMenuItem_Click");
      StringAssert.Contains("Version 1.4.0 is available", m_said[0]);
      Serve(MainForm.VERSION);
      Answer(DialogResult.OK);
      Click("checkNowToolStripMenuItem_Click");
      StringAssert.Contains("up to date", m_said[1]);
      // With the server gone, the check reports a failure message.
      m_server.Kill();
      Answer(DialogResult.OK);
      Click("checkNowToolStripMenuItem_Click");
      StringAssert.Contains("update check failed", m_said[2]);
      Click("checkWeeklyToolStripMenuItem_Click");
      // A last check eight days back makes the weekly check due. The next Start shows the offer as
      // the fourth message and stamps UpdateCheck with the current time, and the following Start
      // says nothing.
      Settings.UpdateCheck = DateTime.Now.AddDays(-8);
      Serve("1.4.0");
      Answer(DialogResult.No);
      Start();
      Assert.AreEqual(4, m_said.Count);
      Assert.That(Settings.UpdateCheck, Is.GreaterThan(DateTime.Now.AddMinutes(-1)));
      Start();
      Assert.AreEqual(4, m_said.Count);
      m_server.Kill();
    }

    /// <summary>
    /// The update server process. It is killed before a new one starts and at the end of the update
    /// test.
    /// </summary>
    Process m_server;

    /// <summary>
    /// Starts the stand-in update server on a free loopback port and makes it the proxy.
    /// </summary>
    void Serve(string version)
    {
      if ((m_server != null) && (m_server.HasExited == false)) m_server.Kill();
      // Binding port 0 lets the system choose a free port, which is released at once so the server
      // can take it.
      TcpListener free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      int port = ((IPEndPoint)free.LocalEndpoint).Port;
      free.Stop();
      m_server = Process.Start("python3", Path.Combine(STUBS, "updateserver.py") + " " + version + " " + port);
      // Every web request then goes through the server as proxy, so it answers the update page
      // whatever host is named.
      WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
      // Polls until a connection succeeds, so no check runs before the server listens.
      Until(delegate
      {
        try
        {
          new TcpClient("127.0.0.1", port).Close();
          return true;
        }
        catch (SocketException)
        {
          return false;
        }
      });
    }

    [Test]
    public void HelpDialogsOpenAndClose()
    {
      Start();
      // Two OK replies cover the About and Tips dialogs, whose texts end up in m_said.
      Answer(DialogResult.OK, DialogResult.OK);
      Click("aboutToolStripMenuItem_Click");
      StringAssert.Contains("RenPhoric " + MainForm.VERSION, m_said[0]);
      Click("tipsToolStripMenuItem_Click");
      StringAssert.Contains("Flatten Subdirectories", m_said[1]);
      // The help window is one kept instance. Closing it only hides it, so the link shows the same
      // object again.
      RegExHelp help = Get<RegExHelp>("m_regExHelp");
      Click("regularExpressionsToolStripMenuItem_Click");
      Assert.IsTrue(help.Visible);
      help.Close();
      Assert.IsFalse(help.Visible);
      Call(m_form, "linkLabelRegEx_LinkClicked", null, null);
      Assert.IsTrue(help.Visible);
      help.Hide();
    }
  }
}
