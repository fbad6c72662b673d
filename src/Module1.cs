/*
 * Creates Windows shortcuts from command-line input: a desktop shortcut always, plus a start-menu
 * shortcut in its own folder when requested. Main checks the argument count and picks the
 * start-menu flag, then hands the target path and working directory to createShortCut. That method
 * derives the shortcut name from the target's file name and drives a late-bound WScript.Shell COM
 * object to write the .lnk files.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;

namespace ConsoleApplication1
{
    internal static class Module1
    {
        [STAThread]
        public static void Main()
        {
            bool blnStartMenu = false;
            string[] strArgs = Environment.GetCommandLineArgs();
            // Element 0 is the program's own path, so three elements means two user arguments;
            // with fewer, nothing is created and nothing is printed.
            if (Environment.GetCommandLineArgs().Count() >= 3)
            {
                Console.WriteLine("ShortCutCreater: TargetPath = " + strArgs[1]);
                Console.WriteLine("ShortCutCreater: WorkingEnvironment = " + strArgs[2]);

                if (Environment.GetCommandLineArgs().Count() == 4)
                {
                    // Only the exact lowercase string "true" enables the start-menu shortcut; with
                    // five or more elements the flag keeps its initial false.
                    if (strArgs[3] == "true")
                    {
                        blnStartMenu = true;
                    }
                    else
                    {
                        blnStartMenu = false;
                    }
                }
                else if (Environment.GetCommandLineArgs().Count() == 3)
                {
                    blnStartMenu = false;
                }
                createShortCut(strArgs[1], strArgs[2], blnStartMenu);
                Console.WriteLine("ShortCutCreater: Done");
            }
        }

        private static void createShortCut(string strTargetPath, string strWorkingEnvironment, bool blnStartMenu = false)
        {
            dynamic strDesktopDir, strStartMenuDir;
            dynamic scriptshell, objShortCut, objShortCut2;
            int intSlash1, intSlash2, intDot, intFinalSlash, intLength;
            string strShortName;

            intSlash1 = strTargetPath.LastIndexOf("/");
            intSlash2 = strTargetPath.LastIndexOf("\\");
            // Subtracting one makes intDot the index of the last character before the extension,
            // e.g. "C:\Apps\tool.exe" has its final slash at 7 and its dot at 12, giving 11.
            intDot = strTargetPath.LastIndexOf(".") - 1;
            intFinalSlash = Math.Max(intSlash1, intSlash2);
            // No dot in the file name: keep the whole name
            if (intDot < intFinalSlash)
            {
                intDot = strTargetPath.Length - 1;
            }
            // Continuing the example, 11 - 7 = 4 characters from index 8 yields "tool"; for
            // "C:\bin\run" the dot index -2 is below 6, so the length is 9 - 6 = 3, giving "run".
            intLength = intDot - intFinalSlash;
            strShortName = strTargetPath.Substring(intFinalSlash + 1, intLength);

            scriptshell = Interaction.CreateObject("WScript.Shell");
            strDesktopDir = scriptshell.SpecialFolders("Desktop");
            strStartMenuDir = scriptshell.SpecialFolders("StartMenu");

            Console.WriteLine("ShortCutCreater: Creating desktop shortcut.");

            // Create desktop instance of obj shortcut
            objShortCut = scriptshell.CreateShortcut(strDesktopDir + "\\" + strShortName + ".lnk");
            objShortCut.TargetPath = scriptshell.ExpandEnvironmentStrings(strTargetPath);
            objShortCut.WorkingDirectory = scriptshell.ExpandEnvironmentStrings(strWorkingEnvironment);
            objShortCut.WindowStyle = 4;
            objShortCut.Save();

            // Create start-menu instance of obj shortcut
            if (blnStartMenu)
            {
                Console.WriteLine("ShortCutCreater: Creating start-menu folder and shortcut.");
                // The folder must exist before the shortcut saved into it below.
                Microsoft.VisualBasic.FileIO.FileSystem.CreateDirectory((string)(strStartMenuDir + "\\" + strShortName));
                objShortCut2 = scriptshell.CreateShortcut(strStartMenuDir + "\\" + strShortName + "\\" + strShortName + ".lnk");
                objShortCut2.TargetPath = scriptshell.ExpandEnvironmentStrings(strTargetPath);
                objShortCut2.WorkingDirectory = scriptshell.ExpandEnvironmentStrings(strWorkingEnvironment);
                objShortCut2.WindowStyle = 4;
                objShortCut2.Save();
            }
        }
    }
}
