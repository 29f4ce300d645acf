/*
 * Stand-in for the FDT frame application (the host program): the start. Options:
 *   --project FILE   the frame project the DTM's data is loaded from and saved to
 *   --file FILE      take this file instead of showing the framework's file dialogs
 *   --register, --unregister   run the DTM's registration functions and end
 *   --identify       print the DTM's device identification information and end
 * and the simulated sensor's settings (see stubs/Sensor/SensorSettings.cs), e.g. --node 16.
 */
using System;
using System.Windows.Forms;

using SELBERO.DTM.General;

namespace Frame
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string project = GetOption(args, "--project");
            FileDialogs.PresetFileName = GetOption(args, "--file");
            if (Array.IndexOf(args, "--register") >= 0 || Array.IndexOf(args, "--unregister") >= 0)
            {
                FrameHost.Register(Array.IndexOf(args, "--register") >= 0);
                return 0;
            }
            if (Array.IndexOf(args, "--identify") >= 0)
            {
                Console.WriteLine(new FrameHost(null, project).Identify());
                return 0;
            }
            SimulatedSensor.SimulatedSensor sensor = SimulatedSensor.SimulatedSensor.FromCommandLine(args);
            sensor.Attach();
            // Sensor options read from the standard input move the target while the frame runs.
            new System.Threading.Thread(() => ReadSensorInput(sensor)) { IsBackground = true }.Start();
            HelpViewer.Opener = ShowHelpPage;
            Application.EnableVisualStyles();
            Application.Run(new FrameForm(project));
            return 0;
        }

        /// <summary>
        /// The host's help viewer: the page's text in a window titled with its file.
        /// </summary>
        private static void ShowHelpPage(string path)
        {
            string text = System.IO.File.Exists(path) ? System.Text.RegularExpressions.Regex.Replace(System.IO.File.ReadAllText(path), "<[^>]*>", "") : "";
            Form form = new Form { Text = path, Width = 600, Height = 400 };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Text = text.Trim() });
            form.Show();
        }

        /// <summary>
        /// Lines like "--target 1500" or "--error none" set the sensor's target or error code.
        /// </summary>
        private static void ReadSensorInput(SimulatedSensor.SimulatedSensor sensor)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    SimulatedSensor.SensorSettings s = SimulatedSensor.SensorSettings.FromCommandLine(line.Split(' '));
                    if (line.StartsWith("--target"))
                    {
                        sensor.TargetDistance = s.TargetDistance;
                    }
                    else if (line.StartsWith("--error"))
                    {
                        sensor.ErrorCode = s.ErrorCode;
                    }
                }
                catch (ArgumentException ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private static string GetOption(string[] args, string name)
        {
            int pos = Array.IndexOf(args, name);
            return pos >= 0 && pos + 1 < args.Length ? args[pos + 1] : null;
        }
    }
}
