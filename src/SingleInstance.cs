using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace RenPhoric
{
  /// <summary>
  /// The running instance, which takes the path that a later start was given.
  /// </summary>
  public interface ISingleInstance
  {
    void ReceiveCommandLine(object text);
  }

  /// <summary>
  /// One instance per user: the first start listens on a named pipe, and a later start sends its
  /// path there and ends.
  /// </summary>
  public static class SingleInstance
  {
    static readonly string PIPE_NAME = "RenPhoric." + Environment.UserName;
    static ISingleInstance m_instance;
    static NamedPipeServerStream m_server;

    /// <summary>
    /// The path that the program was started with, or an empty string.
    /// </summary>
    public static string ParseCommandLine()
    {
      string[] args = Environment.GetCommandLineArgs();
      return args.Length > 1 ? args[1] : string.Empty;
    }

    /// <summary>
    /// Sends this start's path, made absolute, to a running instance. False when none listens.
    /// </summary>
    public static bool SendToRunning()
    {
      try
      {
        string path = ParseCommandLine();
        if (path.Length > 0) path = Path.GetFullPath(path);
        using (NamedPipeClientStream client = new NamedPipeClientStream(".", PIPE_NAME, PipeDirection.Out))
        {
          client.Connect(500);
          StreamWriter writer = new StreamWriter(client);
          writer.Write(path);
          writer.Flush();
        }
        return true;
      }
      catch (Exception)
      {
      }
      return false;
    }

    public static void Listen(ISingleInstance instance)
    {
      m_instance = instance;
      Thread listener = new Thread(RunListener);
      listener.IsBackground = true;
      listener.Start();
    }

    static void RunListener()
    {
      try
      {
        while (m_instance != null)
        {
          using (m_server = new NamedPipeServerStream(PIPE_NAME, PipeDirection.In, 1))
          {
            m_server.WaitForConnection();
            string text = new StreamReader(m_server).ReadToEnd();
            ISingleInstance instance = m_instance;
            if (instance != null) instance.ReceiveCommandLine(text);
          }
        }
      }
      catch (Exception)
      {
      }
    }

    public static void Disconnect()
    {
      m_instance = null;
      if (m_server != null) m_server.Dispose();
    }
  }
}
