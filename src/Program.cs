/*
 * Checks for, downloads and applies an update for a separate host application whose version comes
 * from the first command-line argument. It configures an update controller and runs check,
 * download and apply in that order, then exits.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Kjs.AppLife.Update.Controller;

namespace LaunchUpdate
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // With no arguments this throws IndexOutOfRangeException, and the Version constructor
            // below throws on a malformed string such as "abc".
            string version = args[ 0 ];

            using (UpdateController uc = new UpdateController())
            {
                uc.ApplicationId = new Guid("00000000-0000-0000-0000-000000000000");
                uc.UpdateLocation = "http://www.updates.example/Updates/VistaUACLab";
                uc.PublicKeyToken = "<RSAKeyValue><Modulus>vOPsaba3of9ZhrL4CsBxmYHPMLY4KK01lGjcQkzwBIbeRxkDsmEaHjN+fRPUl3EgOMBQ4xhsJs55pzCbDYgBYYchNhyYpr5GfayWH+YJKi7iG0CkBw0TeytRJ0WKUgOxNyEA2w0yTeRhCgoliE5oroI3/LXYiTpcNG0XlHJrn38=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

                uc.Version = new System.Version( version );

                // The host executable is located in the current working directory, not necessarily
                // the launcher's own folder.
                uc.OverrideHostProcessInfo("VistaUACLab", Path.Combine(Environment.CurrentDirectory, "VistaUACLab.exe") );

                if (uc.CheckForUpdate())
                {
                    uc.DownloadUpdate();
                    // Runs only after a download, inside the using block, so the controller is
                    // disposed afterwards.
                    uc.ApplyUpdate();
                }
            }

            Environment.Exit(0);
        }
    }
}
