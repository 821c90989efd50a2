using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace RenPhoric.Tests
{
  /// <summary>
  /// Starts MainForm as Program does, on folders made under a temp folder, reaches its private
  /// handlers and controls by reflection, and answers the dialogs that it opens.
  /// </summary>
  public class Harness
  {
    const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    protected static readonly string BIN = Path.GetDirectoryName(
      new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
    protected string m_root;
    protected string m_dir;
    protected MainForm m_form;
    protected List<string> m_said = new List<string>();
    List<string> m_unexpected = new List<string>();
    Queue<DialogResult> m_answers = new Queue<DialogResult>();
    System.Windows.Forms.Timer m_answerTimer;

    [SetUp]
    public void MakeFolders()
    {
      m_root = Path.Combine(Path.GetTempPath(), "renphoric-" + Guid.NewGuid().ToString("N"));
      m_dir = Path.Combine(m_root, "files");
      Directory.CreateDirectory(m_dir);
      // Settings go to this test's folder, never to the user's.
      Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_root, "config"));
      m_said.Clear();
      m_unexpected.Clear();
      m_answerTimer = new System.Windows.Forms.Timer();
      m_answerTimer.Interval = 50;
      m_answerTimer.Tick += new EventHandler(m_answerTimer_Tick);
      m_answerTimer.Start();
    }

    [TearDown]
    public void RemoveFolders()
    {
      if (m_form != null) Stop(DialogResult.No);
      m_answerTimer.Dispose();
      Directory.Delete(m_root, true);
      Assert.IsEmpty(m_unexpected, "unexpected dialogs");
    }

    /// <summary>
    /// Answers the next modal dialogs, in turn, and keeps what they said in m_said.
    /// </summary>
    protected void Answer(params DialogResult[] answers)
    {
      foreach (DialogResult answer in answers) m_answers.Enqueue(answer);
    }

    void m_answerTimer_Tick(object sender, EventArgs e)
    {
      foreach (Form form in Application.OpenForms)
      {
        if ((form.Modal == false) || (form.DialogResult != DialogResult.None) ||
          (form is ProgressDialog) || (form is RunDialog)) continue;
        FieldInfo text = form.GetType().GetField("msgbox_text", ANY);
        string said = text != null ? (string)text.GetValue(form) : form.Text;
        foreach (Control c in form.Controls) said += "\n" + c.Text;
        // A dialog that no test waits for is cancelled, so that it fails the test and hangs none.
        if (m_answers.Count == 0) m_unexpected.Add(said);
        else m_said.Add(said);
        form.DialogResult = m_answers.Count > 0 ? m_answers.Dequeue() : DialogResult.Cancel;
        return;
      }
    }

    protected void Files(params string[] names)
    {
      foreach (string name in names)
      {
        string path = Path.Combine(m_dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        if (name.EndsWith("/") == false) File.WriteAllText(path, name);
      }
    }

    protected void Start()
    {
      if (m_form != null) Stop(DialogResult.No);
      m_form = new MainForm();
      m_form.Show();
      WaitScan();
    }

    /// <summary>
    /// Closes the window, answering the Save changes? question where it is asked.
    /// </summary>
    protected void Stop(DialogResult answer)
    {
      if (Get<bool>("m_changes") == true) Answer(answer);
      m_form.Close();
      if (m_form.IsDisposed == true) m_form = null;
    }

    /// <summary>
    /// Types the path in the Path box and leaves it, as a user does.
    /// </summary>
    protected void List(string path)
    {
      Get<ComboBox>("comboBoxPath").Focus();
      Get<ComboBox>("comboBoxPath").Text = path;
      WaitScan();
      Get<ComboBox>("comboBoxSearch").Focus();
      WaitScan();
    }

    protected void WaitScan()
    {
      Until(delegate { return (Get<bool>("searching") == false) && (Get<List<string>>("m_scans").Count == 0); });
    }

    protected void Until(Func<bool> done)
    {
      DateTime end = DateTime.Now.AddSeconds(20);
      while (done() == false)
      {
        if (DateTime.Now > end) Assert.Fail("timed out");
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    protected T Get<T>(string name)
    {
      return Field<T>(m_form, name);
    }

    protected static T Field<T>(object target, string name)
    {
      return (T)target.GetType().GetField(name, ANY).GetValue(target);
    }

    protected static object Call(object target, string method, params object[] args)
    {
      return target.GetType().GetMethod(method, ANY).Invoke(target, args);
    }

    /// <summary>
    /// Runs a MainForm event handler, as its menu item, button or link does.
    /// </summary>
    protected void Click(string handler)
    {
      Call(m_form, handler, null, EventArgs.Empty);
    }

    protected string Text(string control)
    {
      return Get<Control>(control).Text;
    }

    /// <summary>
    /// The names that the list shows.
    /// </summary>
    protected string[] Shown()
    {
      ListBox listBox = Field<ListBox>(Get<ItemList>("itemList"), "m_listBox");
      string[] names = new string[listBox.Items.Count];
      listBox.Items.CopyTo(names, 0);
      return names;
    }

    /// <summary>
    /// Changes one name by editing it in the list: F2, the new text, Enter.
    /// </summary>
    protected void Rename(string from, string to)
    {
      ItemList itemList = Get<ItemList>("itemList");
      ListBox listBox = Field<ListBox>(itemList, "m_listBox");
      TextBox editBox = Field<TextBox>(itemList, "m_editBox");
      listBox.SelectedIndex = Array.IndexOf(Shown(), from);
      Call(listBox, "OnKeyDown", new KeyEventArgs(Keys.F2));
      editBox.Text = to;
      Call(editBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
    }
  }
}
