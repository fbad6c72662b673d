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
            objStart.Environment["HOME"] = strHome;
            objStart.RedirectStandardOutput = true;
            using (Process objProcess = Process.Start(objStart))
            {
                string strOutput = objProcess.StandardOutput.ReadToEnd();
                objProcess.WaitForExit();
                Assert.Equal(0, objProcess.ExitCode);
                return strOutput;
            }
        }

        private static string newHome()
        {
            return Directory.CreateTempSubdirectory().FullName;
        }

        [Fact]
        public void TooFewArgumentsDoNothing()
        {
            string strHome = newHome();
            Assert.Equal("", runProgram(strHome, "/opt/calc/calc.exe"));
            Assert.Empty(Directory.EnumerateFileSystemEntries(strHome));
        }
    }
}
