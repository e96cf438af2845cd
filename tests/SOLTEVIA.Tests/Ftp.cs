using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace SOLTEVIA.Tests
{
    /// <summary>
    /// The FTP stand-in (Debian's pyftpdlib) serving a copy of stubs/ftp on 127.0.0.1:2121,
    /// where SOLTEVIA.exe.config's FtpServer points.
    /// </summary>
    public sealed class Ftp : IDisposable
    {
        /// <summary>
        /// The folder name is fixed, so the constructor deletes it first and each instance starts
        /// from the copied tree only.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "soltevia-ftp");

        private readonly Process server;

        public Ftp()
        {
            if (Directory.Exists(this.Root))
                Directory.Delete(this.Root, true);
            foreach (string file in Directory.GetFiles(Path.Combine(Ui.Repo, "stubs/ftp"), "*", SearchOption.AllDirectories))
            {
                // The source-root prefix is cut off, leaving the relative part of each path to
                // append to Root.
                string target = this.Root + file.Substring(Path.Combine(Ui.Repo, "stubs/ftp").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            this.server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 2121 -u FTP_USER_PLACEHOLDER -P FTP_PASSWORD_PLACEHOLDER -d " + this.Root) { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected and drained by an empty handler, so the server cannot
            // stall on a full pipe.
            this.server.ErrorDataReceived += (s, e) => { };
            this.server.BeginErrorReadLine();
            // Up to 100 tries 100 ms apart, about 10 seconds. If the port never opens, the
            // constructor returns anyway and the tests fail when they connect.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 2121).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            this.server.Kill();
            this.server.WaitForExit();
        }
    }
}
