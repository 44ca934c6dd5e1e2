using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace PrisaZa
{
    /// <summary>
    /// Starts the PowerPoint Viewer on the presentation and closes when the viewer exits. With a
    /// wall time the viewer is closed after that many seconds.
    /// </summary>
    public partial class Form1 : Form
    {
        private string presentation;
        private int? wall;
        private Process viewer;

        public Form1(string presentation, int? wall)
        {
            InitializeComponent();
            this.presentation = presentation;
            this.wall = wall;
        }

        /// <summary>
        /// The viewer is the first of PPTPath1 to PPTPath16 whose file exists; null when none does.
        /// </summary>
        private string findViewer()
        {
            for (int i = 1; i <= 16; i++)
            {
                string path = Properties.Settings.Default["PPTPath" + i].ToString();
                if (File.Exists(path))
                    return path;
            }
            return null;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            string viewerPath = findViewer();
            if (viewerPath == null)
            {
                // AppStatus stays 1, so the launcher exits with an error.
                MessageBox.Show("PowerPoint Viewer was not found on this computer.");
                Close();
                return;
            }

            viewer = new Process();
            viewer.StartInfo.FileName = viewerPath;
            viewer.StartInfo.Arguments = "\"" + presentation + "\"";
            viewer.EnableRaisingEvents = true;
            viewer.Exited += viewer_Exited;
            viewer.Start();
            Program.AppStatus = 0;

            if (wall.HasValue)
            {
                wallTimer.Interval = wall.Value * 1000;
                wallTimer.Start();
            }
        }

        private void viewer_Exited(object sender, EventArgs e)
        {
            // Exited comes on a worker thread; the form is closed on its own thread.
            BeginInvoke(new Action(Close));
        }

        private void wallTimer_Tick(object sender, EventArgs e)
        {
            wallTimer.Stop();
            if (!viewer.HasExited)
                viewer.Kill();
        }
    }
}
