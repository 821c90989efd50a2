using System.Collections.Generic;

namespace RenPhoric
{
  /// <summary>
  /// The names of one scan. The subset holds the whole-list positions that a filter shows, and the
  /// preview is a copy of the names that takes the writes while it is on.
  /// </summary>
  public class SubsetList
  {
    List<string> m_names = new List<string>();
    List<string> m_preview;
    List<int> m_subset;

    public int FullCount
    {
      get { return m_names.Count; }
    }

    public int Count
    {
      get { return m_subset != null ? m_subset.Count : m_names.Count; }
    }

    public string this[int i]
    {
      get { return GetFullListItem(m_subset != null ? m_subset[i] : i); }
      set { Shown[m_subset != null ? m_subset[i] : i] = value; }
    }

    List<string> Shown
    {
      get { return m_preview != null ? m_preview : m_names; }
    }

    public string GetFullListItem(int i)
    {
      return Shown[i];
    }

    public void Add(string s)
    {
      m_names.Add(s);
    }

    public void Clear()
    {
      m_names.Clear();
      m_subset = null;
      m_preview = null;
    }

    public void UseSubset(bool use)
    {
      m_subset = use == true ? new List<int>() : null;
    }

    public void AddSubsetItem(int fullIndex)
    {
      m_subset.Add(fullIndex);
    }

    public void UsePreview(bool use)
    {
      m_preview = use == true ? new List<string>(m_names) : null;
    }

    public SubsetList Clone()
    {
      SubsetList clone = new SubsetList();
      clone.m_names.AddRange(m_names);
      return clone;
    }
  }
}
