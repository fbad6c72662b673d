// Stand-in for Windows Script Host's WScript.Shell COM object, which Linux lacks.
// Module1's Interaction.CreateObject binds to the Interaction class below, in its own namespace.
// A shortcut is saved as plain text: TargetPath, WorkingDirectory and WindowStyle lines.
using System;
using System.IO;

namespace ConsoleApplication1
{
    internal static class Interaction
    {
        public static object CreateObject(string ProgId)
        {
            if (ProgId == "WScript.Shell")
            {
                return new WScriptShell();
            }
            throw new Exception("Cannot create component " + ProgId);
        }
    }

    internal class WScriptShell
    {
        // The folder of that name in the user's home folder
        public string SpecialFolders(string strName)
        {
            // Real WSH returns the system folder, or an empty string for unknown names.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), strName);
        }

        public string ExpandEnvironmentStrings(string strText)
        {
            return Environment.ExpandEnvironmentVariables(strText);
        }

        public WshShortcut CreateShortcut(string strPath)
        {
            // Unlike WSH, accepts a path not ending in .lnk or .url.
            return new WshShortcut(strPath);
        }
    }

    internal class WshShortcut
    {
        private string strFullName;

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }

        public WshShortcut(string strPath)
        {
            strFullName = strPath;
        }

        public void Save()
        {
            File.WriteAllLines(strFullName, new string[] { "TargetPath=" + TargetPath, "WorkingDirectory=" + WorkingDirectory, "WindowStyle=" + WindowStyle });
        }
    }
}
