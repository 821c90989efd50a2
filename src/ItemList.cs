using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenPhoric
{
  /// <summary>
  /// Shows the names of a SubsetList. F2, Enter or a double click edits the selected name in place:
  /// Enter or leaving the box commits it and Escape drops it.
  /// </summary>
  public class ItemList : UserControl
  {
    ListBox m_listBox = new ListBox();
    TextBox m_editBox = new TextBox();
    Label m_label = new Label();
    SubsetList m_items;
    Undoable m_undoable;
    string m_invalidChars = string.Empty;
    int m_editIndex = -1;

    public ItemList()
    {
      m_listBox.Dock = DockStyle.Fill;
      m_listBox.IntegralHeight = false;
      m_listBox.HorizontalScrollbar = true;
      m_listBox.DoubleClick += new EventHandler(m_listBox_DoubleClick);
      m_listBox.KeyDown += new KeyEventHandler(m_listBox_KeyDown);
      m_editBox.Visible = false;
      m_editBox.KeyDown += new KeyEventHandler(m_editBox_KeyDown);
      m_editBox.KeyPress += new KeyPressEventHandler(m_editBox_KeyPress);
      m_editBox.Leave += new EventHandler(m_editBox_Leave);
      m_label.Visible = false;
      m_label.Size = Size;
      m_label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      m_label.BackColor = SystemColors.Window;
      Controls.Add(m_editBox);
      Controls.Add(m_label);
      Controls.Add(m_listBox);
    }

    /// <summary>
    /// True while the list or its edit box has focus.
    /// </summary>
    public new bool Focused
    {
      get { return ContainsFocus; }
    }

    public void SetInvalidChars(string chars)
    {
      m_invalidChars = chars;
    }

    public void SetUndoable(Undoable undoable)
    {
      m_undoable = undoable;
    }

    /// <summary>
    /// Shows the names. With reset false only names changed, so the scroll position and the
    /// selection are kept.
    /// </summary>
    public void UpdateItems(SubsetList items, bool reset)
    {
      m_editIndex = -1;
      m_editBox.Visible = false;
      m_items = items;
      int top = m_listBox.TopIndex;
      int selected = m_listBox.SelectedIndex;
      string[] names = new string[items.Count];
      for (int i = 0; i < names.Length; i++) names[i] = items[i];
      m_listBox.BeginUpdate();
      m_listBox.Items.Clear();
      m_listBox.Items.AddRange(names);
      if ((reset == false) && (selected < names.Length)) m_listBox.SelectedIndex = selected;
      if ((reset == false) && (top < names.Length)) m_listBox.TopIndex = top;
      m_listBox.EndUpdate();
    }

    public void ShowLabel(string text)
    {
      m_label.Text = text;
      m_label.Visible = true;
      m_label.BringToFront();
    }

    public void HideLabel()
    {
      m_label.Visible = false;
    }

    /// <summary>
    /// Selects the item and starts editing it, so that the user can fix the name.
    /// </summary>
    public void SetError(int index)
    {
      StartEdit(index);
    }

    void StartEdit(int index)
    {
      if ((index < 0) || (index >= m_listBox.Items.Count)) return;
      m_listBox.SelectedIndex = index;
      Rectangle r = m_listBox.GetItemRectangle(index);
      m_editBox.SetBounds(m_listBox.Left + r.Left, m_listBox.Top + r.Top,
        m_listBox.ClientSize.Width, r.Height);
      m_editBox.Text = (string)m_listBox.Items[index];
      m_editIndex = index;
      m_editBox.Visible = true;
      m_editBox.BringToFront();
      m_editBox.Focus();
      m_editBox.SelectAll();
    }

    void m_listBox_DoubleClick(object sender, EventArgs e)
    {
      StartEdit(m_listBox.SelectedIndex);
    }

    void m_listBox_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode == Keys.F2) || (e.KeyCode == Keys.Enter)) StartEdit(m_listBox.SelectedIndex);
    }

    void m_editBox_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode != Keys.Enter) && (e.KeyCode != Keys.Escape)) return;
      // Moving the focus back to the list ends the edit through Leave.
      if (e.KeyCode == Keys.Escape) m_editBox.Text = (string)m_listBox.Items[m_editIndex];
      e.SuppressKeyPress = true;
      m_listBox.Focus();
    }

    void m_editBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (m_invalidChars.IndexOf(e.KeyChar) != -1) e.Handled = true;
    }

    void m_editBox_Leave(object sender, EventArgs e)
    {
      int index = m_editIndex;
      if (index == -1) return;
      m_editIndex = -1;
      m_editBox.Visible = false;
      string s = m_editBox.Text;
      if ((s.Length > 0) && (s != (string)m_listBox.Items[index]))
      {
        m_undoable.StoreUndo();
        m_items[index] = s;
        m_listBox.Items[index] = s;
        m_undoable.UpdateModificationCount();
      }
    }
  }
}
