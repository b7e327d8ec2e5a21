// Stands in for AppLife Update, which no registry serves. The update location holds
// Version.txt (the newest version) and the new VistaUACLab.exe.
using System;
using System.IO;
using System.Net;

namespace Kjs.AppLife.Update.Controller
{
    public class UpdateController : System.ComponentModel.Component
    {
        public Guid ApplicationId;
        public string UpdateLocation;
        public string PublicKeyToken;
        public Version Version;
        string hostPath;
        byte[] update;

        public void OverrideHostProcessInfo(string name, string path)
        {
            hostPath = path;
        }

        public bool CheckForUpdate()
        {
            return new Version(new WebClient().DownloadString(UpdateLocation + "/Version.txt").Trim()) > Version;
        }

        public void DownloadUpdate()
        {
            update = new WebClient().DownloadData(UpdateLocation + "/" + Path.GetFileName(hostPath));
        }

        public void ApplyUpdate()
        {
            File.WriteAllBytes(hostPath, update);
        }
    }
}
