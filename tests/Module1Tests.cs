/*
 * Runs the built ShortCutCreater program as a separate dotnet process with a fresh temporary HOME,
 * then checks what it prints and the text shortcut files it leaves there. On Linux a backslash is
 * an ordinary file-name character, so a path such as "Desktop\\app.v2.lnk" names one file directly
 * in the home folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ConsoleApplication1
{
    public class Module1Tests
    {
        // Start the built program with its own HOME, return what it prints
        private static string runProgram(string strHome, params string[] strArgs)
        {
            ProcessStartInfo objStart = new ProcessStartInfo("dotnet");
            objStart.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ShortCutCreater.dll"));
            foreach (string strArg in strArgs)
            {
                objStart.ArgumentList.Add(strArg);
            }
            // On Linux UserProfile comes from HOME, so the stub's special folders land inside the
            // temporary folder.
            objStart.Environment["HOME"] = strHome;
            objStart.Environment["TOOLS"] = "/opt/tools";
            objStart.RedirectStandardOutput = true;
            using (Process objProcess = Process.Start(objStart))
            {
                // Reading all output before waiting keeps a full pipe from blocking the child
                // while this waits for it.
                string strOutput = objProcess.StandardOutput.ReadToEnd();
                objProcess.WaitForExit();
                Assert.Equal(0, objProcess.ExitCode);
                return strOutput;
            }
        }

        private static string newHome()
        {
            // Each call gives a new empty folder, so no test sees another's files.
            return Directory.CreateTempSubdirectory().FullName;
        }

        [Fact]
        public void TooFewArgumentsDoNothing()
        {
            string strHome = newHome();
            Assert.Equal("", runProgram(strHome, "/opt/calc/calc.exe"));
            Assert.Empty(Directory.EnumerateFileSystemEntries(strHome));
        }

        [Fact]
        public void DesktopShortcutHoldsExpandedPaths()
        {
            string strHome = newHome();
            // %TOOLS% expands to /opt/tools while the backslash stays, so the target becomes
            // /opt/tools\app.v2.exe and the shortcut is named app.v2.lnk.
            string[] strLines = runProgram(strHome, "%TOOLS%\\app.v2.exe", "%TOOLS%", "false").TrimEnd().Split('\n');
            Assert.Equal("ShortCutCreater: Done", strLines[strLines.Length - 1]);
            Assert.Equal(new string[] { "TargetPath=/opt/tools\\app.v2.exe", "WorkingDirectory=/opt/tools", "WindowStyle=4" }, File.ReadAllLines(Path.Combine(strHome, "Desktop\\app.v2.lnk")));
            // A third argument of "false" leaves no Start Menu folder.
            Assert.False(Directory.Exists(Path.Combine(strHome, "StartMenu\\app.v2")));
            // File name without an extension, dot only in a folder name
            runProgram(strHome, "/opt/app.d/tool", "/opt/app.d");
            // Two arguments are enough for a desktop shortcut.
            Assert.True(File.Exists(Path.Combine(strHome, "Desktop\\tool.lnk")));
        }

        [Fact]
        public void StartMenuFolderHoldsSecondShortcut()
        {
            string strHome = newHome();
            // "true" adds a Start Menu folder named after the file, holding a second shortcut with
            // the same three fields.
            runProgram(strHome, "/opt/calc/calc.exe", "/opt/calc", "true");
            Assert.True(Directory.Exists(Path.Combine(strHome, "StartMenu\\calc")));
            Assert.Equal(new string[] { "TargetPath=/opt/calc/calc.exe", "WorkingDirectory=/opt/calc", "WindowStyle=4" }, File.ReadAllLines(Path.Combine(strHome, "StartMenu\\calc\\calc.lnk")));
        }
    }
}
