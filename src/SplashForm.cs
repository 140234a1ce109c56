/*
 * Shows a looping splash animation while starting the instrument software. The constructor reports
 * any startup sequence number, sets the system memory share to 5% and starts a thread that loads
 * 24 frames and draws one about every 50 ms. Load waits for that thread, paints, and arms a
 * one-shot 2-second timer whose handler either sets system memory to 20% and starts Explorer, or
 * starts Satellite Service, RoadRunnerGUI and PC Service, waiting for each one's ready file, and
 * writes the MAC address as USB serial number before PC Service. Clearing m_BoolRunSplash then
 * ends the animation loop, which exits the application.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;

using RoadRunnerLauncher.Properties;

namespace RoadRunnerLauncher
{
    public class SplashForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Memory card root. The tick handler polls for it; if it never appears, m_BoolCFExists is
        /// cleared and the AUTO_LAUNCH_WINDOWS flag check is skipped.
        /// </summary>
        private const string c_StringCfCard = @"\Storage Card\";
        /// <summary>
        /// Each folder holds one program and the ready file the tick handler polls for after
        /// starting it.
        /// </summary>
        private const string c_StringSatFolder = @"\Windows\";
        private const string c_StringGuiFolder = @"\Windows\";
        private const string c_StringPcFolder = @"\Windows\";

        private System.Windows.Forms.Timer m_Timer;

        private bool m_BoolLaunchWindows;
        private Graphics m_Graphics;

        private int curAnimCell = 0;
        private int incrementor = 1;
        Bitmap[] m_BitmapList;
        private bool m_BoolRunSplash = true;

        public SplashForm(String commandArg)
        {
            InitializeComponent();

            // A non-empty argument must be an integer; Int32.Parse throws otherwise, so the form
            // is never shown.
            if (commandArg != "")
            {
                SignalStarted(Int32.Parse(commandArg));
            }

            // Puts the cursor at the bottom-right screen corner.
            SetCursorPos(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

            int numPagesStoreBefore = 0;
            int numPagesSysBefore = 0;
            int bytesPerPageBefore = 0;

            GetSystemMemoryDivision(ref numPagesStoreBefore, 
                                    ref numPagesSysBefore, 
                                    ref bytesPerPageBefore);

            int totalMemory = (numPagesStoreBefore+numPagesSysBefore)*
                              bytesPerPageBefore;

            // The cast applies to the product, then the division truncates: 6000 store plus 4000
            // system pages of 4096 bytes give 40,960,000 bytes, 5% is 2,048,000, so 500 system
            // pages.
            int numPagesSys = (int)(0.05*totalMemory)/bytesPerPageBefore;

            SetSystemMemoryDivision(numPagesSys);

            // Created before the animation thread starts, so DrawAnimation's null check passes and
            // that thread draws on it outside OnPaint.
            m_Graphics = this.CreateGraphics();

            Thread tAnimation = new Thread(new ThreadStart(AnimationThread));
            // Background, so this thread does not keep the process alive after the message loop
            // ends.
            tAnimation.IsBackground = true;
            tAnimation.Start();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "Launcher";
            this.Load += new System.EventHandler(this.SplashForm_Load);
            this.KeyUp += new KeyEventHandler(SplashForm_KeyUp);

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;
            this.ControlBox = false;

            this.ClientSize = new System.Drawing.Size(
                Screen.PrimaryScreen.Bounds.Width, 
                Screen.PrimaryScreen.Bounds.Height);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Left empty so no background fill wipes the frame the animation thread last drew.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the first paint draws _1_helix (frame 0); later paints leave all drawing to the
            // animation thread.
            if (m_BoolFirstTime)
            {
                e.Graphics.DrawImage(Resources._1_helix, 0, 0);
                m_BoolFirstTime = false;
            }
        }

        /// <summary>
        /// Ping-pong over the frames: from 23 the next step hits 24 = Length, turns, and draws 23
        /// again; hitting -1 at the other end turns back to 0, so each end frame shows twice in a
        /// row.
        /// </summary>
        protected void DrawAnimation()
        {
            if (m_Graphics == null) return;

            lock (this)
            {
                curAnimCell += incrementor;

                if (curAnimCell == m_BitmapList.Length || curAnimCell == -1)
                {
                    incrementor *= -1;
                    curAnimCell += incrementor;
                }

                m_Graphics.DrawImage(m_BitmapList[curAnimCell], 0, 0);
            }
        }
       
        private AutoResetEvent m_AutoResetEventAnimation = new AutoResetEvent(false);

        private void AnimationThread()
        {
            // Signalled before the frames load, so SplashForm_Load, which blocks the UI thread on
            // this event, resumes once the thread runs, not once m_BitmapList is filled.
            m_AutoResetEventAnimation.Set();

            m_BitmapList = new Bitmap[24];

            // Every resource property read is a ResourceManager lookup, so the frames are fetched
            // once here and reused by every draw.
            m_BitmapList[0] = Resources._1_helix;
            m_BitmapList[1] = Resources._2_helix;
            m_BitmapList[2] = Resources._3_helix;
            m_BitmapList[3] = Resources._4_helix;
            m_BitmapList[4] = Resources._5_helix;
            m_BitmapList[5] = Resources._6_helix;
            m_BitmapList[6] = Resources._7_helix;
            m_BitmapList[7] = Resources._8_helix;
            m_BitmapList[8] = Resources._9_helix;
            m_BitmapList[9] = Resources._10_helix;
            m_BitmapList[10] = Resources._11_helix;
            m_BitmapList[11] = Resources._12_helix;
            m_BitmapList[12] = Resources._13_helix;
            m_BitmapList[13] = Resources._14_helix;
            m_BitmapList[14] = Resources._15_helix;
            m_BitmapList[15] = Resources._16_helix;
            m_BitmapList[16] = Resources._17_helix;
            m_BitmapList[17] = Resources._18_helix;
            m_BitmapList[18] = Resources._19_helix;
            m_BitmapList[19] = Resources._20_helix;
            m_BitmapList[20] = Resources._21_helix;
            m_BitmapList[21] = Resources._22_helix;
            m_BitmapList[22] = Resources._23_helix;
            m_BitmapList[23] = Resources._24_helix;

            while (m_BoolRunSplash)
            {
                DrawAnimation();
                
                Thread.Sleep(50);
            }

            Application.Exit();
        }

        private void SplashForm_Load(object sender, System.EventArgs e)
        {
            m_Timer = new System.Windows.Forms.Timer();
            m_Timer.Interval = 2000;
            m_Timer.Tick += new System.EventHandler(tmrStart_Tick);

            m_AutoResetEventAnimation.WaitOne();

            this.Show();
            this.Refresh();
            
            m_Timer.Enabled = true;
        }

        /// <summary>
        /// Root key handle under which the USB function driver key is opened.
        /// </summary>
        public static UIntPtr HKLM = new UIntPtr(0x80000002);

        private bool m_BoolFirstTime = true;
        private bool m_BoolCFExists = true;

        private void tmrStart_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so this handler, which blocks for seconds, runs only once.
            m_Timer.Enabled = false;

            int counter = 0;
            // Waits up to 1000 × 10 ms, about 10 seconds, for the card to appear.
            while (!Directory.Exists(c_StringCfCard) && counter < 1000)
            {
                counter++;
                Thread.Sleep(10);
            }

            if (!Directory.Exists(c_StringCfCard))
            {
                m_BoolCFExists = false;
            }

            else if (File.Exists(Path.Combine(c_StringCfCard, 
                                          "PriviNor Laboratories\\AUTO_LAUNCH_WINDOWS")))
            {
                // The flag file is checked only when the card exists; Ctrl+Alt+E may already have
                // set this flag.
                m_BoolLaunchWindows = true;
            }

            int numPagesStoreBefore = 0;
            int numPagesSysBefore = 0;
            int bytesPerPageBefore = 0;

            if (m_BoolLaunchWindows)
            {
                GetSystemMemoryDivision(ref numPagesStoreBefore, 
                                        ref numPagesSysBefore, 
                                        ref bytesPerPageBefore);

                int totalMemory = (numPagesStoreBefore+numPagesSysBefore)*
                                  bytesPerPageBefore;

                // Same arithmetic at 20%: 40,960,000 bytes give 8,192,000, so 2000 pages of 4096
                // bytes.
                int numPagesSys = (int)(0.2*totalMemory)/bytesPerPageBefore;

                SetSystemMemoryDivision(numPagesSys);

                Process explorerProcess = new Process();
                explorerProcess.StartInfo.FileName = @"\Windows\Explorer.exe";
                explorerProcess.StartInfo.UseShellExecute = false;
                explorerProcess.Start();

                Thread.Sleep(1000);

                Application.Exit(); 
            }

            else
            {
                Thread.Sleep(1000);

                // Start Satellite Application
                Process satelliteProcess = new Process();
                satelliteProcess.StartInfo.FileName = Path.Combine(c_StringSatFolder,
                                                                   "Satellite Service.exe");
                satelliteProcess.StartInfo.UseShellExecute = false;
                satelliteProcess.Start();

                // Wait for Satellite Application to Start
                while (!File.Exists(Path.Combine(c_StringSatFolder,
                                                 "SATSERVICEREADY")))
                {
                    // No timeout: if SATSERVICEREADY never appears, the UI thread stays here while
                    // the splash keeps animating.
                    Thread.Sleep(10);
                }              

                // Start Roadrunner GUI Application
                Process guiProcess = new Process();
                guiProcess.StartInfo.FileName = Path.Combine(c_StringGuiFolder,
                                                             "RoadRunnerGUI.exe");
                guiProcess.StartInfo.UseShellExecute = false;
                // bool.ToString makes the argument "True", or "False" when the card did not
                // appear.
                guiProcess.StartInfo.Arguments = m_BoolCFExists.ToString();
                guiProcess.Start();

                // Wait for GUI Application to Start
                while (!File.Exists(Path.Combine(c_StringGuiFolder,
                                                "GUIAPPREADY")))
                {
                    Thread.Sleep(10);
                }

                byte[] macAddress = new byte[6];
                if (GetMacAddress(macAddress))
                {
                   // Decimal bytes joined by dots plus a terminator: bytes 0, 1, 2, 10, 255, 7
                   // give "0.1.2.10.255.7" followed by a null character.
                   String macString =
                      String.Format("{0}.{1}.{2}.{3}.{4}.{5}\0",
                                    macAddress[0],
                                    macAddress[1],
                                    macAddress[2],
                                    macAddress[3],
                                    macAddress[4],
                                    macAddress[5]);
                   PostDebugMessage(String.Format(
                      "LAUNCHER: setting MAC address as {0}", macString));

                   UIntPtr subHandle = UIntPtr.Zero;

                   // Opens the key with access value None (0); subHandle starts as zero and
                   // receives the opened handle.
                   RegOpenKeyEx(HKLM,
                                "Drivers\\USB\\FunctionDrivers\\bioradusbfn",
                                0,
                                KeyAccess.None,
                                ref subHandle);

                   // UTF-16 bytes, two per character, terminator included: the 15 characters above
                   // become 30 bytes, the count passed below.
                   byte[] b = Encoding.Unicode.GetBytes(macString);

                   RegSetValueEx(subHandle,
                                 "SerialNo",
                                 0,
                                 KeyType.String,
                                 b,
                                 (uint) b.Length);

                   RegCloseKey(subHandle);
                }
                else
                {
                   PostDebugMessage("LAUNCHER: failed to get MAC address");
                }

                // Start PC Application
                Process pcProcess = new Process();
                pcProcess.StartInfo.FileName = Path.Combine(c_StringPcFolder,
                                                            "PC Service.exe");
                pcProcess.StartInfo.UseShellExecute = false;
                pcProcess.Start();

                // Wait for PC Application to Start
                while (!File.Exists(Path.Combine(c_StringPcFolder, 
                                                 "PCSERVICEREADY")))
                {
                    Thread.Sleep(10);
                }

                // Ends the animation loop, which calls Application.Exit once all three programs
                // have signalled ready.
                m_BoolRunSplash = false; 
            }
        }

        private void SplashForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Handled on the UI thread, which the tick handler blocks without pumping messages, so
            // this only counts before the tick starts.
            if (e.Alt && e.Control && e.KeyCode == Keys.E)
            {
                m_BoolLaunchWindows = true;
            }
        }


        public enum KeyAccess : uint
        {
            None =                   0,
            QueryValue =             0x00000001,
            SetValue =               0x00000002,
            CreateSubKey =           0x00000004,
            EnumerateSubKeys =       0x00000008,
            Notify =                 0x00000010,
            CreateLink =             0x00000020            
        }

        public enum KeyType : uint
        {
            None =                   0,
            String =                 1,
            Dword =                  4    
        }

        /// <summary>
        /// Reports the sequence number given on the command line back to the OS.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        private static extern void SignalStarted(
            int sequenceNum);

        [DllImport("coredll.dll", SetLastError=true)]
        public static extern bool SetCursorPos(
           int X,
           int Y);

        [DllImport("coredll.dll", SetLastError=true)]
        public static extern int SetSystemMemoryDivision(
            int numPages);

        /// <summary>
        /// Gives the current split as store pages, system pages and bytes per page; both resize
        /// steps read it first.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool GetSystemMemoryDivision(
            ref int numPagesStore,
            ref int numPagesSys,
            ref int bytesPerPage);

        [DllImport("debugoutput.dll")]
        private static extern void PostDebugMessage(string message);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int RegOpenKeyEx(
                     UIntPtr hkey,
                     string lpSubKey,
                     UInt32 ulOptions,
                     KeyAccess samDesired,
                     ref UIntPtr phkResult);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int RegSetValueEx(
                       UIntPtr hkey,
                       string lpValueName,
                       UInt32 Reserved,
                       KeyType dwType,
                       byte[] lpData,
                       UInt32 cbData);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int RegCloseKey(
                       UIntPtr hkey);

        /// <summary>
        /// Filled with six bytes; true means the buffer holds the address.
        /// </summary>
        [DllImport("eep_utility.dll")]
        public static extern bool GetMacAddress(
           Byte[] macAddress);
    }
}
