/*
 * Keeps the user's options in static fields and moves them to and from a Name=Value text file
 * under the roaming application data folder. Load first resets every field to its default and then
 * overrides them line by line, and Save writes every field back with one Path line per history
 * entry. Neither method lets a file error escape.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RenPhoric
{
  /// <summary>
  /// The user's options, kept as Name=Value lines in one file in the application data folder.
  /// </summary>
  public static class Settings
  {
    public static string[] PathHistory = new string[0];
    public static string Editor = string.Empty;
    public static bool StoreHistory = true;
    public static bool ShowHidden;
    public static bool CheckWeekly;
    public static DateTime UpdateCheck;

    static string FilePath
    {
      get
      {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
          "RenPhoric", "Settings.txt");
      }
    }

    public static void Load()
    {
      // The defaults stay where the file is missing or a line can't be read.
      List<string> history = new List<string>();
      Editor = string.Empty;
      StoreHistory = true;
      ShowHidden = CheckWeekly = false;
      UpdateCheck = DateTime.MinValue;
      try
      {
        foreach (string line in File.ReadAllLines(FilePath))
        {
          // Splitting at the first '=' lets a value hold its own '=' signs: "Editor=a=b" gives the
          // name Editor and the value a=b.
          int n = line.IndexOf('=');
          if (n == -1) continue;
          string name = line.Substring(0, n);
          string value = line.Substring(n + 1);
          // A flag reads as true only when the value is exactly "True", as bool.ToString writes
          // it. Any other text gives false.
          if (name == "Path") history.Add(value);
          else if (name == "Editor") Editor = value;
          else if (name == "StoreHistory") StoreHistory = value == bool.TrueString;
          else if (name == "ShowHidden") ShowHidden = value == bool.TrueString;
          else if (name == "CheckWeekly") CheckWeekly = value == bool.TrueString;
          else if (name == "UpdateCheck") UpdateCheck = new DateTime(long.Parse(value));
        }
      }
      catch (Exception)
      {
      }
      // This is assigned after the try, so paths read before a line that fails to parse are kept.
      // Fields set before that line keep their values, and the lines after it are skipped.
      PathHistory = history.ToArray();
    }

    public static void Save()
    {
      List<string> lines = new List<string>();
      foreach (string path in PathHistory) lines.Add("Path=" + path);
      lines.Add("Editor=" + Editor);
      lines.Add("StoreHistory=" + StoreHistory);
      lines.Add("ShowHidden=" + ShowHidden);
      lines.Add("CheckWeekly=" + CheckWeekly);
      // Ticks let Load rebuild the exact DateTime with new DateTime(long).
      lines.Add("UpdateCheck=" + UpdateCheck.Ticks);
      try
      {
        // When either step fails, the exception is swallowed and the settings are simply not
        // written.
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        File.WriteAllLines(FilePath, lines.ToArray());
      }
      catch (Exception)
      {
      }
    }
  }
}
