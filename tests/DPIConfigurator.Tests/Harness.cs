using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DPIConfigurator.Tests
{
    /// <summary>
    /// Tests that drive the main form against the device stand-in share its line and run one at a
    /// time.
    /// </summary>
    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<Device>
    {
    }

    /// <summary>
    /// The device stand-in (stubs/dpi_device.py) on /dev/ttyUSB-COM1, with the lines it logs.
    /// </summary>
    public sealed class Device : IDisposable
    {
        public const string PORT = "/dev/ttyUSB-COM1";
        public const string FIRMWARE = "FW 3.10";
        public const string HARDWARE = "DPI-TEST-HW";

        private Process mProcess;
        private readonly List<string> mLines = new List<string>();
        public readonly string mImagePath = Path.Combine(Path.GetTempPath(), "dpi-test-image.bin");

        public Device()
        {
            Start();
        }

        /// <summary>
        /// A device just switched on: default config, no texts, its clock at UTC.
        /// </summary>
        public void Restart()
        {
            Dispose();
            Clear();
            Start();
            Clear();
        }

        private void Start()
        {
            string lScript = Path.Combine(RepoRoot(), "stubs", "dpi_device.py");
            ProcessStartInfo lInfo = new ProcessStartInfo("python3",
                "-u " + lScript + " --firmware \"" + FIRMWARE + "\" --hardware " + HARDWARE + " --image " + mImagePath);
            lInfo.UseShellExecute = false;
            lInfo.RedirectStandardOutput = true;
            mProcess = Process.Start(lInfo);
            mProcess.OutputDataReceived += (s, e) => { if (e.Data != null) lock (mLines) mLines.Add(e.Data); };
            mProcess.BeginOutputReadLine();
            WaitFor("stand-in on");
        }

        public static string RepoRoot()
        {
            string lDir = Path.GetDirectoryName(typeof(Device).Assembly.Location);
            while (!File.Exists(Path.Combine(lDir, "stubs", "dpi_device.py")))
                lDir = Path.GetDirectoryName(lDir);
            return lDir;
        }

        public void Clear()
        {
            lock (mLines) mLines.Clear();
        }

        public string[] Lines()
        {
            lock (mLines) return mLines.ToArray();
        }

        /// <summary>
        /// Waits until pCount logged lines hold pText and returns the lines logged up to the last.
        /// </summary>
        public string[] WaitFor(string pText, int pCount = 1)
        {
            Stopwatch lWatch = Stopwatch.StartNew();
            while (lWatch.ElapsedMilliseconds < 15000)
            {
                string[] lLines = Lines();
                int[] lFound = Enumerable.Range(0, lLines.Length).Where(i => lLines[i].Contains(pText)).ToArray();
                if (lFound.Length >= pCount)
                    return lLines.Take(lFound[pCount - 1] + 1).ToArray();
                Thread.Sleep(20);
            }
            throw new TimeoutException("device never logged '" + pText + "'; it logged:\n" + string.Join("\n", Lines()));
        }

        public void Signal(string pSignal)
        {
            Process.Start("kill", "-" + pSignal + " " + mProcess.Id).WaitForExit();
        }

        public void Dispose()
        {
            Signal("TERM");
            mProcess.WaitForExit(5000);
        }
    }

    /// <summary>
    /// The main window as Program starts it (new DPIConfigurator, shown), on a UI thread of the
    /// tests that runs a message loop for the whole test run.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        private static Control sInvoker;
        public DPIConfigurator mForm;

        public MainWindow()
        {
            if (sInvoker == null)
            {
                ManualResetEvent lReady = new ManualResetEvent(false);
                Thread lThread = new Thread(() =>
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    sInvoker = new Control();
                    sInvoker.CreateControl();
                    lReady.Set();
                    Application.Run();
                });
                lThread.IsBackground = true;
                lThread.SetApartmentState(ApartmentState.STA);
                lThread.Start();
                lReady.WaitOne();
            }
            Ui(() => { mForm = new DPIConfigurator(); mForm.Show(); });
            // OnShow has run once the month list is filled.
            WaitUntil(() => Find<ListBox>("MonthListBox").Items.Count == 12);
        }

        public void Ui(Action pAction)
        {
            sInvoker.Invoke(pAction);
        }

        public T Ui<T>(Func<T> pFunc)
        {
            return (T)sInvoker.Invoke(pFunc);
        }

        /// <summary>
        /// Runs on the UI thread without waiting, for handlers that open a modal window.
        /// </summary>
        public void Post(Action pAction)
        {
            sInvoker.BeginInvoke(pAction);
        }

        public void WaitUntil(Func<bool> pCondition, int pTimeoutMs = 10000)
        {
            Stopwatch lWatch = Stopwatch.StartNew();
            while (!Ui(pCondition))
            {
                Assert.True(lWatch.ElapsedMilliseconds < pTimeoutMs, "condition not met in time");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A control of a form by its designer name; must be called on the UI thread.
        /// </summary>
        public T Find<T>(string pName, Form pForm = null) where T : Control
        {
            return (T)(pForm ?? mForm).Controls.Find(pName, true).Single();
        }

        public ToolStripItem Tool(string pName)
        {
            return Ui(() => Find<ToolStrip>("MenuToolStrip").Items.Find(pName, true).Single());
        }

        public void Click(string pButtonName)
        {
            Ui(() => Find<Button>(pButtonName).PerformClick());
        }

        public void Key(Keys pKeys)
        {
            Post(() => Raise(mForm, "OnKeyDown", new KeyEventArgs(pKeys)));
        }

        /// <summary>
        /// Raises a control's own event (OnFileOk, OnMouseDown, ...), as Windows would.
        /// </summary>
        public static void Raise(object pTarget, string pMethod, EventArgs pArgs)
        {
            pTarget.GetType().GetMethod(pMethod, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { pArgs.GetType() }, null).Invoke(pTarget, new object[] { pArgs });
        }

        public T Field<T>(string pName)
        {
            return (T)typeof(DPIConfigurator).GetField(pName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(mForm);
        }

        /// <summary>
        /// Chooses the stand-in's port in the toolbar, as a user does, and waits for the GUI refresh
        /// to take it.
        /// </summary>
        public void SelectPort(int pProgrammingMode = 0)
        {
            Ui(() => ((ToolStripComboBox)Find<ToolStrip>("MenuToolStrip").Items["ProgrammingMode"]).SelectedIndex = pProgrammingMode);
            ToolStripComboBox lPorts = (ToolStripComboBox)Tool("ComPortNumberComboBox");
            WaitUntil(() => lPorts.Items.Contains(Device.PORT));
            Ui(() => lPorts.SelectedItem = Device.PORT);
            WaitUntil(() => mForm.GetCurrentPortNumber() == Device.PORT);
        }

        public Form OpenForm(string pTypeName)
        {
            Form lForm = null;
            WaitUntil(() => (lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == pTypeName && f.Visible)) != null);
            return lForm;
        }

        /// <summary>
        /// Waits for a message box, shown on any thread, answers it as a user would and returns its
        /// caption.
        /// </summary>
        public string AnswerMessageBox(DialogResult pAnswer)
        {
            Form lBox = null;
            WaitUntil(() => (lBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null, 15000);
            string lCaption = (string)lBox.Invoke(new Func<string>(() => { lBox.DialogResult = pAnswer; return lBox.Text; }));
            WaitUntil(() => !lBox.Visible);
            return lCaption;
        }

        public void Dispose()
        {
            Ui(() => mForm.Close());
        }
    }
}
