using System.IO;

namespace RenPhoric
{
  public static class FindFiles
  {
    /// <summary>
    /// Whether the folder still holds a file anywhere below it.
    /// </summary>
    public static bool DirHasFiles(string path)
    {
      return Directory.GetFiles(path, "*", SearchOption.AllDirectories).Length > 0;
    }
  }
}
