/*
 * These tests start PrisaZa.exe under mono as a separate process and check its exit code and what
 * it did. Each test writes a licence file, then sets the PPTPath1 setting in the exe's config file
 * either to a generated shell script, which records its arguments or that it started in a
 * temporary file, or to a path with no file. The tests share that config file, the licence file
 * and the data folder, and the test assembly runs them one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using LicenseManagerLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs PrisaZa.exe as its users do, with PPTPath1 pointed at a viewer script.
    /// </summary>
    public class PrisaZaTests
    {
        private static readonly string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrisaZa.exe");
        /// <summary>
        /// Static, so every test in one run uses the same GUID-named path, which the constructor
        /// deletes before each test.
        /// </summary>
        private static readonly string argsFile = TestData.TempFile("viewer.args");

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public PrisaZaTests()
        {
            TestData.Setup();
            File.Delete(argsFile);
        }

        private static void Licence(string computerId)
        {
            var licence = new ClientProperties { Version = "3.0", MonitorsNum = 2, ComputerID = computerId, LicenseType = LicenseTypes.Permanent, TrialVersion = false };
            // The returned path uses backslashes, which are turned into this platform's separator
            // before the file is written.
            licence.SaveEncrypted(ClientProperties.GetLicenseFilePath().Replace('\\', Path.DirectorySeparatorChar));
        }

        private static void Viewer(string script)
        {
            string path = TestData.TempFile("viewer.sh");
            File.WriteAllText(path, "#!/bin/sh\n" + script + "\n");
            // The script only runs through its shebang line once it is executable, so chmod must
            // finish before PrisaZa starts it.
            Process.Start("chmod", "+x " + path).WaitForExit();
            ViewerPath(path);
        }

        private static void ViewerPath(string path)
        {
            string config = exe + ".config";
            XDocument doc = XDocument.Load(config);
            // First throws if the config has no setting named PPTPath1, and the change stays in
            // the file for later tests.
            doc.Descendants("setting").First(s => (string)s.Attribute("name") == "PPTPath1").Element("value").Value = path;
            doc.Save(config);
        }

        /// <summary>
        /// Runs PrisaZa and presses Return on each message box it shows; returns the exit code.
        /// </summary>
        private static int Run(params string[] args)
        {
            // Each argument is wrapped in quotes, so "/data/my" reaches PrisaZa as one argument
            // despite the shell-style joining.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false };
            using (Process prisaZa = Process.Start(info))
            {
                var watch = Stopwatch.StartNew();
                // Every 3 seconds that PrisaZa is still running, Return is sent to close a
                // possible message box; the test fails after 40 seconds.
                while (!prisaZa.WaitForExit(3000))
                {
                    Assert.True(watch.Elapsed < TimeSpan.FromSeconds(40), "PrisaZa did not end");
                    Process.Start("xdotool", "key Return").WaitForExit();
                }
                return prisaZa.ExitCode;
            }
        }

        [Fact]
        public void StartsTheViewerOnThePathJoinedBack()
        {
            Licence(ClientProperties.getMACAddress());
            Viewer("printf '%s\\n' \"$@\" > " + argsFile);

            // printf writes each argument on its own line, so a single line "/data/my deck.ppsx"
            // shows the viewer got the first two arguments joined by a space as one argument.
            Assert.Equal(0, Run("/data/my", "deck.ppsx", "-gc"));
            Assert.Equal("/data/my deck.ppsx", File.ReadAllText(argsFile).Trim());
        }

        [Fact]
        public void WallClosesTheViewerAfterItsSeconds()
        {
            Licence(ClientProperties.getMACAddress());
            Viewer("echo started > " + argsFile + "; sleep 60");
            var watch = Stopwatch.StartNew();

            Assert.Equal(0, Run("deck.ppsx", "-wall:1"));
            // The script sleeps 60 seconds, so finishing within 30 shows PrisaZa did not wait for
            // the viewer to end, and the file shows the viewer did start.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30));
            Assert.True(File.Exists(argsFile));
        }

        [Fact]
        public void WithoutAViewerSaysSoAndExitsWithOne()
        {
            Licence(ClientProperties.getMACAddress());
            ViewerPath(TestData.TempFile("missing.exe"));

            Assert.Equal(1, Run("deck.ppsx"));
        }

        [Fact]
        public void WithoutAnArgumentExitsWithMinusTen()
        {
            Licence(ClientProperties.getMACAddress());

            // Unix exit codes are one byte, so an exit code of -10 comes back as 246.
            Assert.Equal(unchecked((byte)-10), Run());
        }

        [Fact]
        public void UnlicensedStartsNoViewer()
        {
            // The licence is written for this computer ID instead of the MAC address that the
            // other tests use.
            Licence("0123456789AB");
            Viewer("echo started > " + argsFile);

            Assert.Equal(0, Run("deck.ppsx"));
            Assert.False(File.Exists(argsFile));
        }
    }
}
