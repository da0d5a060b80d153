/*
 * Runs the main window for up to eight motorised stands, each shown as a number box, a drawn
 * column and, for pairs, a checkbox that moves two stands together. Every user action becomes a
 * StandCmd handed to RunCmd, which either starts the background worker at once or appends the
 * command to a first-in, first-out list. The worker makes the matching StandCtrl call and spins
 * until the static StandEvent handler records an EventResult and clears waitingForEvent.
 * RunWorkerCompleted then updates the controls from that result and starts the next queued
 * command. Ceiling mounting is read from settings each time it is needed; it swaps up and down in
 * status and drawing and selects the Reverse set of number boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeleStepper
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Commands the worker understands. RunCmd stores one with an address, and DoWork switches
        /// on it to pick the StandCtrl call.
        /// </summary>
        enum StandCmd { INIT, GO_TO_POS, GET_STAND_STATUS, MOVE_ALL_TO_ZERO, ARE_INIT, GET_POS, WAIT_FOR_IDLE };

        /// <summary>
        /// Per-stand motion state used for the arrows and for polling. IDLE is the first member, so
        /// both arrays below start with every stand IDLE; that keeps timer1S_Tick from polling
        /// stands that have never reported.
        /// </summary>
        enum StandStatus { IDLE, INITIALIZING, MOVING_UP, MOVING_DOWN };
        /// <summary>
        /// Current state per stand, with index 0 for stand 1. StandEvent and UpdateStandStatus
        /// write it; MainForm_Paint and timer1S_Tick read it.
        /// </summary>
        StandStatus[] standStatus=new StandStatus[MAX_STANDS];
        /// <summary>
        /// Last state that caused a repaint. RunWorkerCompleted compares each status reply with it,
        /// so a reply only redraws the form when that stand's state has changed.
        /// </summary>
        StandStatus[] prevStandStatus = new StandStatus[MAX_STANDS];

        /// <summary>
        /// Kind of the last stand reply. StandEvent stores it in the static eventResult, and
        /// RunWorkerCompleted switches on it.
        /// </summary>
        enum EventResult
        {
            STANDS_INIT, STANDS_ARE_INIT, STANDS_NOT_INIT, GET_STAND_STATUS, GET_STANDS_POS, STAND_ERROR,
            STANDS_IDLE, MOVE_STAND_POS } 

        /// <summary>
        /// Raw codes carried in StandEventArgs.thisEvent that StandEvent turns into EventResult
        /// values. A code not listed here leaves eventResult unchanged and does not clear
        /// waitingForEvent, so the worker keeps waiting.
        /// </summary>
        private const int EVENT_MOVE_STAND_POS = 2;
        private const int EVENT_GET_STANDS_POS = 3;
        private const int EVENT_GET_STAND_STATUS = 4;
        private const int EVENT_STANDS_INIT = 5;
        private const int EVENT_STANDS_ARE_INIT = 6;
        private const int EVENT_STANDS_NOT_INIT = 7;
        private const int EVENT_STANDS_IDLE = 8;
        private const int EVENT_STAND_ERROR = 10;

        /// <summary>
        /// One pending request: the command plus a StandCtrl address, which may be a single stand,
        /// a pair such as STAND_1_2_ADDR, or STAND_ALL_ADDR. It carries no target position; for
        /// GO_TO_POS the worker reads the number box at the moment it runs, so queued moves use the
        /// latest value.
        /// </summary>
        struct StandCmdStruct
        {
            public StandCmd standCmd;
            public byte addr;
        }

        /// <summary>
        /// Version string the constructor writes into labelVer.
        /// </summary>
        private const string SW_VERSION = "V04.01.01";
        /// <summary>
        /// First-in, first-out list of commands that arrived while the worker was busy. RunCmd
        /// appends to it, and RunWorkerCompleted starts entry 0 and then removes it. Both run on
        /// the UI thread.
        /// </summary>
        List<StandCmdStruct> standCmdStructList = new List<StandCmdStruct>();
        /// <summary>
        /// Command the worker is running now. RunCmd writes it just before RunWorkerAsync and
        /// DoWork reads it, so it must not change while the worker is busy.
        /// </summary>
        private StandCmdStruct standCmdStruct;
        /// <summary>
        /// Static so that the static StandEvent handler can set it. Nothing resets it, so
        /// RunWorkerCompleted always acts on the most recent reply, even if the command just run
        /// raised none.
        /// </summary>
        private static EventResult eventResult;

        /// <summary>
        /// STAND_1 to STAND_8 have values 0 to 7 and are used directly as standStatus indexes.
        /// STAND_ALL (8) is caught by its own branch in UpdateStandStatus and never used as an
        /// index.
        /// </summary>
        enum StandID { STAND_1, STAND_2, STAND_3, STAND_4, STAND_5, STAND_6, STAND_7, STAND_8, STAND_ALL };

        /// <summary>
        /// Size of every per-stand array. It is also the loop bound when StandEvent copies a full
        /// position report, so e.standPos must have at least eight entries.
        /// </summary>
        private const int MAX_STANDS = 8;
        /// <summary>
        /// Number of stands found. The constructor loads it from settings and the NumStands setter
        /// changes it; drawing, layout and command code all test numStands &gt; n to skip stands
        /// that are not there.
        /// </summary>
        private static int numStands=0;
        /// <summary>
        /// Static reference to the form, so the static NumStands setter and StandEvent can reach
        /// instance members. It is set in the constructor before DrawStandsPrep, which resizes the
        /// window through it.
        /// </summary>
        private static MainForm mainForm;
        private FormDataBase formDataBase;
        private StandCtrl standCtrl;
        private FormSearchForStands formSearchForStands;
        private FormConfigureStands formConfigureStands;
        /// <summary>
        /// Handshake between the worker and StandEvent. DoWork sets it before each StandCtrl call
        /// and loops until StandEvent clears it on the next recognised reply.
        /// </summary>
        private static bool waitingForEvent = false;
        /// <summary>
        /// True from a Go click until the next STANDS_IDLE result, which then shows the preset as
        /// current and unlocks the preset controls. Error paths in buttonGoSpeaker_Click clear it
        /// early.
        /// </summary>
        private bool goToPreset=false;
        /// <summary>
        /// Address of the stand named in the latest status reply. RunWorkerCompleted uses it to
        /// choose which standStatus entry to compare with prevStandStatus.
        /// </summary>
        private static byte standAddr = 0;

       
        /// <summary>
        /// Drawing sizes in pixels. STAND_WIDTH works out to 50 - 35 = 15, and each step of a
        /// number box changes the drawn column by STAND_HEIGTH_INCR = 5 pixels, so the boxes'
        /// maximum of 24 adds 120 pixels.
        /// </summary>
        static int BASE_HEIGTH = 20;
        static int BASE_WIDTH = 50;
        static int GLASS_WIDTH = 25;
        static int GLASS_HEIGTH = 28;
        static int STAND_WIDTH = BASE_WIDTH - 35;
        static int STAND_HEIGTH_INCR = 5;
        /// <summary>
        /// Last positions reported per stand. StandEvent fills it, and on GET_STANDS_POS
        /// RunWorkerCompleted copies values within 0 to StandCtrl.MAX_MOTOR_POS into the number
        /// boxes.
        /// </summary>
        static int[] standPos = new int[MAX_STANDS];

        /// <summary>
        /// Brushes and pens reused on every paint: black fills the bases and blue the columns, dark
        /// gray outlines the glass and red draws the motion arrows.
        /// </summary>
        SolidBrush fillRed = new SolidBrush(System.Drawing.Color.Red);
        SolidBrush fillBlack = new SolidBrush(System.Drawing.Color.Black);
        SolidBrush fillBlue = new SolidBrush(System.Drawing.Color.Blue);

        /// <summary>
        /// Line widths: 3 pixels for the glass outline, 2 for arrows, 1 for the separators between
        /// stand pairs.
        /// </summary>
        Pen blackPen = new Pen(Color.Black, 3);
        Pen thinBlackPen = new Pen(Color.Black, 1);
        Pen darkGrayPen = new Pen(Color.DarkGray, 3);
        Pen redPen = new Pen(Color.Red, 2);
        Pen greenPen = new Pen(Color.Green, 2);
        Pen bluePen = new Pen(Color.Blue, 2);

        /// <summary>
        /// Each stand has a base, a column and a glass rectangle. MainForm_Paint recomputes X, Y
        /// and the column Height before drawing; the widths and the glass height keep these
        /// starting values.
        /// </summary>
        Rectangle base1Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand1Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass1Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        Rectangle base2Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand2Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass2Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        Rectangle base3Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand3Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass3Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        Rectangle base4Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand4Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass4Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        Rectangle base5Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand5Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass5Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        Rectangle base6Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand6Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass6Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        Rectangle base7Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand7Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass7Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        Rectangle base8Rect = new Rectangle(10, 10, BASE_WIDTH, BASE_HEIGTH);
        Rectangle stand8Rect = new Rectangle(30, 30, STAND_WIDTH, 50);
        Rectangle glass8Rect = new Rectangle(30, 30, GLASS_WIDTH, GLASS_HEIGTH);

        /// <summary>
        /// Wires the UI, loads the saved stand count and lays out the form, then creates StandCtrl
        /// and the database and search windows; if any of these three cannot be created the process
        /// ends. Last, it subscribes to stand events and queues a position read and an init check,
        /// so the boxes and the warning label reflect the hardware.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            labelVer.Text = SW_VERSION;

            // Wheel scrolling over a number box is marked handled, so scrolling the window cannot
            // change a value and send a move. The Reverse boxes reuse the same handlers.
            Stand1UpDown.MouseWheel += Stand1UpDownMouseScroll_DoNothing;
            Stand2UpDown.MouseWheel += Stand2UpDownMouseScroll_DoNothing;
            Stand3UpDown.MouseWheel += Stand3UpDownMouseScroll_DoNothing;
            Stand4UpDown.MouseWheel += Stand4UpDownMouseScroll_DoNothing;
            Stand5UpDown.MouseWheel += Stand5UpDownMouseScroll_DoNothing;
            Stand6UpDown.MouseWheel += Stand6UpDownMouseScroll_DoNothing;
            Stand7UpDown.MouseWheel += Stand7UpDownMouseScroll_DoNothing;
            Stand8UpDown.MouseWheel += Stand8UpDownMouseScroll_DoNothing;
        
            ReverseStand1UpDown.MouseWheel += Stand1UpDownMouseScroll_DoNothing;
            ReverseStand2UpDown.MouseWheel += Stand2UpDownMouseScroll_DoNothing;
            ReverseStand3UpDown.MouseWheel += Stand3UpDownMouseScroll_DoNothing;
            ReverseStand4UpDown.MouseWheel += Stand4UpDownMouseScroll_DoNothing;
            ReverseStand5UpDown.MouseWheel += Stand5UpDownMouseScroll_DoNothing;
            ReverseStand6UpDown.MouseWheel += Stand6UpDownMouseScroll_DoNothing;
            ReverseStand7UpDown.MouseWheel += Stand7UpDownMouseScroll_DoNothing;
            ReverseStand8UpDown.MouseWheel += Stand8UpDownMouseScroll_DoNothing;
    
            // Cancellation support is turned on because DoWork ends every run by calling
            // CancelAsync on its own worker.
            backgroundWorkerMainForm.WorkerSupportsCancellation = true;
            backgroundWorkerMainForm.DoWork += backgroundWorkerMainForm_DoWork;
            backgroundWorkerMainForm.RunWorkerCompleted += backgroundWorkerMainForm_RunWorkerCompleted;

            // The saved count is written straight to the static field, so the NumStands setter and
            // its enabling of controls are not run here. The layout therefore matches the last
            // search before any hardware is contacted.
            numStands = Properties.Settings.Default.numStands;
            // Must come before DrawStandsPrep, which sets the window width through mainForm.
            mainForm = this;

            DrawStandsPrep();

            try
            {
                // StandCtrl construction failing shows the message and ends the process with exit
                // code 1. Everything later assumes standCtrl exists.
                standCtrl = new StandCtrl();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                //the program can't go on without it
                Environment.Exit(1);
            }
            // Passes the saved count to StandCtrl before any command is queued.
            StandCtrl.NumStands = numStands;

            try
            {
                // The database window is created once and shown or brought forward by the buttons
                // later, not rebuilt.
                formDataBase = new FormDataBase(this);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //the program can't go on without it
                Environment.Exit(1);
            }

            try
            {
                // The search window gets both this form and standCtrl. It is created once and
                // reused by StartSearch.
                formSearchForStands = new FormSearchForStands(this,standCtrl);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //the program can't go on without it
                Environment.Exit(1);
            }

            // The grid is filled before PopulateSpeakerBox, which reads the preset list from
            // formDataBase.
            formDataBase.PopulateDataGridView();
            PopulateSpeakerBox();
            labelLastSearch.Text = "Last Search Found " + numStands + " Stands";
            // A search window opens at start-up when SetComPorts returns false for the available
            // ports or when no stands were saved. StartSearch also disables the Search button.
            if (!formSearchForStands.SetComPorts(standCtrl.AvailablePorts) || numStands == 0)
            {
                StartSearch();
            }

            // Subscribed only once mainForm and the per-stand arrays are in place, since
            // StandEvent writes into both.
            standCtrl.StandEvent += StandEvent;

            // The first RunCmd finds the worker idle and starts GET_POS; ARE_INIT finds it busy
            // and waits in standCmdStructList until RunWorkerCompleted starts it.
            RunCmd(StandCmd.GET_POS, StandCtrl.STAND_ALL_ADDR);
            RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
        }
   
        /// <summary>
        /// Rebuilds the preset selector from formDataBase.GetPresetList, a comma-separated string
        /// whose last field is discarded. For "A,B," Split gives A, B and an empty string; the last
        /// entry is set to null and skipped, leaving two items. If the list is null, Split throws,
        /// the message is shown, and the default array's only entry is nulled, so the selector ends
        /// up empty.
        /// </summary>
        public void PopulateSpeakerBox()
        {
            String[] presetNames = {"Preset 1"};
            String presetList;

            presetList = formDataBase.GetPresetList();
            // Mono keeps the old index after Clear and then throws on SelectedIndex
            domainUpDownSpeaker.SelectedIndex = -1;
            domainUpDownSpeaker.Items.Clear();

            try
            {
                presetNames = presetList.Split(',');
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Drops the text after the last comma, the final field Split produces.
            presetNames[presetNames.Length - 1] = null;
            foreach (string spk in presetNames)
            {
                if (spk != null)
                {
                    domainUpDownSpeaker.Items.Add(spk);
                }
            }
            try
            {
                // Selecting index 0 raises SelectedItemChanged, which rewrites the hint label for
                // the first preset. With no items, nothing is selected.
                if (domainUpDownSpeaker.Items.Count != 0)
                {
                    domainUpDownSpeaker.SelectedIndex = 0;
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Single entry point for stand commands. If the worker is idle, the command goes into
        /// standCmdStruct and the worker starts now; otherwise it is appended to
        /// standCmdStructList. Commands thus run one at a time in arrival order, each waiting for
        /// its StandEvent reply before the next starts. Duplicates are not merged: two quick
        /// changes queue two GO_TO_POS entries.
        /// </summary>
        private void RunCmd(StandCmd cmd,byte standAddr)
        {
            StandCmdStruct LstandCmdStruct = new StandCmdStruct();

            // IsBusy is already false while RunWorkerCompleted runs, so its dequeue starts the
            // next command through this branch.
            if (!backgroundWorkerMainForm.IsBusy)
            {
                standCmdStruct.standCmd = cmd;
                standCmdStruct.addr=standAddr;
                backgroundWorkerMainForm.RunWorkerAsync();
                return;
            }
            LstandCmdStruct.standCmd = cmd;
            LstandCmdStruct.addr = standAddr;
            try
            {
                standCmdStructList.Add(LstandCmdStruct);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Lays out the controls for the current numStands. It hides every per-stand control, then
        /// for each stand that exists shows its label and pair controls and slides the right-hand
        /// column of buttons next to the last stand. Each later block overwrites the earlier
        /// positions, so the last matching block decides. Finally the window width is set from
        /// labelLastSearch.
        /// </summary>
        public void DrawStandsPrep()
        {


            bool CeilingStands;


            int buttonPosLeft;
            // Ceiling mounting changes the wording of the lower button here and, in
            // MainForm_Paint, which number box set is shown.
            CeilingStands = Properties.Settings.Default.ceilingMount;


            // Refreshed here because a search changes numStands through the NumStands setter,
            // which calls this method.
            labelLastSearch.Text = "Last Search Found " + numStands + " Stands";

            // Everything starts hidden, so a smaller count after a new search leaves no controls
            // from the earlier layout.
            lblStand1.Visible = false;
            lblStand2.Visible = false;
            lblStand3.Visible = false;
            lblStand4.Visible = false;
            lblStand5.Visible = false;
            lblStand6.Visible = false;
            lblStand7.Visible = false;
            lblStand8.Visible = false;

            Stand1UpDown.Visible = false;
            Stand2UpDown.Visible = false;
            Stand3UpDown.Visible = false;
            Stand4UpDown.Visible = false;
            Stand5UpDown.Visible = false;
            Stand6UpDown.Visible = false;
            Stand7UpDown.Visible = false;
            Stand8UpDown.Visible = false;
            ReverseStand1UpDown.Visible = false;
            ReverseStand2UpDown.Visible = false;
            ReverseStand3UpDown.Visible = false;
            ReverseStand4UpDown.Visible = false;
            ReverseStand5UpDown.Visible = false;
            ReverseStand6UpDown.Visible = false;
            ReverseStand7UpDown.Visible = false;
            ReverseStand8UpDown.Visible = false;

            lblPairStands12.Visible = false;
            lblPairStands34.Visible = false;
            lblPairStands56.Visible = false;
            lblPairStands78.Visible = false;


            checkBoxPairStand12.Visible = false;
            checkBoxPairStand34.Visible = false;
            checkBoxPairStand56.Visible = false;
            checkBoxPairStand78.Visible = false;
            // MainForm_Paint makes the same text choice on every repaint.
            if(CeilingStands)
            {
                buttonLowerStands.Text = "Raise All Stands";
            }
            else
                {
                buttonLowerStands.Text = "Lower All Stands";
            }
            // The blocks below run for every stand up to numStands. With the designer's X values,
            // one stand puts the column at 12 + 200 = 212, two stands at 92 + 150 = 242 and three
            // at 172 + 150 = 322.
            if (numStands >  0)
            {
 
                lblStand1.Visible = true;
                // Both branches leave the number box hidden. MainForm_Paint shows the box that
                // matches the mount setting on the next repaint.
                if(CeilingStands)
                {
                    ReverseStand1UpDown.Visible = false;
                }
                else
                {
                    Stand1UpDown.Visible = false;
                }

                // The right-hand buttons and labels share one Left value so they line up as a
                // column. labelVer then follows labelTele with a 2-pixel gap.
                buttonLowerStands.Left = Stand1UpDown.Location.X + 200;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;
                buttonSearchForStands.Left = buttonLowerStands.Left;
                buttonDataBase.Left = buttonLowerStands.Left;
                buttonCopyToDataBase.Left = buttonLowerStands.Left;
                labelLastSearch.Left = buttonLowerStands.Left;

                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;

            }

            if (numStands > 1)
            {
           
                lblStand2.Visible = true;
                if (CeilingStands)
                {
                    ReverseStand2UpDown.Visible = false;
                }
                else
                {
                    Stand2UpDown.Visible = false;
                }
                // The 1-2 pair box appears only once a second stand exists. The stand 1 value
                // handlers treat a hidden box as unpaired.
                checkBoxPairStand12.Visible = true;
                lblPairStands12.Visible = true;

                buttonLowerStands.Left = Stand2UpDown.Location.X + 150;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;
                buttonSearchForStands.Left = buttonLowerStands.Left;
                buttonDataBase.Left = buttonLowerStands.Left;
                buttonCopyToDataBase.Left = buttonLowerStands.Left;
                labelLastSearch.Left = buttonLowerStands.Left;

                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;

            }
            if (numStands > 2)
            {
            
            
                lblStand3.Visible = true;
                if (CeilingStands)
                {
                    ReverseStand3UpDown.Visible = false;
                }
                else
                {
                    Stand3UpDown.Visible = false;
                }
                buttonLowerStands.Left = Stand3UpDown.Location.X + 150;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;
                buttonSearchForStands.Left = buttonLowerStands.Left;

           
                buttonSearchForStands.Left = buttonLowerStands.Left;
                buttonDataBase.Left = buttonLowerStands.Left;
                buttonCopyToDataBase.Left = buttonLowerStands.Left;
                labelLastSearch.Left = buttonLowerStands.Left;

                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;


            }
            if (numStands > 3)
            {
           
                lblStand4.Visible = true;
                if (CeilingStands)
                {
                    ReverseStand4UpDown.Visible = false;
                }
                else
                {
                    Stand4UpDown.Visible = false;
                }

                // The 3-4 pair controls appear from four stands on; with three stands, stand 3 has
                // no visible partner box.
                lblPairStands34.Visible = true;
                checkBoxPairStand34.Visible = true;
 
                            
                buttonLowerStands.Left = Stand4UpDown.Location.X + 150;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;
                buttonSearchForStands.Left = buttonLowerStands.Left;

                buttonDataBase.Left = buttonLowerStands.Left;
                buttonCopyToDataBase.Left = buttonLowerStands.Left;
                labelLastSearch.Left = buttonLowerStands.Left;

                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;

            }
            if (numStands > 4)
            {
 
            
                lblStand5.Visible = true;
                if (CeilingStands)
                {
                    ReverseStand5UpDown.Visible = false;
                }
                else
                {
                    Stand5UpDown.Visible = false;
                }
 

                checkBoxPairStand34.Visible = true;
                lblPairStands12.Visible = true;
                buttonLowerStands.Left = Stand5UpDown.Location.X + 150;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;
                buttonSearchForStands.Left = buttonLowerStands.Left;

                buttonDataBase.Left = buttonLowerStands.Left;
                buttonCopyToDataBase.Left = buttonLowerStands.Left;
                labelLastSearch.Left = buttonLowerStands.Left;

                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;

            }
            if (numStands > 5)
            {

            
                lblStand6.Visible = true;
                if (CeilingStands)
                {
                    ReverseStand6UpDown.Visible = false;
                }
                else
                {
                    Stand6UpDown.Visible = false;
                }

                // The 5-6 pair controls appear from six stands on.
                lblPairStands56.Visible = true;
                checkBoxPairStand56.Visible = true;
                buttonLowerStands.Left = Stand6UpDown.Location.X + 150;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;
                buttonSearchForStands.Left = buttonLowerStands.Left;
                labelLastSearch.Left = buttonLowerStands.Left;
                buttonDataBase.Left = buttonLowerStands.Left;
                buttonCopyToDataBase.Left = buttonLowerStands.Left;



                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;

            }
            if (numStands > 6)
            {
           
                lblStand7.Visible = true;
                if (CeilingStands)
                {
                    ReverseStand7UpDown.Visible = false;
                }
                else
                {
                    Stand7UpDown.Visible = false;
                }
                buttonLowerStands.Left = Stand7UpDown.Location.X + 150;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonInitStands.Left;
                // With exactly seven stands, the search, database and copy controls and the search
                // label move to the top row, 30 pixels right of the Go button, while Init, Lower
                // and the warning stay beside the stands. The eight-stand block moves them back
                // into the column.
                buttonPosLeft = buttonGoSpeaker.Right + 30;


                buttonSearchForStands.Left = buttonPosLeft;
                buttonDataBase.Left = buttonPosLeft;
                buttonCopyToDataBase.Left = buttonPosLeft;
                labelLastSearch.Left = buttonPosLeft;

                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;


            }
            if (numStands > 7)
            {
           
           
                lblStand8.Visible = true;
                if (CeilingStands)
                {
                    ReverseStand8UpDown.Visible = false;
                }
                else
                {
                    Stand8UpDown.Visible = false;
                }

                // The 7-8 pair controls appear only with all eight stands.
                checkBoxPairStand78.Visible = true;
                lblPairStands78.Visible = true;


                buttonLowerStands.Left = Stand8UpDown.Location.X + 150;
                buttonInitStands.Left = buttonLowerStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;
                buttonSearchForStands.Left = buttonLowerStands.Left;

                buttonDataBase.Left = buttonLowerStands.Left;
                buttonCopyToDataBase.Left = buttonLowerStands.Left;
                labelLastSearch.Left = buttonLowerStands.Left;


                labelLastSearch.Left = buttonSearchForStands.Left;
                labelStandNotInit.Left = buttonLowerStands.Left;

                labelTele.Left = buttonLowerStands.Left;
                labelVer.Left = labelTele.Right + 2;
            }

            // The width follows the right edge of labelLastSearch plus a 20-pixel margin. The
            // designer's MaximumSize of 999 by 598 still limits it.
            mainForm.Width = labelLastSearch.Right + 20;
        }

        /// <summary>
        /// Changing the count updates the whole UI. With zero stands, Init, Lower and every number
        /// box are disabled; otherwise the box set for the current mount is enabled and the other
        /// set disabled. The count then goes to the database grid, the layout is redone, the form
        /// repainted and StandCtrl told. The setter uses the static mainForm, so it needs the
        /// constructor to have run.
        /// </summary>
        public static int NumStands
        {
            get { return numStands; }
            set {
                numStands = value;
                if (numStands == 0)
                {
                    mainForm.buttonInitStands.Enabled = false;
                    mainForm.buttonLowerStands.Enabled = false;
                    
                        mainForm.Stand1UpDown.Enabled = false;
                        mainForm.Stand2UpDown.Enabled = false;
                        mainForm.Stand3UpDown.Enabled = false;
                        mainForm.Stand4UpDown.Enabled = false;
                        mainForm.Stand5UpDown.Enabled = false;
                        mainForm.Stand6UpDown.Enabled = false;
                        mainForm.Stand7UpDown.Enabled = false;
                        mainForm.Stand8UpDown.Enabled = false;

                        mainForm.ReverseStand1UpDown.Enabled = false;
                        mainForm.ReverseStand2UpDown.Enabled = false;
                        mainForm.ReverseStand3UpDown.Enabled = false;
                        mainForm.ReverseStand4UpDown.Enabled = false;
                        mainForm.ReverseStand5UpDown.Enabled = false;
                        mainForm.ReverseStand6UpDown.Enabled = false;
                        mainForm.ReverseStand7UpDown.Enabled = false;
                        mainForm.ReverseStand8UpDown.Enabled = false;

                }
                else
                {
                    mainForm.buttonInitStands.Enabled = true;
                    mainForm.buttonLowerStands.Enabled = true;
                    // All eight boxes of the active set are enabled whatever the count. Boxes for
                    // absent stands are kept hidden by DrawStandsPrep and MainForm_Paint instead.
                    if(Properties.Settings.Default.ceilingMount)
                    {
                        mainForm.ReverseStand1UpDown.Enabled = true;
                        mainForm.ReverseStand2UpDown.Enabled = true;
                        mainForm.ReverseStand3UpDown.Enabled = true;
                        mainForm.ReverseStand4UpDown.Enabled = true;
                        mainForm.ReverseStand5UpDown.Enabled = true;
                        mainForm.ReverseStand6UpDown.Enabled = true;
                        mainForm.ReverseStand7UpDown.Enabled = true;
                        mainForm.ReverseStand8UpDown.Enabled = true;

                        mainForm.Stand1UpDown.Enabled = false;
                        mainForm.Stand2UpDown.Enabled = false;
                        mainForm.Stand3UpDown.Enabled = false;
                        mainForm.Stand4UpDown.Enabled = false;
                        mainForm.Stand5UpDown.Enabled = false;
                        mainForm.Stand6UpDown.Enabled = false;
                        mainForm.Stand7UpDown.Enabled = false;
                        mainForm.Stand8UpDown.Enabled = false;


                    }
                    else
                    {

                        mainForm.Stand1UpDown.Enabled = true;
                        mainForm.Stand2UpDown.Enabled = true;
                        mainForm.Stand3UpDown.Enabled = true;
                        mainForm.Stand4UpDown.Enabled = true;
                        mainForm.Stand5UpDown.Enabled = true;
                        mainForm.Stand6UpDown.Enabled = true;
                        mainForm.Stand7UpDown.Enabled = true;
                        mainForm.Stand8UpDown.Enabled = true;

                        mainForm.ReverseStand1UpDown.Enabled = false;
                        mainForm.ReverseStand2UpDown.Enabled = false;
                        mainForm.ReverseStand3UpDown.Enabled = false;
                        mainForm.ReverseStand4UpDown.Enabled = false;
                        mainForm.ReverseStand5UpDown.Enabled = false;
                        mainForm.ReverseStand6UpDown.Enabled = false;
                        mainForm.ReverseStand7UpDown.Enabled = false;
                        mainForm.ReverseStand8UpDown.Enabled = false;

                    }

                   }

                // The database form gets the count before the layout is redone.
                mainForm.DataGridNumStands(value);
                mainForm.DrawStandsPrep();
                mainForm.Invalidate();
                StandCtrl.NumStands = numStands;
            }
        }
        /// <summary>
        /// Forwards the count to formDataBase.NumStands.
        /// </summary>
        private void DataGridNumStands(int value)
        {
            formDataBase.NumStands = value;
        }

        /// <summary>
        /// Reacts to a new value for stand 1. The 1-second timer is started so the stand's status
        /// is polled while it moves. If the 1-2 box is unchecked or hidden, it queues a move and a
        /// status request for stand 1 alone. If paired, it moves stands 1 and 2 together and copies
        /// the value into Stand2UpDown with that box's handler detached, so the copy does not queue
        /// a second pair move.
        /// </summary>
        private void Stand1UpDown_ValueChanged(object sender, EventArgs e)
        {
            timer1S.Enabled = true;
            if (checkBoxPairStand12.Checked == false || checkBoxPairStand12.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND1_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND1_ADDR);             
                
            }
            else if (checkBoxPairStand12.Checked == true)
            {
                // ARE_INIT is queued first, so if the worker was idle it runs that while the pair
                // move waits in the list. By the time GO_TO_POS runs, Stand2UpDown already holds
                // the copied value that DoWork reads for the pair.
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_1_2_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_1_2_ADDR);
                Stand2UpDown.ValueChanged -= Stand2UpDown_ValueChanged;
                Stand2UpDown.Value = Stand1UpDown.Value;
                Stand2UpDown.ValueChanged += Stand2UpDown_ValueChanged;
                    
            }
            // A manual change means the stands no longer match the chosen preset, so the hint
            // label goes back to the red "Click Go" text and Go is enabled again.
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            // Repaints so the drawn column follows the new value at once, before the stand reports
            // anything.
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling-mount twin of Stand1UpDown_ValueChanged. It queues the same commands, but when
        /// paired it copies the value into ReverseStand2UpDown, the box DoWork reads for a 1-2 pair
        /// move on ceiling mounts.
        /// </summary>
        private void ReverseStand1UpDown_ValueChanged(object sender, EventArgs e)
        {
            timer1S.Enabled = true;
            if (checkBoxPairStand12.Checked == false || checkBoxPairStand12.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND1_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND1_ADDR);             
                
            }
            else if (checkBoxPairStand12.Checked == true)
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_1_2_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_1_2_ADDR);
                ReverseStand2UpDown.ValueChanged -= ReverseStand2UpDown_ValueChanged;
                ReverseStand2UpDown.Value = ReverseStand1UpDown.Value;
                ReverseStand2UpDown.ValueChanged += ReverseStand2UpDown_ValueChanged;

            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling-mount handler for stand 2. The single-stand branch tests only Checked; the 1-2
        /// box is visible whenever stand 2 exists, so the paired branch covers the rest. When
        /// paired, the value is copied into ReverseStand1UpDown with its handler detached.
        /// </summary>
        private void ReverseStand2UpDown_ValueChanged(object sender, EventArgs e)
        {
            timer1S.Enabled = true;
            if (checkBoxPairStand12.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND2_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND2_ADDR);
 
            }
            else if ((checkBoxPairStand12.Visible == true) && (checkBoxPairStand12.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_1_2_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_1_2_ADDR);
                ReverseStand1UpDown.ValueChanged -= ReverseStand1UpDown_ValueChanged;
                ReverseStand1UpDown.Value = ReverseStand2UpDown.Value;
                ReverseStand1UpDown.ValueChanged += ReverseStand1UpDown_ValueChanged;
             
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Stand 2 handler for floor mounts. Unpaired, it moves stand 2 alone; paired, it moves
        /// both and copies the value back into Stand1UpDown with stand 1's handler off, so no
        /// duplicate pair move is queued. In both cases the preset hint is reset and the drawing
        /// refreshed.
        /// </summary>
        private void Stand2UpDown_ValueChanged(object sender, EventArgs e)
        {
            timer1S.Enabled = true;
            if (checkBoxPairStand12.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND2_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND2_ADDR);
 
            }
            else if ((checkBoxPairStand12.Visible == true) && (checkBoxPairStand12.Checked == true))
            {
                // As with stand 1, ARE_INIT goes ahead of the pair move, so both boxes hold the
                // same value when the worker reads stand 2's box.
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_1_2_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_1_2_ADDR);
                Stand1UpDown.ValueChanged -= Stand1UpDown_ValueChanged;
                Stand1UpDown.Value = Stand2UpDown.Value;
                Stand1UpDown.ValueChanged += Stand1UpDown_ValueChanged;
             
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Stand 3 follows the stand 1 pattern with the 3-4 box. With only three stands that box is
        /// hidden, so stand 3 moves alone even if the box is still checked from an earlier layout.
        /// </summary>
        private void Stand3UpDown_ValueChanged(object sender, EventArgs e)
        {
           
            timer1S.Enabled = true;
            if (checkBoxPairStand34.Checked == false || checkBoxPairStand34.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND3_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND3_ADDR);             
            }
            else if((checkBoxPairStand34.Visible==true) && (checkBoxPairStand34.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_3_4_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_3_4_ADDR);
                Stand4UpDown.ValueChanged -= Stand4UpDown_ValueChanged;
                Stand4UpDown.Value = Stand3UpDown.Value;
                Stand4UpDown.ValueChanged += Stand4UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling-mount copy of Stand3UpDown_ValueChanged. When paired, the value goes into
        /// ReverseStand4UpDown, the box DoWork reads for a 3-4 pair move on ceiling mounts.
        /// </summary>
        private void ReverseStand3UpDown_ValueChanged(object sender, EventArgs e)
        {

            timer1S.Enabled = true;
            if (checkBoxPairStand34.Checked == false || checkBoxPairStand34.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND3_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND3_ADDR);             
            }
            else if((checkBoxPairStand34.Visible==true) && (checkBoxPairStand34.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_3_4_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_3_4_ADDR);
                ReverseStand4UpDown.ValueChanged -= ReverseStand4UpDown_ValueChanged;
                ReverseStand4UpDown.Value = ReverseStand3UpDown.Value;
                ReverseStand4UpDown.ValueChanged += ReverseStand4UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }


        /// <summary>
        /// Stand 4 handler for floor mounts. The 3-4 box is visible whenever stand 4 exists, so
        /// testing only Checked in the first branch covers the unpaired case. When paired,
        /// Stand3UpDown is updated to match without firing its own handler.
        /// </summary>
        private void Stand4UpDown_ValueChanged(object sender, EventArgs e)
        {

            timer1S.Enabled = true;
            if (checkBoxPairStand34.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND4_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND4_ADDR);             
            }
            else if ((checkBoxPairStand34.Visible == true) && (checkBoxPairStand34.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_3_4_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_3_4_ADDR);
                Stand3UpDown.ValueChanged -= Stand3UpDown_ValueChanged;
                Stand3UpDown.Value = Stand4UpDown.Value;
                Stand3UpDown.ValueChanged += Stand3UpDown_ValueChanged;

            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling counterpart of Stand4UpDown_ValueChanged. When paired, it keeps
        /// ReverseStand3UpDown equal to this box, again with the partner's handler detached during
        /// the copy.
        /// </summary>
        private void ReverseStand4UpDown_ValueChanged(object sender, EventArgs e)
        {

            timer1S.Enabled = true;
            if (checkBoxPairStand34.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND4_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND4_ADDR);
            }
            else if ((checkBoxPairStand34.Visible == true) && (checkBoxPairStand34.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_3_4_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_3_4_ADDR);
                ReverseStand3UpDown.ValueChanged -= ReverseStand3UpDown_ValueChanged;
                ReverseStand3UpDown.Value = ReverseStand4UpDown.Value;
                ReverseStand3UpDown.ValueChanged += ReverseStand3UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }


        /// <summary>
        /// With five stands the 5-6 box is hidden, so stand 5 moves alone. From six stands on, a
        /// checked box moves 5 and 6 together, and DoWork takes the target from stand 6's box.
        /// </summary>
        private void Stand5UpDown_ValueChanged(object sender, EventArgs e)
        {
           
            timer1S.Enabled = true;
            if (checkBoxPairStand56.Checked == false || checkBoxPairStand56.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND5_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND5_ADDR);             
            }
            else if((checkBoxPairStand56.Visible==true) && (checkBoxPairStand56.Checked == true))
            {                
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_5_6_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_5_6_ADDR);
                Stand6UpDown.ValueChanged -= Stand6UpDown_ValueChanged;
                Stand6UpDown.Value = Stand5UpDown.Value;
                Stand6UpDown.ValueChanged += Stand6UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling-mount copy of the stand 5 handler. The paired branch writes the value into
        /// ReverseStand6UpDown before the queued pair move reads it.
        /// </summary>
        private void ReverseStand5UpDown_ValueChanged(object sender, EventArgs e)
        {
           
            timer1S.Enabled = true;
            if (checkBoxPairStand56.Checked == false || checkBoxPairStand56.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND5_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND5_ADDR);             
            }
            else if((checkBoxPairStand56.Visible==true) && (checkBoxPairStand56.Checked == true))
            {                
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_5_6_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_5_6_ADDR);
                ReverseStand6UpDown.ValueChanged -= ReverseStand6UpDown_ValueChanged;
                ReverseStand6UpDown.Value = ReverseStand5UpDown.Value;
                ReverseStand6UpDown.ValueChanged += ReverseStand6UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }


        /// <summary>
        /// Stand 6 handler for floor mounts. Unpaired, it sends STAND6_ADDR commands; paired, it
        /// sends STAND_5_6_ADDR commands and mirrors the value into Stand5UpDown.
        /// </summary>
        private void Stand6UpDown_ValueChanged(object sender, EventArgs e)
        {
           
            timer1S.Enabled = true;
            if (checkBoxPairStand56.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND6_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND6_ADDR);
            }
            else if ((checkBoxPairStand56.Visible == true) && (checkBoxPairStand56.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_5_6_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_5_6_ADDR);
                Stand5UpDown.ValueChanged -= Stand5UpDown_ValueChanged;
                Stand5UpDown.Value = Stand6UpDown.Value;
                Stand5UpDown.ValueChanged += Stand5UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling counterpart of Stand6UpDown_ValueChanged, mirroring into ReverseStand5UpDown
        /// when the 5-6 box is checked.
        /// </summary>
        private void ReverseStand6UpDown_ValueChanged(object sender, EventArgs e)
        {
           
            timer1S.Enabled = true;
            if (checkBoxPairStand56.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND6_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND6_ADDR);
            }
            else if ((checkBoxPairStand56.Visible == true) && (checkBoxPairStand56.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_5_6_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_5_6_ADDR);
                ReverseStand5UpDown.ValueChanged -= ReverseStand5UpDown_ValueChanged;
                ReverseStand5UpDown.Value = ReverseStand6UpDown.Value;
                ReverseStand5UpDown.ValueChanged += ReverseStand5UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }


        /// <summary>
        /// With seven stands the 7-8 box is hidden and stand 7 moves alone. With eight stands, a
        /// checked box sends the STAND_7_8_ADDR commands and copies the value to stand 8's box.
        /// </summary>
        private void Stand7UpDown_ValueChanged(object sender, EventArgs e)
        {
            
            timer1S.Enabled = true;
            if (checkBoxPairStand78.Checked == false || checkBoxPairStand78.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND7_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND7_ADDR);             
            }
            else if((checkBoxPairStand78.Visible==true) && (checkBoxPairStand78.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_7_8_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_7_8_ADDR);
                Stand8UpDown.ValueChanged -= Stand8UpDown_ValueChanged;
                Stand8UpDown.Value = Stand7UpDown.Value;
                Stand8UpDown.ValueChanged += Stand8UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling-mount copy of the stand 7 handler. When paired, ReverseStand8UpDown receives the
        /// value DoWork later sends to both stands.
        /// </summary>
        private void ReverseStand7UpDown_ValueChanged(object sender, EventArgs e)
        {
           
            timer1S.Enabled = true;
            if (checkBoxPairStand78.Checked == false || checkBoxPairStand78.Visible == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND7_ADDR);  
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND7_ADDR);             
            }
            else if((checkBoxPairStand78.Visible==true) && (checkBoxPairStand78.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_7_8_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_7_8_ADDR);
                ReverseStand8UpDown.ValueChanged -= ReverseStand8UpDown_ValueChanged;
                ReverseStand8UpDown.Value = ReverseStand7UpDown.Value;
                ReverseStand8UpDown.ValueChanged += ReverseStand8UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Stand 8 handler for floor mounts. The 7-8 box is visible only with eight stands, which
        /// is the only layout that shows stand 8, so the Checked test decides between a single and
        /// a pair move.
        /// </summary>
        private void Stand8UpDown_ValueChanged(object sender, EventArgs e)
        {
          
            timer1S.Enabled = true;
            if (checkBoxPairStand78.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND8_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND8_ADDR);
            }
            else if ((checkBoxPairStand78.Visible == true) && (checkBoxPairStand78.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_7_8_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_7_8_ADDR);
                Stand7UpDown.ValueChanged -= Stand7UpDown_ValueChanged;
                Stand7UpDown.Value = Stand8UpDown.Value;
                Stand7UpDown.ValueChanged += Stand7UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Ceiling counterpart of Stand8UpDown_ValueChanged, mirroring into ReverseStand7UpDown
        /// when paired.
        /// </summary>
        private void ReverseStand8UpDown_ValueChanged(object sender, EventArgs e)
        {
     
            timer1S.Enabled = true;
            if (checkBoxPairStand78.Checked == false)
            {
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND8_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND8_ADDR);
            }
            else if ((checkBoxPairStand78.Visible == true) && (checkBoxPairStand78.Checked == true))
            {
                RunCmd(StandCmd.ARE_INIT, StandCtrl.STAND_ALL_ADDR);
                RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND_7_8_ADDR);
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND_7_8_ADDR);
                ReverseStand7UpDown.ValueChanged -= ReverseStand7UpDown_ValueChanged;
                ReverseStand7UpDown.Value = ReverseStand8UpDown.Value;
                ReverseStand7UpDown.ValueChanged += ReverseStand7UpDown_ValueChanged;
            }
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
            this.Invalidate();
        }

        /// <summary>
        /// Draws each stand from the current number-box values, not from reported positions: a
        /// black base, a blue column whose height follows the value, a gray glass outline at the
        /// free end, and a red arrow while the stand moves or initializes. Each base is placed just
        /// above its stand label, so the drawing follows the labels. The method also decides which
        /// number box set is visible, so visibility matches the mount setting after every repaint.
        /// </summary>
        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            bool CeilingStands;
            CeilingStands = Properties.Settings.Default.ceilingMount;

            if(CeilingStands)
            {
                buttonLowerStands.Text = "Raise All Stands";
            }
            else
            {
                buttonLowerStands.Text = "Lower All Stands";
            }
            Graphics g = e.Graphics;

            // Floor mount: the base top is 20 pixels above the label, so the designer's label Y of
            // 325 gives 305.
            base1Rect.X = lblStand1.Location.X;
            base1Rect.Y = lblStand1.Location.Y - BASE_HEIGTH;

            // Ceiling mount lifts the base by the full travel, MAX_MOTOR_POS steps of 5 pixels,
            // plus two base heights, leaving room for the column to hang down toward the label.
            if (CeilingStands)
            {
                base1Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base1Rect.Y -= 2 * BASE_HEIGTH;
            }



            base2Rect.X = lblStand2.Location.X;
            base2Rect.Y = lblStand2.Location.Y - BASE_HEIGTH;
            if (CeilingStands)
            {
                base2Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base2Rect.Y -= 2 * BASE_HEIGTH;
            }

            base3Rect.X = lblStand3.Location.X;
            base3Rect.Y = lblStand3.Location.Y - BASE_HEIGTH;
            if (CeilingStands)
            {
                base3Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base3Rect.Y -= 2 * BASE_HEIGTH;
            }

            base4Rect.X = lblStand4.Location.X;
            base4Rect.Y = lblStand4.Location.Y - BASE_HEIGTH;
            if (CeilingStands)
            {
                base4Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base4Rect.Y -= 2 * BASE_HEIGTH;
            }

            base5Rect.X = lblStand5.Location.X;
            base5Rect.Y = lblStand5.Location.Y - BASE_HEIGTH;

            if (CeilingStands)
            {
                base5Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base5Rect.Y -= 2 * BASE_HEIGTH;
            }

            base6Rect.X = lblStand6.Location.X;
            base6Rect.Y = lblStand6.Location.Y - BASE_HEIGTH;
            if (CeilingStands)
            {
                base6Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base6Rect.Y -= 2 * BASE_HEIGTH;
            }

            base7Rect.X = lblStand7.Location.X;
            base7Rect.Y = lblStand7.Location.Y - BASE_HEIGTH;
            if (CeilingStands)
            {
                base7Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base7Rect.Y -= 2 * BASE_HEIGTH;
            }


            base8Rect.X = lblStand8.Location.X;
            base8Rect.Y = lblStand8.Location.Y - BASE_HEIGTH;
            if (CeilingStands)
            {
                base8Rect.Y -= StandCtrl.MAX_MOTOR_POS * STAND_HEIGTH_INCR;
                base8Rect.Y -= 2 * BASE_HEIGTH;
            }


            // A ceiling column hangs from the base's lower edge and is one step longer than the
            // value: value 10 gives (10 + 1) * 5 = 55 pixels, and value 0 still gives 5.
            if(CeilingStands)
            {
                stand1Rect.Y = base1Rect.Y + BASE_HEIGTH;
                stand1Rect.Height = ((int)ReverseStand1UpDown.Value + 1) * STAND_HEIGTH_INCR;

            }
            else
            {
                // A floor column's top sits 20 pixels plus 5 pixels per step above the base top,
                // and the column ends on the base top. With base Y 305 and value 10: Y = 305 - 20
                // - 50 = 235 and Height = 305 - 235 = 70.
                stand1Rect.Y = base1Rect.Y - BASE_HEIGTH;
                stand1Rect.Y -= (int)Stand1UpDown.Value * STAND_HEIGTH_INCR;
                stand1Rect.Height = base1Rect.Y - stand1Rect.Y;
            }

            if(CeilingStands)
            {
                stand2Rect.Y = base2Rect.Y + BASE_HEIGTH;
                stand2Rect.Height = ((int)ReverseStand2UpDown.Value + 1) * STAND_HEIGTH_INCR;

            }
            else
            {
                stand2Rect.Y = base2Rect.Y - BASE_HEIGTH;
                stand2Rect.Y -= (int)Stand2UpDown.Value * STAND_HEIGTH_INCR;
                stand2Rect.Height = base2Rect.Y - stand2Rect.Y;

            }

            if(CeilingStands)
            {
                stand3Rect.Y = base3Rect.Y + BASE_HEIGTH;
                stand3Rect.Height = ((int)ReverseStand3UpDown.Value + 1) * STAND_HEIGTH_INCR;
              
            }
            else
            {
                stand3Rect.Y = base2Rect.Y - BASE_HEIGTH;
                stand3Rect.Y -= (int)Stand3UpDown.Value * STAND_HEIGTH_INCR;
                stand3Rect.Height = base3Rect.Y - stand3Rect.Y;

            }

            if(CeilingStands)
            {
                stand4Rect.Y = base4Rect.Y + BASE_HEIGTH;
                stand4Rect.Height = ((int)ReverseStand4UpDown.Value + 1) * STAND_HEIGTH_INCR;
              
            }
            else
            {
                stand4Rect.Y = base4Rect.Y - BASE_HEIGTH;
                stand4Rect.Y -= (int)Stand4UpDown.Value * STAND_HEIGTH_INCR;
                stand4Rect.Height = base4Rect.Y - stand4Rect.Y;

            }

            if(CeilingStands)
            {
                stand5Rect.Y = base5Rect.Y + BASE_HEIGTH;
                stand5Rect.Height = ((int)ReverseStand5UpDown.Value + 1) * STAND_HEIGTH_INCR;
               
            }
            else
            {
                stand5Rect.Y = base5Rect.Y - BASE_HEIGTH;
                stand5Rect.Y -= (int)Stand5UpDown.Value * STAND_HEIGTH_INCR;
                stand5Rect.Height = base5Rect.Y - stand5Rect.Y;

            }

            if(CeilingStands)
            {
                stand6Rect.Y = base6Rect.Y + BASE_HEIGTH;
                stand6Rect.Height = ((int)ReverseStand6UpDown.Value + 1) * STAND_HEIGTH_INCR;
               
            }
            else
            {
                stand6Rect.Y = base6Rect.Y - BASE_HEIGTH;
                stand6Rect.Y -= (int)Stand6UpDown.Value * STAND_HEIGTH_INCR;
                stand6Rect.Height = base6Rect.Y - stand6Rect.Y;

            }

            if(CeilingStands)
            {
                stand7Rect.Y = base7Rect.Y + BASE_HEIGTH;
                stand7Rect.Height = ((int)ReverseStand7UpDown.Value + 1) * STAND_HEIGTH_INCR;
              
            }
            else
            {
                stand7Rect.Y = base7Rect.Y - BASE_HEIGTH;
                stand7Rect.Y -= (int)Stand7UpDown.Value * STAND_HEIGTH_INCR;
                stand7Rect.Height = base7Rect.Y - stand7Rect.Y;

            }

            if(CeilingStands)
            {
                stand8Rect.Y = base8Rect.Y + BASE_HEIGTH;
                stand8Rect.Height = ((int)ReverseStand8UpDown.Value + 1) * STAND_HEIGTH_INCR;
              
            }
            else
            {
                stand8Rect.Y = base8Rect.Y - BASE_HEIGTH;
                stand8Rect.Y -= (int)Stand8UpDown.Value * STAND_HEIGTH_INCR;
                stand8Rect.Height = base8Rect.Y - stand8Rect.Y;

            }
            // Each block draws only stands that exist; the rectangles for the others were computed
            // above but are not drawn.
            if (numStands > 0)
            {
                g.FillRectangle(fillBlack, base1Rect);
                // The column is inset 15 pixels into the base. The glass sits 5 pixels left of the
                // column and, on floor mounts, 30 pixels above its top, so a column at Y 235 gives
                // glass from 205 to 233.
                stand1Rect.X = base1Rect.X + (15);
                g.FillRectangle(fillBlue, stand1Rect);
                glass1Rect.X = stand1Rect.X - STAND_HEIGTH_INCR;
                if (CeilingStands)
                {
                    glass1Rect.Y = stand1Rect.Y + stand1Rect.Height;
                }
                else
                {
                    glass1Rect.Y = stand1Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass1Rect);
                // An up arrow is drawn when moving up, or when initializing on a ceiling mount; a
                // down arrow when moving down, or initializing on a floor mount. An initializing
                // stand therefore always points toward its base. Arrows sit at the column X plus 7
                // (15 / 2 in integer division).
                if ((standStatus[0] == StandStatus.MOVING_UP) || ((standStatus[0] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if (CeilingStands != true)
                    {
                        // Floor up arrow: a 25-pixel shaft from 3 pixels above the column top up
                        // to GLASS_HEIGTH above it, with the head at the top end.
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), stand1Rect.Y - 3, (stand1Rect.X + STAND_WIDTH / 2), stand1Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2) - 1, stand1Rect.Y - GLASS_HEIGTH, (stand1Rect.X + STAND_WIDTH / 2) - 6, stand1Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), stand1Rect.Y - GLASS_HEIGTH, (stand1Rect.X + STAND_WIDTH / 2) + 5, stand1Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {


                        // Ceiling arrows run the height of the glass below the column. For up, the
                        // head is at the glass top; for down, it is 3 pixels above the glass
                        // bottom.
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), glass1Rect.Y, (stand1Rect.X + STAND_WIDTH / 2), glass1Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2) - 1, glass1Rect.Y, (stand1Rect.X + STAND_WIDTH / 2) - 6, glass1Rect.Y + 8);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), glass1Rect.Y, (stand1Rect.X + STAND_WIDTH / 2) + 5, glass1Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[0] == StandStatus.MOVING_DOWN) || ((standStatus[0] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), stand1Rect.Y - 3, (stand1Rect.X + STAND_WIDTH / 2), stand1Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2) - 1, stand1Rect.Y - 3, (stand1Rect.X + STAND_WIDTH / 2) - 6, stand1Rect.Y - 10);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), stand1Rect.Y - 3, (stand1Rect.X + STAND_WIDTH / 2) + 5, stand1Rect.Y - 10);

                    }
                    else  //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), glass1Rect.Y, (stand1Rect.X + STAND_WIDTH / 2), glass1Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2) - 1, glass1Rect.Y - 3 + GLASS_HEIGTH, (stand1Rect.X + STAND_WIDTH / 2) - 6, glass1Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand1Rect.X + STAND_WIDTH / 2), glass1Rect.Y - 3 + GLASS_HEIGTH, (stand1Rect.X + STAND_WIDTH / 2) + 5, glass1Rect.Y - 10 + GLASS_HEIGTH);
                    }
                }
                // The label and the number box matching the mount are made visible on every paint;
                // this is what finally shows the boxes that DrawStandsPrep hid.
                lblStand1.Visible = true;
                if(CeilingStands)
                {
                    ReverseStand1UpDown.Visible = true;
                    Stand1UpDown.Visible = false;
                }
                else
                {
                    ReverseStand1UpDown.Visible = false;
                    Stand1UpDown.Visible = true;

                }
            }
            if (numStands > 1)
            {
            
                g.FillRectangle(fillBlack, base2Rect);


                stand2Rect.X = base2Rect.X + (15);
                g.FillRectangle(fillBlue, stand2Rect);
                // Thin vertical separators are drawn after stands 2, 4, 6 and 8, from the base top
                // to the bottom of the client area, marking the pairs.
                e.Graphics.DrawLine(thinBlackPen, Stand2UpDown.Right + 5, base2Rect.Y, Stand2UpDown.Right + 5, ClientSize.Height);

                glass2Rect.X = stand2Rect.X - 5;
                if (CeilingStands)
                {
                    glass2Rect.Y = stand2Rect.Y + stand2Rect.Height;
                }
                else
                {
                    glass2Rect.Y = stand2Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass2Rect);
                if ((standStatus[1] == StandStatus.MOVING_UP) || ((standStatus[1] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), stand2Rect.Y - 3, (stand2Rect.X + STAND_WIDTH / 2), stand2Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2) - 1, stand2Rect.Y - GLASS_HEIGTH, (stand2Rect.X + STAND_WIDTH / 2) - 6, stand2Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), stand2Rect.Y - GLASS_HEIGTH, (stand2Rect.X + STAND_WIDTH / 2) + 5, stand2Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), glass2Rect.Y, (stand2Rect.X + STAND_WIDTH / 2), glass2Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2) - 1, glass2Rect.Y, (stand2Rect.X + STAND_WIDTH / 2) - 6, glass2Rect.Y + 8);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), glass2Rect.Y, (stand2Rect.X + STAND_WIDTH / 2) + 5, glass2Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[1] == StandStatus.MOVING_DOWN) || ((standStatus[1] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if (CeilingStands != true)
                    {


                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), stand2Rect.Y - 3, (stand2Rect.X + STAND_WIDTH / 2), stand2Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2) - 1, stand2Rect.Y - 3, (stand2Rect.X + STAND_WIDTH / 2) - 6, stand2Rect.Y - 10);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), stand2Rect.Y - 3, (stand2Rect.X + STAND_WIDTH / 2) + 5, stand2Rect.Y - 10);
                    }
                    else  //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), glass2Rect.Y, (stand2Rect.X + STAND_WIDTH / 2), glass2Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2) - 1, glass2Rect.Y - 3 + GLASS_HEIGTH, (stand2Rect.X + STAND_WIDTH / 2) - 6, glass2Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand2Rect.X + STAND_WIDTH / 2), glass2Rect.Y - 3 + GLASS_HEIGTH, (stand2Rect.X + STAND_WIDTH / 2) + 5, glass2Rect.Y - 10 + GLASS_HEIGTH);
                    }

                }

                lblStand2.Visible = true;
                if(CeilingStands)
                {

                    ReverseStand2UpDown.Visible = true;
                    Stand2UpDown.Visible = false;


                }
                else
                {
                    ReverseStand2UpDown.Visible = false;
                    Stand2UpDown.Visible = true;
                }


            }
            if (numStands > 2)
            {
           
                
                g.FillRectangle(fillBlack, base3Rect);
                stand3Rect.X = base3Rect.X + (15);
                g.FillRectangle(fillBlue, stand3Rect);
                glass3Rect.X = stand3Rect.X - 5;
                if (CeilingStands)
                {
                    glass3Rect.Y = stand3Rect.Y + stand3Rect.Height;
                }
                else
                {
                    glass3Rect.Y = stand3Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass3Rect);
                if ((standStatus[2] == StandStatus.MOVING_UP) || ((standStatus[2] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), stand3Rect.Y - 3, (stand3Rect.X + STAND_WIDTH / 2), stand3Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2) - 1, stand3Rect.Y - GLASS_HEIGTH, (stand3Rect.X + STAND_WIDTH / 2) - 6, stand3Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), stand3Rect.Y - GLASS_HEIGTH, (stand3Rect.X + STAND_WIDTH / 2) + 5, stand3Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), glass3Rect.Y, (stand3Rect.X + STAND_WIDTH / 2), glass3Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2) - 1, glass3Rect.Y, (stand3Rect.X + STAND_WIDTH / 2) - 6, glass3Rect.Y + 8);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), glass3Rect.Y, (stand3Rect.X + STAND_WIDTH / 2) + 5, glass3Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[2] == StandStatus.MOVING_DOWN) || ((standStatus[2] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), stand3Rect.Y - 3, (stand3Rect.X + STAND_WIDTH / 2), stand3Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2) - 1, stand3Rect.Y - 3, (stand3Rect.X + STAND_WIDTH / 2) - 6, stand3Rect.Y - 10);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), stand3Rect.Y - 3, (stand3Rect.X + STAND_WIDTH / 2) + 5, stand3Rect.Y - 10);
                    }
                    else  //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), glass3Rect.Y, (stand3Rect.X + STAND_WIDTH / 2), glass3Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2) - 1, glass3Rect.Y - 3 + GLASS_HEIGTH, (stand3Rect.X + STAND_WIDTH / 2) - 6, glass3Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand3Rect.X + STAND_WIDTH / 2), glass3Rect.Y - 3 + GLASS_HEIGTH, (stand3Rect.X + STAND_WIDTH / 2) + 5, glass3Rect.Y - 10 + GLASS_HEIGTH);
                    }
                }
                lblStand3.Visible = true;
                if(CeilingStands)
                {
                    ReverseStand3UpDown.Visible = true;
                    Stand3UpDown.Visible = false;
                }
                else
                {
                    ReverseStand3UpDown.Visible = false;
                    Stand3UpDown.Visible = true;
                }

            }
            if (numStands > 3)
            {
                g.FillRectangle(fillBlack, base4Rect);
                stand4Rect.X = base4Rect.X + (15);
                g.FillRectangle(fillBlue, stand4Rect);
                e.Graphics.DrawLine(thinBlackPen, Stand4UpDown.Right + 10, base4Rect.Y, Stand4UpDown.Right + 10, ClientSize.Height);

                glass4Rect.X = stand4Rect.X - 5;
                if(CeilingStands)
                {
                    glass4Rect.Y = stand4Rect.Y + stand4Rect.Height;
                }
                else
                {
                    glass4Rect.Y = stand4Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass4Rect);

                if ((standStatus[3] == StandStatus.MOVING_UP) || ((standStatus[3] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if ((CeilingStands != true) || ((standStatus[0] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                    {
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), stand4Rect.Y - 3, (stand4Rect.X + STAND_WIDTH / 2), stand4Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2) - 1, stand4Rect.Y - GLASS_HEIGTH, (stand4Rect.X + STAND_WIDTH / 2) - 6, stand4Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), stand4Rect.Y - GLASS_HEIGTH, (stand4Rect.X + STAND_WIDTH / 2) + 5, stand4Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), glass4Rect.Y, (stand4Rect.X + STAND_WIDTH / 2), glass4Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2) - 1, glass4Rect.Y, (stand4Rect.X + STAND_WIDTH / 2) - 6, glass4Rect.Y + 8);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), glass4Rect.Y, (stand4Rect.X + STAND_WIDTH / 2) + 5, glass4Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[3] == StandStatus.MOVING_DOWN) || ((standStatus[3] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if ((CeilingStands != true) || (((standStatus[0] == StandStatus.INITIALIZING) && (CeilingStands != true))))
                    {
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), stand4Rect.Y - 3, (stand4Rect.X + STAND_WIDTH / 2), stand4Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2) - 1, stand4Rect.Y - 3, (stand4Rect.X + STAND_WIDTH / 2) - 6, stand4Rect.Y - 10);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), stand4Rect.Y - 3, (stand4Rect.X + STAND_WIDTH / 2) + 5, stand4Rect.Y - 10);
                    }
                    else  //reverse for ceilingstands
                    { 
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), glass4Rect.Y, (stand4Rect.X + STAND_WIDTH / 2), glass4Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2) - 1, glass4Rect.Y - 3 + GLASS_HEIGTH, (stand4Rect.X + STAND_WIDTH / 2) - 6, glass4Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand4Rect.X + STAND_WIDTH / 2), glass4Rect.Y - 3 + GLASS_HEIGTH, (stand4Rect.X + STAND_WIDTH / 2) + 5, glass4Rect.Y - 10 + GLASS_HEIGTH);
                    }


                }
 
                lblStand4.Visible = true;
                if(CeilingStands)
                {
                    ReverseStand4UpDown.Visible = true;
                    Stand4UpDown.Visible = false;
                }
                else
                {
                    ReverseStand4UpDown.Visible = false;
                    Stand4UpDown.Visible = true;
                }
            }
            if (numStands > 4)
            {
                g.FillRectangle(fillBlack, base5Rect);
                stand5Rect.X = base5Rect.X + (15);
                g.FillRectangle(fillBlue, stand5Rect);
                glass5Rect.X = stand5Rect.X - 5;
                if (CeilingStands)
                {
                    glass5Rect.Y = stand5Rect.Y + stand5Rect.Height;
                }
                else
                {
                    glass5Rect.Y = stand5Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass5Rect);

                if ((standStatus[4] == StandStatus.MOVING_UP) || ((standStatus[4] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), stand5Rect.Y - 3, (stand5Rect.X + STAND_WIDTH / 2), stand5Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2) - 1, stand5Rect.Y - GLASS_HEIGTH, (stand5Rect.X + STAND_WIDTH / 2) - 6, stand5Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), stand5Rect.Y - GLASS_HEIGTH, (stand5Rect.X + STAND_WIDTH / 2) + 5, stand5Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), glass5Rect.Y, (stand5Rect.X + STAND_WIDTH / 2), glass5Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2) - 1, glass5Rect.Y, (stand5Rect.X + STAND_WIDTH / 2) - 6, glass5Rect.Y + 8);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), glass5Rect.Y, (stand5Rect.X + STAND_WIDTH / 2) + 5, glass5Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[4] == StandStatus.MOVING_DOWN) || ((standStatus[4] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), stand5Rect.Y - 3, (stand5Rect.X + STAND_WIDTH / 2), stand5Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2) - 1, stand5Rect.Y - 3, (stand5Rect.X + STAND_WIDTH / 2) - 6, stand5Rect.Y - 10);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), stand5Rect.Y - 3, (stand5Rect.X + STAND_WIDTH / 2) + 5, stand5Rect.Y - 10);
                    }
                    else  //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), glass5Rect.Y, (stand5Rect.X + STAND_WIDTH / 2), glass5Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2) - 1, glass5Rect.Y - 3 + GLASS_HEIGTH, (stand5Rect.X + STAND_WIDTH / 2) - 6, glass5Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand5Rect.X + STAND_WIDTH / 2), glass5Rect.Y - 3 + GLASS_HEIGTH, (stand5Rect.X + STAND_WIDTH / 2) + 5, glass5Rect.Y - 10 + GLASS_HEIGTH);
                    }
                }
                lblStand5.Visible = true;
                if(CeilingStands)
                {
                    ReverseStand5UpDown.Visible = true;
                    Stand5UpDown.Visible = false;
                }
                else
                {
                    ReverseStand5UpDown.Visible = false;
                    Stand5UpDown.Visible = true;
                }
            }
            if (numStands > 5)
            {
                g.FillRectangle(fillBlack, base6Rect);
                stand6Rect.X = base6Rect.X + (15);
                g.FillRectangle(fillBlue, stand6Rect);
                e.Graphics.DrawLine(thinBlackPen, Stand6UpDown.Right + 8, base6Rect.Y, Stand6UpDown.Right + 8, ClientSize.Height);

                glass6Rect.X = stand6Rect.X - 5;
                if (CeilingStands)
                {
                    glass6Rect.Y = stand6Rect.Y + stand6Rect.Height;
                }
                else
                {
                    glass6Rect.Y = stand6Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass6Rect);

                if ((standStatus[5] == StandStatus.MOVING_UP) || ((standStatus[5] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), stand6Rect.Y - 3, (stand6Rect.X + STAND_WIDTH / 2), stand6Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2) - 1, stand6Rect.Y - GLASS_HEIGTH, (stand6Rect.X + STAND_WIDTH / 2) - 6, stand6Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), stand6Rect.Y - GLASS_HEIGTH, (stand6Rect.X + STAND_WIDTH / 2) + 5, stand6Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), glass6Rect.Y, (stand6Rect.X + STAND_WIDTH / 2), glass6Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2) - 1, glass6Rect.Y, (stand6Rect.X + STAND_WIDTH / 2) - 6, glass6Rect.Y + 8);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), glass6Rect.Y, (stand6Rect.X + STAND_WIDTH / 2) + 5, glass6Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[5] == StandStatus.MOVING_DOWN) || ((standStatus[5] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), stand6Rect.Y - 3, (stand6Rect.X + STAND_WIDTH / 2), stand6Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2) - 1, stand6Rect.Y - 3, (stand6Rect.X + STAND_WIDTH / 2) - 6, stand6Rect.Y - 10);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), stand6Rect.Y - 3, (stand6Rect.X + STAND_WIDTH / 2) + 5, stand6Rect.Y - 10);
                    }
                    else  //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), glass6Rect.Y, (stand6Rect.X + STAND_WIDTH / 2), glass6Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2) - 1, glass6Rect.Y - 3 + GLASS_HEIGTH, (stand6Rect.X + STAND_WIDTH / 2) - 6, glass6Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand6Rect.X + STAND_WIDTH / 2), glass6Rect.Y - 3 + GLASS_HEIGTH, (stand6Rect.X + STAND_WIDTH / 2) + 5, glass6Rect.Y - 10 + GLASS_HEIGTH);
                    }
                }
                lblStand6.Visible = true;
                if(CeilingStands)
                {
                    ReverseStand6UpDown.Visible = true;
                    Stand6UpDown.Visible = false;
                }
                else
                {
                    ReverseStand6UpDown.Visible = false;
                    Stand6UpDown.Visible = true;
                }
            }
            if (numStands > 6)
            {
                g.FillRectangle(fillBlack, base7Rect);
                stand7Rect.X = base7Rect.X + (15);
                g.FillRectangle(fillBlue, stand7Rect);
                glass7Rect.X = stand7Rect.X - 5;
                if (CeilingStands)
                {
                    glass7Rect.Y = stand7Rect.Y + stand7Rect.Height;
                }
                else
                {
                    glass7Rect.Y = stand7Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass7Rect);

                if ((standStatus[6] == StandStatus.MOVING_UP) || ((standStatus[6] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), stand7Rect.Y - 3, (stand7Rect.X + STAND_WIDTH / 2), stand7Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2) - 1, stand7Rect.Y - GLASS_HEIGTH, (stand7Rect.X + STAND_WIDTH / 2) - 6, stand7Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), stand7Rect.Y - GLASS_HEIGTH, (stand7Rect.X + STAND_WIDTH / 2) + 5, stand7Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), glass7Rect.Y, (stand7Rect.X + STAND_WIDTH / 2), glass7Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2) - 1, glass7Rect.Y, (stand7Rect.X + STAND_WIDTH / 2) - 6, glass7Rect.Y + 8);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), glass7Rect.Y, (stand7Rect.X + STAND_WIDTH / 2) + 5, glass7Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[6] == StandStatus.MOVING_DOWN) || ((standStatus[6] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), stand7Rect.Y - 3, (stand7Rect.X + STAND_WIDTH / 2), stand7Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2) - 1, stand7Rect.Y - 3, (stand7Rect.X + STAND_WIDTH / 2) - 6, stand7Rect.Y - 10);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), stand7Rect.Y - 3, (stand7Rect.X + STAND_WIDTH / 2) + 5, stand7Rect.Y - 10);
                    }
                    else  //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), glass7Rect.Y, (stand7Rect.X + STAND_WIDTH / 2), glass7Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2) - 1, glass7Rect.Y - 3 + GLASS_HEIGTH, (stand7Rect.X + STAND_WIDTH / 2) - 6, glass7Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand7Rect.X + STAND_WIDTH / 2), glass7Rect.Y - 3 + GLASS_HEIGTH, (stand7Rect.X + STAND_WIDTH / 2) + 5, glass7Rect.Y - 10 + GLASS_HEIGTH);
                    }
                }
                lblStand7.Visible = true;
                if(CeilingStands)
                {
                    ReverseStand7UpDown.Visible = true;
                    Stand7UpDown.Visible = false;
                }
                else
                {
                    ReverseStand7UpDown.Visible = false;
                    Stand7UpDown.Visible = true;
                }
            }
            if (numStands > 7)
            {
             
                g.FillRectangle(fillBlack, base8Rect);
                e.Graphics.DrawLine(thinBlackPen, Stand8UpDown.Right + 8, base8Rect.Y, Stand8UpDown.Right + 8, ClientSize.Height);
                stand8Rect.X = base8Rect.X + (15);
                g.FillRectangle(fillBlue, stand8Rect);
                glass8Rect.X = stand8Rect.X - 5;
                if (CeilingStands)
                {
                    glass8Rect.Y = stand8Rect.Y + stand8Rect.Height;
                }
                else
                {
                    glass8Rect.Y = stand8Rect.Y - 30;
                }
                g.DrawRectangle(darkGrayPen, glass8Rect);

                if ((standStatus[7] == StandStatus.MOVING_UP) || ((standStatus[7] == StandStatus.INITIALIZING) && (CeilingStands != false)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2), stand8Rect.Y - 3, (stand8Rect.X + STAND_WIDTH / 2), stand8Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2) - 1, stand8Rect.Y - GLASS_HEIGTH, (stand8Rect.X + STAND_WIDTH / 2) - 6, stand8Rect.Y - GLASS_HEIGTH + 8);
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2), stand8Rect.Y - GLASS_HEIGTH, (stand8Rect.X + STAND_WIDTH / 2) + 5, stand8Rect.Y - GLASS_HEIGTH + 8);

                    }
                    else //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2), glass8Rect.Y, (stand8Rect.X + STAND_WIDTH / 2), glass8Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2) - 1, glass8Rect.Y, (stand8Rect.X + STAND_WIDTH / 2) - 6, glass8Rect.Y + 8);
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2), glass8Rect.Y, (stand8Rect.X + STAND_WIDTH / 2) + 5, glass8Rect.Y + 8);

                    }
                }
                else
                    if ((standStatus[7] == StandStatus.MOVING_DOWN) || ((standStatus[7] == StandStatus.INITIALIZING) && (CeilingStands != true)))
                {
                    if (CeilingStands != true)
                    {
                        g.DrawLine(bluePen, (stand8Rect.X + STAND_WIDTH / 2), stand8Rect.Y - 3, (stand8Rect.X + STAND_WIDTH / 2), stand8Rect.Y - GLASS_HEIGTH);
                        g.DrawLine(bluePen, (stand8Rect.X + STAND_WIDTH / 2) - 1, stand8Rect.Y - 3, (stand8Rect.X + STAND_WIDTH / 2) - 6, stand8Rect.Y - 10);
                        g.DrawLine(bluePen, (stand8Rect.X + STAND_WIDTH / 2), stand8Rect.Y - 3, (stand8Rect.X + STAND_WIDTH / 2) + 5, stand8Rect.Y - 10);
                    }
                    else  //reverse for ceilingstands
                    {
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2), glass8Rect.Y, (stand8Rect.X + STAND_WIDTH / 2), glass8Rect.Y + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2) - 1, glass8Rect.Y - 3 + GLASS_HEIGTH, (stand8Rect.X + STAND_WIDTH / 2) - 6, glass8Rect.Y - 10 + GLASS_HEIGTH);
                        g.DrawLine(redPen, (stand8Rect.X + STAND_WIDTH / 2), glass8Rect.Y - 3 + GLASS_HEIGTH, (stand8Rect.X + STAND_WIDTH / 2) + 5, glass8Rect.Y - 10 + GLASS_HEIGTH);
                    }
                }
                lblStand8.Visible = true;
                if(CeilingStands)
                {
                    ReverseStand8UpDown.Visible = true;
                    Stand8UpDown.Visible = false;
                }
                else
                {
                    ReverseStand8UpDown.Visible = false;
                    Stand8UpDown.Visible = true;
                }
            }



        }
       #region buttonHandlers

        /// <summary>
        /// Opens the search window on demand, the same way the constructor does when no stands are
        /// known.
        /// </summary>
        private void buttonSearchForStands_Click(object sender, EventArgs e)
        {
            StartSearch();
        }
        /// <summary>
        /// Refreshes the port list, resets and shows the search window, and disables the Search
        /// button while that window is up.
        /// </summary>
        private void StartSearch()
        {
            formSearchForStands.SetComPorts(standCtrl.AvailablePorts);
            formSearchForStands.Setup();
            formSearchForStands.Visible = true;
            formSearchForStands.BringToFront();
            buttonSearchForStands.Enabled = false;
        }
        /// <summary>
        /// Sends every present stand to position 0. For each, it marks the stand as moving down
        /// (stored as moving up on ceiling mounts by UpdateStandStatus), sets the matching box to 0
        /// and calls the floor-mount value handler, which queues a move and a status request.
        /// Setting the box to 0 also raises its own ValueChanged when the value was not already 0,
        /// so a stand can receive two moves. The button stays disabled until a STANDS_IDLE result.
        /// </summary>
        private void buttonLowerStands_Click(object sender, EventArgs e)
        {
            bool CeilingStands;
            CeilingStands = Properties.Settings.Default.ceilingMount;
            buttonLowerStands.Enabled = false;
            
            if (numStands > 0)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_1);
                if (CeilingStands) { ReverseStand1UpDown.Value = 0; }
                else Stand1UpDown.Value = 0; 
                Stand1UpDown_ValueChanged(sender, e); }
            if (numStands > 1)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_2);
                if (CeilingStands) { ReverseStand2UpDown.Value = 0; }
                else Stand2UpDown.Value = 0;
                Stand2UpDown_ValueChanged(sender, e); }
            if (numStands > 2)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_3);
                if (CeilingStands) { ReverseStand3UpDown.Value = 0; }
                else Stand3UpDown.Value = 0;
                Stand3UpDown_ValueChanged(sender, e); }
            if (numStands > 3)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_4);
                if (CeilingStands) { ReverseStand4UpDown.Value = 0; }
                else Stand4UpDown.Value = 0;
                Stand4UpDown_ValueChanged(sender, e); }
            if (numStands > 4)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_5);
                if (CeilingStands) { ReverseStand5UpDown.Value = 0; }
                else Stand5UpDown.Value = 0;
                Stand5UpDown_ValueChanged(sender, e); }
            if (numStands > 5)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_6);
                if (CeilingStands) { ReverseStand6UpDown.Value = 0; }
                else Stand6UpDown.Value = 0;
                Stand6UpDown_ValueChanged(sender, e); }
            if (numStands > 6)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_7);
                if (CeilingStands) { ReverseStand7UpDown.Value = 0; }
                else Stand7UpDown.Value = 0; 
                Stand7UpDown_ValueChanged(sender, e); }
            if (numStands > 7)
            {
                UpdateStandStatus(StandStatus.MOVING_DOWN, StandID.STAND_8);
                if (CeilingStands) { ReverseStand8UpDown.Value = 0; }
                else Stand8UpDown.Value = 0; 
                Stand8UpDown_ValueChanged(sender, e); }
            
            // WAIT_FOR_IDLE is queued last, so the worker waits for every earlier move; its
            // STANDS_IDLE result enables this button again.
            RunCmd(StandCmd.MOVE_ALL_TO_ZERO, StandCtrl.STAND_ALL_ADDR);
            RunCmd(StandCmd.WAIT_FOR_IDLE, StandCtrl.STAND_ALL_ADDR);
            domainUpDownSpeaker_SelectedItemChanged(sender, e);
        }



        /// <summary>
        /// Shows the shared database window and disables its button.
        /// </summary>
        private void buttonDataBase_Click(object sender, EventArgs e)
        {
            buttonDataBase.Enabled = false;
            formDataBase.Visible = true;
            formDataBase.BringToFront();
        }

        /// <summary>
        /// Moves the stands to the selected preset. formDataBase.GetCurrentSpeaker returns the
        /// positions as one space-separated string; "5 10 0 24" with four stands sets stand 1 to 5
        /// through stand 4 to 24. A field that is not a number, falls outside the box's range or is
        /// missing stops the run at that stand with a message; stands before it were already
        /// queued. On success the preset controls stay locked until STANDS_IDLE.
        /// </summary>
        private void buttonGoSpeaker_Click(object sender, EventArgs e)
        {
            String LocalSpeaker;
            String[] presetPositions;
            bool CeilingStands;
            CeilingStands = Properties.Settings.Default.ceilingMount;
            goToPreset = true;
            LocalSpeaker = formDataBase.GetCurrentSpeaker(domainUpDownSpeaker.Text);

            try
            {
                // A null string from the database makes Split throw, which is reported before any
                // stand moves.
                presetPositions = LocalSpeaker.Split(' ');
            }
            catch(Exception a)
            {
                MessageBox.Show("DataBase Corrupt 8," + a.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                goToPreset = false;
                return;
            }
            // Starts the 1-second status polling used while stands are moving.
            timer1S.Enabled = true;
            if (numStands > 0)
            {
                try
                {
                    // Both handlers are detached because either box may be set, and the value must
                    // not trigger the pair logic. They are reattached right after so later user
                    // edits work again.
                    Stand1UpDown.ValueChanged -= Stand1UpDown_ValueChanged;
                    ReverseStand1UpDown.ValueChanged -= ReverseStand1UpDown_ValueChanged;
                    if(CeilingStands)
                    {
                        ReverseStand1UpDown.Value = Convert.ToInt32(presetPositions[0]);
                    }
                    else
                    {
                        Stand1UpDown.Value = Convert.ToInt32(presetPositions[0]);
                    }
                    Stand1UpDown.ValueChanged += Stand1UpDown_ValueChanged;
                    ReverseStand1UpDown.ValueChanged += ReverseStand1UpDown_ValueChanged;
                    // Each stand is moved on its own address even when its pair box is checked, so
                    // paired stands can still take different preset values.
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND1_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND1_ADDR);
                }
                catch(Exception a)
                {
                    // The handlers are added again here because the exception can skip the
                    // re-adding in the try block. goToPreset is cleared so a later STANDS_IDLE
                    // does not report this preset as reached.
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand1UpDown.ValueChanged += Stand1UpDown_ValueChanged;
                    ReverseStand1UpDown.ValueChanged += ReverseStand1UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }
            if (numStands > 1)
            {
                try
                {
                    Stand2UpDown.ValueChanged -= Stand2UpDown_ValueChanged;
                    ReverseStand2UpDown.ValueChanged -= ReverseStand2UpDown_ValueChanged;
                    if(CeilingStands)
                    {
                        ReverseStand2UpDown.Value = Convert.ToInt32(presetPositions[1]);
                    }
                    else
                    {
                        Stand2UpDown.Value = Convert.ToInt32(presetPositions[1]);

                    }
                    Stand2UpDown.ValueChanged += Stand2UpDown_ValueChanged;
                    ReverseStand2UpDown.ValueChanged += ReverseStand2UpDown_ValueChanged;
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND2_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND2_ADDR);
                }
                catch(Exception a)
                {
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand2UpDown.ValueChanged += Stand2UpDown_ValueChanged;
                    ReverseStand2UpDown.ValueChanged += ReverseStand2UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }
            if (numStands > 2)
            {
                try{
                    Stand3UpDown.ValueChanged -= Stand3UpDown_ValueChanged;
                    ReverseStand3UpDown.ValueChanged -= ReverseStand3UpDown_ValueChanged;
                    if (CeilingStands)
                    {
                        ReverseStand3UpDown.Value = Convert.ToInt32(presetPositions[2]);
                    }
                    else
                    {
                        Stand3UpDown.Value = Convert.ToInt32(presetPositions[2]);
                    }
                    Stand3UpDown.ValueChanged += Stand3UpDown_ValueChanged;
                    ReverseStand3UpDown.ValueChanged += ReverseStand3UpDown_ValueChanged;
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND3_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND3_ADDR);
                }
                catch(Exception a)
                {
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand3UpDown.ValueChanged += Stand3UpDown_ValueChanged;
                    ReverseStand3UpDown.ValueChanged += ReverseStand3UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }
            if (numStands > 3)
            {
                try
                {
                    Stand4UpDown.ValueChanged -= Stand4UpDown_ValueChanged;
                    ReverseStand4UpDown.ValueChanged -= ReverseStand4UpDown_ValueChanged;
                    if(CeilingStands)
                    {
                        ReverseStand4UpDown.Value = Convert.ToInt32(presetPositions[3]);
                    }
                    else
                    {
                        Stand4UpDown.Value = Convert.ToInt32(presetPositions[3]);

                    }
                    Stand4UpDown.ValueChanged += Stand4UpDown_ValueChanged;
                    ReverseStand4UpDown.ValueChanged += ReverseStand4UpDown_ValueChanged;
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND4_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND4_ADDR);
                }
                catch (Exception a)
                {
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand4UpDown.ValueChanged += Stand4UpDown_ValueChanged;
                    ReverseStand4UpDown.ValueChanged += ReverseStand4UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }
            if (numStands > 4)
            {
                try{
                    Stand5UpDown.ValueChanged -= Stand5UpDown_ValueChanged;
                    ReverseStand5UpDown.ValueChanged -= ReverseStand5UpDown_ValueChanged;
                    if (CeilingStands)
                    {
                        ReverseStand5UpDown.Value = Convert.ToInt32(presetPositions[4]);
                    }
                    else
                    {
                        Stand5UpDown.Value = Convert.ToInt32(presetPositions[4]);

                    }
                    Stand5UpDown.ValueChanged += Stand5UpDown_ValueChanged;
                    ReverseStand5UpDown.ValueChanged += ReverseStand5UpDown_ValueChanged;
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND5_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND5_ADDR);
                }
                catch(Exception a)
                {
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand5UpDown.ValueChanged += Stand5UpDown_ValueChanged;
                    ReverseStand5UpDown.ValueChanged += ReverseStand5UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }
            if (numStands > 5)
            {
                try{
                    Stand6UpDown.ValueChanged -= Stand6UpDown_ValueChanged;
                    ReverseStand6UpDown.ValueChanged -= ReverseStand6UpDown_ValueChanged;
                    if (CeilingStands)
                    {
                        ReverseStand6UpDown.Value = Convert.ToInt32(presetPositions[5]);
                    }
                    else
                    {
                        Stand6UpDown.Value = Convert.ToInt32(presetPositions[5]);
                    }
                    Stand6UpDown.ValueChanged += Stand6UpDown_ValueChanged;
                    ReverseStand6UpDown.ValueChanged += ReverseStand6UpDown_ValueChanged;
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND6_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND6_ADDR);
                }
                catch(Exception a)
                {
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand6UpDown.ValueChanged += Stand6UpDown_ValueChanged;
                    ReverseStand6UpDown.ValueChanged += ReverseStand6UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }
            if (numStands > 6)
            {
                try{
                    Stand7UpDown.ValueChanged -= Stand7UpDown_ValueChanged;
                    ReverseStand7UpDown.ValueChanged -= ReverseStand7UpDown_ValueChanged;
                    if (CeilingStands)
                    {
                        ReverseStand7UpDown.Value = Convert.ToInt32(presetPositions[6]);
                    }
                    else
                    {
                        Stand7UpDown.Value = Convert.ToInt32(presetPositions[6]);

                    }
                    Stand7UpDown.ValueChanged += Stand7UpDown_ValueChanged;
                    ReverseStand7UpDown.ValueChanged += ReverseStand7UpDown_ValueChanged;
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND7_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND7_ADDR);
                }
                catch(Exception a)
                {
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand7UpDown.ValueChanged += Stand7UpDown_ValueChanged;
                    ReverseStand7UpDown.ValueChanged += ReverseStand7UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }
            if (numStands > 7)
            {
                try{
                    Stand8UpDown.ValueChanged -= Stand8UpDown_ValueChanged;
                    ReverseStand8UpDown.ValueChanged -= ReverseStand8UpDown_ValueChanged;
                    if (CeilingStands)
                    {
                        ReverseStand8UpDown.Value = Convert.ToInt32(presetPositions[7]);
                    }
                    else
                    {
                        Stand8UpDown.Value = Convert.ToInt32(presetPositions[7]);

                    }
                    Stand8UpDown.ValueChanged += Stand8UpDown_ValueChanged;
                    ReverseStand8UpDown.ValueChanged += ReverseStand8UpDown_ValueChanged;
                    RunCmd(StandCmd.GO_TO_POS, StandCtrl.STAND8_ADDR);
                    RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND8_ADDR);
                }
                catch(Exception a)
                {
                    MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Stand8UpDown.ValueChanged += Stand8UpDown_ValueChanged;
                    ReverseStand8UpDown.ValueChanged += ReverseStand8UpDown_ValueChanged;
                    goToPreset = false;
                    return;
                }  
            }

            // Blue text marks a preset move in progress. Go, the preset selector, Init and Lower
            // stay disabled until RunWorkerCompleted handles STANDS_IDLE.
            domainUpDownSpeaker.ForeColor = Color.Blue;
            labelCurrentSpeaker.Text = "Stands in Motion";
            labelCurrentSpeaker.ForeColor = Color.Blue;
            buttonGoSpeaker.Enabled = false;
            domainUpDownSpeaker.Enabled = false;
            buttonInitStands.Enabled = false;
            buttonLowerStands.Enabled = false;
            // Queued after every move, so its reply comes only when the whole preset has been
            // reached.
            RunCmd(StandCmd.WAIT_FOR_IDLE, StandCtrl.STAND_ALL_ADDR);


        }

        /// <summary>
        /// Resets the preset area to its "not yet applied" state: red text naming the chosen
        /// preset, with Go and the selector enabled. Besides the selector's own event, the value
        /// handlers, the Lower and Init buttons and the error and idle branches of
        /// RunWorkerCompleted call it to mark the stands as off-preset.
        /// </summary>
        private void domainUpDownSpeaker_SelectedItemChanged(object sender, EventArgs e)
        {
            domainUpDownSpeaker.ForeColor = Color.DarkRed;
            buttonGoSpeaker.Enabled = true;
            domainUpDownSpeaker.Enabled = true;
            labelCurrentSpeaker.Text = "Click Go Button to move to " + domainUpDownSpeaker.Text;
            labelCurrentSpeaker.ForeColor = Color.DarkRed;
        }

        /// <summary>
        /// Offers the current positions as a new preset row. The 10-slot array holds "0" in slot 0,
        /// "New Preset" in slot 1 and stands 1 to 8 in slots 2 to 9, each taken from the box
        /// matching the mount; slots for absent stands stay null. With three floor stands at 4, 7
        /// and 0 the row is 0, New Preset, 4, 7, 0 and five nulls.
        /// </summary>
        private void buttonCopyToDataBase_Click(object sender, EventArgs e)
        {
            String[] LocalSelRow = new String[10];
            bool CeilingStands;
            CeilingStands = Properties.Settings.Default.ceilingMount;

            LocalSelRow[0] = "0";
            LocalSelRow[1] = "New Preset";
            if (numStands > 0)
            {
                if(CeilingStands) { LocalSelRow[2] = ReverseStand1UpDown.Value.ToString(); }
                else
                    LocalSelRow[2] = Stand1UpDown.Value.ToString();
            }
            if (numStands > 1)
            {
                if(CeilingStands) { LocalSelRow[3] = ReverseStand2UpDown.Value.ToString(); }
                else
                LocalSelRow[3] = Stand2UpDown.Value.ToString();
            }
            if (numStands > 2)
            {
                if(CeilingStands) { LocalSelRow[4] = ReverseStand3UpDown.Value.ToString(); }
                else
                LocalSelRow[4] = Stand3UpDown.Value.ToString();
            }
            if (numStands > 3)
            {
                if (CeilingStands) { LocalSelRow[5] = ReverseStand4UpDown.Value.ToString(); }
                else 
                LocalSelRow[5] = Stand4UpDown.Value.ToString();
            }
            if (numStands > 4)
            {
                if (CeilingStands) { LocalSelRow[6] = ReverseStand5UpDown.Value.ToString(); }
                else 
                LocalSelRow[6] = Stand5UpDown.Value.ToString();
            }
            if (numStands > 5)
            {
                if (CeilingStands) { LocalSelRow[7] = ReverseStand6UpDown.Value.ToString(); }
                else
                LocalSelRow[7] = Stand6UpDown.Value.ToString();
            }
            if (numStands > 6)
            {
                if (CeilingStands) { LocalSelRow[8] = ReverseStand7UpDown.Value.ToString(); }
                else
                LocalSelRow[8] = Stand7UpDown.Value.ToString();
            }
            if (numStands > 7)
            {
                if (CeilingStands) { LocalSelRow[9] = ReverseStand8UpDown.Value.ToString(); }
                else 
                LocalSelRow[9] = Stand8UpDown.Value.ToString();
            }
            // The database window is made visible and raised, and then the row is added to it.
            buttonDataBase.Enabled = false;
            formDataBase.Visible = true;
            if (!formDataBase.Visible)
            {
                formDataBase.PopulateDataGridView();
            }
            formDataBase.BringToFront();
            formDataBase.AddRow(LocalSelRow);
            // The selector is rebuilt so it lists presets as formDataBase now reports them.
            PopulateSpeakerBox();
        }

        #endregion


  
        #region backgroundWorker
        /// <summary>
        /// Runs one command on the worker thread. waitingForEvent is set before each StandCtrl
        /// call, so a reply that arrives during the call is not lost, and the method then loops
        /// until StandEvent clears it. GO_TO_POS takes its target from the number box at this
        /// moment, the Reverse box on ceiling mounts; pair addresses use the even-numbered stand's
        /// box. A command or address that matches no branch makes no call and leaves the flag as it
        /// was.
        /// </summary>
        private void backgroundWorkerMainForm_DoWork(object sender, DoWorkEventArgs e)
        {
            bool CeilingStands;
            CeilingStands = Properties.Settings.Default.ceilingMount;

            // If cancellation is already pending, nothing is sent and the method ends without
            // waiting.
            if (backgroundWorkerMainForm.CancellationPending) { return; }
            switch (standCmdStruct.standCmd)
            {
                // Starts initialization of all stands; the reply that ends the wait decides in
                // RunWorkerCompleted whether the controls unlock.
                case (StandCmd.INIT):
                    waitingForEvent = true;
                    standCtrl.InitStands();
                    break;
                case StandCmd.GO_TO_POS:
                    if (standCmdStruct.addr == StandCtrl.STAND1_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand1UpDown.Value, StandCtrl.STAND1_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand1UpDown.Value, StandCtrl.STAND1_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND2_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand2UpDown.Value, StandCtrl.STAND2_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand2UpDown.Value, StandCtrl.STAND2_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_1_2_ADDR)
                    {
                        // A pair move is one command to the pair address with stand 2's value. The
                        // value handlers keep both boxes equal before it runs.
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand2UpDown.Value, StandCtrl.STAND_1_2_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand2UpDown.Value, StandCtrl.STAND_1_2_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND3_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand3UpDown.Value, StandCtrl.STAND3_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand3UpDown.Value, StandCtrl.STAND3_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND4_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand4UpDown.Value, StandCtrl.STAND4_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand4UpDown.Value, StandCtrl.STAND4_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_3_4_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand4UpDown.Value, StandCtrl.STAND_3_4_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand4UpDown.Value, StandCtrl.STAND_3_4_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND5_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand5UpDown.Value, StandCtrl.STAND5_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand5UpDown.Value, StandCtrl.STAND5_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND6_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand6UpDown.Value, StandCtrl.STAND6_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand6UpDown.Value, StandCtrl.STAND6_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_5_6_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand6UpDown.Value, StandCtrl.STAND_5_6_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand6UpDown.Value, StandCtrl.STAND_5_6_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND7_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand7UpDown.Value, StandCtrl.STAND7_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand7UpDown.Value, StandCtrl.STAND7_ADDR);
                        }
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND8_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand8UpDown.Value, StandCtrl.STAND8_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand8UpDown.Value, StandCtrl.STAND8_ADDR);
                        }

                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_7_8_ADDR)
                    {
                        waitingForEvent = true;
                        if (CeilingStands)
                        {
                            standCtrl.StandsGoToPos((int)ReverseStand8UpDown.Value, StandCtrl.STAND_7_8_ADDR);
                        }
                        else
                        {
                            standCtrl.StandsGoToPos((int)Stand8UpDown.Value, StandCtrl.STAND_7_8_ADDR);
                        }

                    }

                    break;
                // Asks for all positions. The reply fills standPos, and RunWorkerCompleted copies
                // the values in range into the boxes.
                case StandCmd.GET_POS:
                    waitingForEvent = true;
                    standCtrl.GetStandPos();
                    break;
                case StandCmd.GET_STAND_STATUS:
                    waitingForEvent = true;
                    if (standCmdStruct.addr == StandCtrl.STAND1_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND1_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND2_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND2_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_1_2_ADDR)
                    {
                        // A pair status request asks each stand separately. Both calls share one
                        // wait flag, so the first reply ends the wait.
                        standCtrl.GetStandStatus(StandCtrl.STAND1_ADDR);
                        standCtrl.GetStandStatus(StandCtrl.STAND2_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND3_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND3_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND4_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND4_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_3_4_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND3_ADDR);
                        standCtrl.GetStandStatus(StandCtrl.STAND4_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND5_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND5_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND6_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND6_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_5_6_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND5_ADDR);
                        standCtrl.GetStandStatus(StandCtrl.STAND6_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND7_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND7_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND8_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND8_ADDR);
                    }
                    else if (standCmdStruct.addr == StandCtrl.STAND_7_8_ADDR)
                    {
                        standCtrl.GetStandStatus(StandCtrl.STAND7_ADDR);
                        standCtrl.GetStandStatus(StandCtrl.STAND8_ADDR);
                    }
                    break;
                // Its reply shows or hides the "not initialized" warning and either locks or
                // leaves movement enabled.
                case StandCmd.ARE_INIT:
                    waitingForEvent = true;
                    standCtrl.AreStandsInit();
                    break;
                // Lets the worker block until StandCtrl reports all stands idle. Preset moves,
                // Lower and Init rely on this to know when motion has ended.
                case StandCmd.WAIT_FOR_IDLE:
                    waitingForEvent = true;
                    standCtrl.WaitForStandsIdle();
                    break;
                default:
                    break;
            }
            // Loops until StandEvent sets waitingForEvent to false. A StandCtrl call that never
            // raises a recognised event keeps the worker here and every queued command waiting.
            while (waitingForEvent) { }
            // Marks the run as cancelled. RunWorkerCompleted still runs and does not look at
            // e.Cancelled.
            e.Cancel = true;
            backgroundWorkerMainForm.CancelAsync();
        }

        /// <summary>
        /// Runs on the UI thread after each command, applies the last EventResult to the controls,
        /// then starts the next queued command. eventResult is not reset, so a command whose reply
        /// set no result makes this method repeat the previous result's actions.
        /// </summary>
        private void backgroundWorkerMainForm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool CeilingStands;
            CeilingStands = Properties.Settings.Default.ceilingMount;
            switch (eventResult)
            {
                case (EventResult.MOVE_STAND_POS):
                    break;
                // Initialization finished: the controls for the active mount are unlocked, the
                // warning hidden and every present stand marked IDLE.
                case (EventResult.STANDS_INIT):
                    buttonInitStands.Enabled = true;
                    buttonLowerStands.Enabled = true;
                    buttonGoSpeaker.Enabled = true;
                    domainUpDownSpeaker.Enabled = true;
                    // Only the set matching the mount is enabled; the other set is left as it was.
                    if (CeilingStands)
                    {
                        ReverseStand1UpDown.Enabled = true;
                        ReverseStand2UpDown.Enabled = true;
                        ReverseStand3UpDown.Enabled = true;
                        ReverseStand4UpDown.Enabled = true;
                        ReverseStand5UpDown.Enabled = true;
                        ReverseStand6UpDown.Enabled = true;
                        ReverseStand7UpDown.Enabled = true;
                        ReverseStand8UpDown.Enabled = true;
                    }
                    else
                    {
                        Stand1UpDown.Enabled = true;
                        Stand2UpDown.Enabled = true;
                        Stand3UpDown.Enabled = true;
                        Stand4UpDown.Enabled = true;
                        Stand5UpDown.Enabled = true;
                        Stand6UpDown.Enabled = true;
                        Stand7UpDown.Enabled = true;
                        Stand8UpDown.Enabled = true;
                    }
                    labelStandNotInit.Visible = false;
                    UpdateStandStatus(StandStatus.IDLE, StandID.STAND_ALL);

                    break;
                // A stand error shows a warning but otherwise unlocks the UI like a finished init,
                // so the user can retry or search again.
                case (EventResult.STAND_ERROR):
                    MessageBox.Show("Stand Error, Click Search For Stands", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    buttonInitStands.Enabled = true;
                    buttonLowerStands.Enabled = true;
                    buttonGoSpeaker.Enabled = true;
                    domainUpDownSpeaker.Enabled = true;
                    if (CeilingStands)
                    {
                        ReverseStand1UpDown.Enabled = true;
                        ReverseStand2UpDown.Enabled = true;
                        ReverseStand3UpDown.Enabled = true;
                        ReverseStand4UpDown.Enabled = true;
                        ReverseStand5UpDown.Enabled = true;
                        ReverseStand6UpDown.Enabled = true;
                        ReverseStand7UpDown.Enabled = true;
                        ReverseStand8UpDown.Enabled = true;
                    }
                    else
                    {
                        Stand1UpDown.Enabled = true;
                        Stand2UpDown.Enabled = true;
                        Stand3UpDown.Enabled = true;
                        Stand4UpDown.Enabled = true;
                        Stand5UpDown.Enabled = true;
                        Stand6UpDown.Enabled = true;
                        Stand7UpDown.Enabled = true;
                        Stand8UpDown.Enabled = true;
                    }
                    labelStandNotInit.Visible = false;
                    domainUpDownSpeaker_SelectedItemChanged(sender, e);
                    UpdateStandStatus(StandStatus.IDLE, StandID.STAND_ALL);
                    break;

                // Stands report as initialized, so the warning label is hidden and nothing else
                // changes.
                case (EventResult.STANDS_ARE_INIT):
                    labelStandNotInit.Visible = false;

                    break;
                // Movement is locked until Init runs. With zero stands, Init stays disabled too
                // and no warning is shown.
                case (EventResult.STANDS_NOT_INIT):
                    if (numStands != 0)
                    {
                        buttonInitStands.Enabled = true;
                        labelStandNotInit.Visible = true;
                        labelStandNotInit.Text = "Warning! Stands Not Initialized";
                        labelStandNotInit.ForeColor = Color.Red;
                    }
                    else
                    {
                        buttonInitStands.Enabled = false;
                    }
                    if (CeilingStands)
                    {
                        ReverseStand1UpDown.Enabled = false;
                        ReverseStand2UpDown.Enabled = false;
                        ReverseStand3UpDown.Enabled = false;
                        ReverseStand4UpDown.Enabled = false;
                        ReverseStand5UpDown.Enabled = false;
                        ReverseStand6UpDown.Enabled = false;
                        ReverseStand7UpDown.Enabled = false;
                        ReverseStand8UpDown.Enabled = false;
                    }
                    else
                    {
                        Stand1UpDown.Enabled = false;
                        Stand2UpDown.Enabled = false;
                        Stand3UpDown.Enabled = false;
                        Stand4UpDown.Enabled = false;
                        Stand5UpDown.Enabled = false;
                        Stand6UpDown.Enabled = false;
                        Stand7UpDown.Enabled = false;
                        Stand8UpDown.Enabled = false;
                    }
                    buttonLowerStands.Enabled = false;
                    buttonGoSpeaker.Enabled = false;
                    domainUpDownSpeaker.Enabled = false;

                    break;

                // Uses standAddr from the reply to find the stand and repaints only when its state
                // differs from the last painted one, so polling once a second does not redraw
                // while nothing changes.
                case EventResult.GET_STAND_STATUS:
                    if(standAddr == StandCtrl.STAND1_ADDR)
                    {
                        if (prevStandStatus[0] != standStatus[0])
                        {
                            prevStandStatus[0] = standStatus[0];
                            Invalidate();
                        }
                    }
                    else if(standAddr == StandCtrl.STAND2_ADDR)
                    {
                        if (prevStandStatus[1] != standStatus[1])
                        {
                            prevStandStatus[1] = standStatus[1];
                            Invalidate();
                        }
                    }
                    else if(standAddr == StandCtrl.STAND3_ADDR)
                    {
                        if (prevStandStatus[2] != standStatus[2])
                        {
                            prevStandStatus[2] = standStatus[2];
                            Invalidate();
                        }
                    }
                    else if(standAddr == StandCtrl.STAND4_ADDR)
                    {
                        if (prevStandStatus[3] != standStatus[3])
                        {
                            prevStandStatus[3] = standStatus[3];
                            Invalidate();
                        }
                    }
                    else if(standAddr == StandCtrl.STAND5_ADDR)
                    {
                        if (prevStandStatus[4] != standStatus[4])
                        {
                            prevStandStatus[4] = standStatus[4];
                            Invalidate();
                        }
                    }
                    else if(standAddr == StandCtrl.STAND6_ADDR)
                    {
                        if (prevStandStatus[5] != standStatus[5])
                        {
                            prevStandStatus[5] = standStatus[5];
                            Invalidate();
                        }
                    }
                    else if(standAddr == StandCtrl.STAND7_ADDR)
                    {
                        if (prevStandStatus[6] != standStatus[6])
                        {
                            prevStandStatus[6] = standStatus[6];
                            Invalidate();
                        }
                    }
                    else if(standAddr == StandCtrl.STAND8_ADDR)
                    {
                        if (prevStandStatus[7] != standStatus[7])
                        {
                            prevStandStatus[7] = standStatus[7];
                            Invalidate();
                        }
                    }
                    break;

                // All stands stopped. After a preset move the preset shows green as current,
                // unless the "not initialized" warning is visible, in which case the hint returns
                // to "Click Go". The Lower button is enabled again in every case.
                case EventResult.STANDS_IDLE:
                    UpdateStandStatus(StandStatus.IDLE, StandID.STAND_ALL);
                    if (goToPreset == true)
                    {
                        if (!labelStandNotInit.Visible)
                        {
                            buttonGoSpeaker.Enabled = true;
                            domainUpDownSpeaker.Enabled = true;
                            buttonInitStands.Enabled = true;
                            buttonLowerStands.Enabled = true;
                            domainUpDownSpeaker.ForeColor = Color.DarkGreen;
                            labelCurrentSpeaker.Text = "Current Preset";
                            labelCurrentSpeaker.ForeColor = Color.DarkGreen;
                        }
                        else
                        {
                            domainUpDownSpeaker_SelectedItemChanged(sender, e);
                        }
                    }
                    goToPreset = false;
                    buttonLowerStands.Enabled = true;
                    Invalidate();
                    break;

                // Copies reported positions into the number boxes with their handlers detached, so
                // showing where the stands are does not send them anywhere. Positions below 0 or
                // above MAX_MOTOR_POS are skipped and leave the box unchanged.
                case EventResult.GET_STANDS_POS:
                    if ((numStands > 0) && (standPos[0] <= StandCtrl.MAX_MOTOR_POS) && (standPos[0] >= 0))
                    {
                        Stand1UpDown.ValueChanged -= Stand1UpDown_ValueChanged;
                        ReverseStand1UpDown.ValueChanged -= ReverseStand1UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand1UpDown.Value = standPos[0];
                        }
                        else
                        {
                            Stand1UpDown.Value = standPos[0];
                        }
                        Stand1UpDown.ValueChanged += Stand1UpDown_ValueChanged;
                        ReverseStand1UpDown.ValueChanged += ReverseStand1UpDown_ValueChanged;
                    }

                    if ((numStands > 1) && (standPos[1] <= StandCtrl.MAX_MOTOR_POS) && (standPos[1] >= 0))
                    {
                        Stand2UpDown.ValueChanged -= Stand2UpDown_ValueChanged;
                        ReverseStand2UpDown.ValueChanged -= ReverseStand2UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand2UpDown.Value = standPos[1];
                        }
                        else
                        {
                            Stand2UpDown.Value = standPos[1];

                        }
                        Stand2UpDown.ValueChanged += Stand2UpDown_ValueChanged;
                        ReverseStand2UpDown.ValueChanged += ReverseStand2UpDown_ValueChanged;

                    }
                    if ((numStands > 2) && (standPos[2] <= StandCtrl.MAX_MOTOR_POS) && (standPos[2] >= 0))
                    {
                        Stand3UpDown.ValueChanged -= Stand3UpDown_ValueChanged;
                        ReverseStand3UpDown.ValueChanged -= ReverseStand3UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand3UpDown.Value = standPos[2];
                        }
                        else
                        {
                            Stand3UpDown.Value = standPos[2];
                        }
                        Stand3UpDown.ValueChanged += Stand3UpDown_ValueChanged;
                        ReverseStand3UpDown.ValueChanged += ReverseStand3UpDown_ValueChanged;

                    }
                    if ((numStands > 3) && (standPos[3] <= StandCtrl.MAX_MOTOR_POS) && (standPos[3] >= 0))
                    {
                        Stand4UpDown.ValueChanged -= Stand4UpDown_ValueChanged;
                        ReverseStand4UpDown.ValueChanged -= ReverseStand4UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand4UpDown.Value = standPos[3];
                        }
                        else
                        {
                            Stand4UpDown.Value = standPos[3];

                        }
                        Stand4UpDown.ValueChanged += Stand4UpDown_ValueChanged;
                        ReverseStand4UpDown.ValueChanged += ReverseStand4UpDown_ValueChanged;

                    }
                    if ((numStands > 4) && (standPos[4] <= StandCtrl.MAX_MOTOR_POS) && (standPos[4] >= 0))
                    {
                        Stand5UpDown.ValueChanged -= Stand5UpDown_ValueChanged;
                        ReverseStand5UpDown.ValueChanged -= ReverseStand5UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand5UpDown.Value = standPos[4];
                        }
                        else
                        {
                            Stand5UpDown.Value = standPos[4];
                        }
                        Stand5UpDown.ValueChanged += Stand5UpDown_ValueChanged;
                        ReverseStand5UpDown.ValueChanged += ReverseStand5UpDown_ValueChanged;

                    }
                    if ((numStands > 5) && (standPos[5] <= StandCtrl.MAX_MOTOR_POS) && (standPos[5] >= 0))
                    {
                        Stand6UpDown.ValueChanged -= Stand6UpDown_ValueChanged;
                        ReverseStand6UpDown.ValueChanged -= ReverseStand6UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand6UpDown.Value = standPos[5];
                        }
                        else
                        {
                            Stand6UpDown.Value = standPos[5];

                        }
                        Stand6UpDown.ValueChanged += Stand6UpDown_ValueChanged;
                        ReverseStand6UpDown.ValueChanged += ReverseStand6UpDown_ValueChanged;

                    }
                    if ((numStands > 6) && (standPos[6] <= StandCtrl.MAX_MOTOR_POS) && (standPos[6] >= 0))
                    {
                        Stand7UpDown.ValueChanged -= Stand7UpDown_ValueChanged;
                        ReverseStand7UpDown.ValueChanged -= ReverseStand7UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand7UpDown.Value = standPos[6];
                        }
                        else
                        {
                            Stand7UpDown.Value = standPos[6];

                        }
                        Stand7UpDown.ValueChanged += Stand7UpDown_ValueChanged;
                        ReverseStand7UpDown.ValueChanged += ReverseStand7UpDown_ValueChanged;

                    }
                    if ((numStands > 7) && (standPos[7] <= StandCtrl.MAX_MOTOR_POS) && (standPos[7] >= 0))
                    {
                        Stand8UpDown.ValueChanged -= Stand8UpDown_ValueChanged;
                        ReverseStand8UpDown.ValueChanged -= ReverseStand8UpDown_ValueChanged;
                        if(CeilingStands)
                        {
                            ReverseStand8UpDown.Value = standPos[7];
                        }
                        else
                        {
                            Stand8UpDown.Value = standPos[7];
                        }
                        Stand8UpDown.ValueChanged += Stand8UpDown_ValueChanged;
                        ReverseStand8UpDown.ValueChanged += ReverseStand8UpDown_ValueChanged;

                    }
                    Invalidate();

                    break;


            }
            // Takes one command off the front of the list. It starts at once because the worker is
            // no longer busy here, and its own completion will take the next.
            if (standCmdStructList.Count != 0)
            {
                RunCmd(standCmdStructList[0].standCmd, standCmdStructList[0].addr);
                standCmdStructList.RemoveAt(0);
            }
        }
        #endregion

        #region StandEvent
        /// <summary>
        /// Static handler for StandCtrl.StandEvent. It only records data (positions, status and the
        /// kind of result) and clears waitingForEvent; all control changes happen later in
        /// RunWorkerCompleted. eventResult is always written before the flag is cleared, so the
        /// worker never finishes while the result for this reply is still unset.
        /// </summary>
        private static void StandEvent(object sender, StandEventArgs e)
        {
            bool CeilingStand;
            CeilingStand = Properties.Settings.Default.ceilingMount;
            // A move acknowledgement carries nothing to store; it only ends the wait.
            if (e.thisEvent == EVENT_MOVE_STAND_POS)
            {
                eventResult = EventResult.MOVE_STAND_POS;

                waitingForEvent = false;

            }
            else if (e.thisEvent == EVENT_STANDS_IDLE)
            {
                eventResult = EventResult.STANDS_IDLE;
                waitingForEvent = false;
            }
            else if (e.thisEvent == EVENT_GET_STAND_STATUS)
            {
                // A status reply updates one stand: its position and its state. On ceiling mounts
                // hardware up and down are swapped, so the arrows point the way the stand moves on
                // screen. Any other status value leaves the previous state, including
                // INITIALIZING.
                if (e.standNum == StandCtrl.STAND1_ADDR)
                {
                    standAddr = StandCtrl.STAND1_ADDR;
                    // Only this stand's slot is copied from e.standPos, so the event's array is
                    // indexed by stand number here too.
                    standPos[0] = e.standPos[0];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[0] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[0] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[0] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[0] = StandStatus.MOVING_DOWN;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[0] = StandStatus.IDLE;
                    }
                }
                else if (e.standNum == StandCtrl.STAND2_ADDR)
                {
                    // Stands 2 to 8 repeat the stand 1 mapping, each with its own index.
                    standAddr = StandCtrl.STAND2_ADDR;
                    standPos[1] = e.standPos[1];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[1] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[1] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(Properties.Settings.Default.ceilingMount)
                        {
                            mainForm.standStatus[1] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[1] = StandStatus.MOVING_DOWN;

                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[1] = StandStatus.IDLE;
                    }
                }
                else if (e.standNum == StandCtrl.STAND3_ADDR)
                {
                    standAddr = StandCtrl.STAND3_ADDR;
                    standPos[2] = e.standPos[2];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[2] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[2] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(Properties.Settings.Default.ceilingMount)
                        {
                            mainForm.standStatus[2] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[2] = StandStatus.MOVING_DOWN;

                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[2] = StandStatus.IDLE;
                    }
                }
                else if (e.standNum == StandCtrl.STAND4_ADDR)
                {
                    standAddr = StandCtrl.STAND4_ADDR;
                    standPos[3] = e.standPos[3];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[3] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[3] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[3] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[3] = StandStatus.MOVING_DOWN;

                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[3] = StandStatus.IDLE;
                    }
                }
                else if (e.standNum == StandCtrl.STAND5_ADDR)
                {
                    standAddr = StandCtrl.STAND5_ADDR;
                    standPos[4] = e.standPos[4];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[4] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[4] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[4] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[4] = StandStatus.MOVING_DOWN;

                        }

                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[4] = StandStatus.IDLE;
                    }
                }
                else if (e.standNum == StandCtrl.STAND6_ADDR)
                {
                    standAddr = StandCtrl.STAND6_ADDR;
                    standPos[5] = e.standPos[5];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[5] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[5] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[5] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[5] = StandStatus.MOVING_DOWN;

                        }


                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[5] = StandStatus.IDLE;
                    }
                }
                else if (e.standNum == StandCtrl.STAND7_ADDR)
                {
                    standAddr = StandCtrl.STAND7_ADDR;
                    standPos[6] = e.standPos[6];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[6] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[6] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[6] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[6] = StandStatus.MOVING_DOWN;

                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[6] = StandStatus.IDLE;
                    }
                }
                else if (e.standNum == StandCtrl.STAND8_ADDR)
                {
                    standAddr = StandCtrl.STAND8_ADDR;
                    standPos[7] = e.standPos[7];
                    if (e.standStatus == StandEventArgs.STAND_MOVING_UP)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[7] = StandStatus.MOVING_DOWN;
                        }
                        else
                        {
                            mainForm.standStatus[7] = StandStatus.MOVING_UP;
                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_MOVING_DOWN)
                    {
                        if(CeilingStand)
                        {
                            mainForm.standStatus[7] = StandStatus.MOVING_UP;
                        }
                        else
                        {
                            mainForm.standStatus[7] = StandStatus.MOVING_DOWN;

                        }
                    }
                    else if (e.standStatus == StandEventArgs.STAND_IDLE)
                    {
                        mainForm.standStatus[7] = StandStatus.IDLE;
                    }
                }
                // Set after the address checks, so even a stand number that matches none of them
                // ends the wait; standAddr then keeps its previous value.
                eventResult = EventResult.GET_STAND_STATUS;
                waitingForEvent = false;

            }
            else if (e.thisEvent == EVENT_GET_STANDS_POS)
            {
                eventResult = EventResult.GET_STANDS_POS;
                // A full position report replaces all eight slots, including those of absent
                // stands.
                for (int n = 0; n < MAX_STANDS; n++)
                {
                    standPos[n] = e.standPos[n];
                }



                waitingForEvent = false;

            }
            else if (e.thisEvent == EVENT_STANDS_INIT)
            {
                eventResult = EventResult.STANDS_INIT;

                waitingForEvent = false;


            }
            else if (e.thisEvent == EVENT_STANDS_NOT_INIT)
            {
                eventResult = EventResult.STANDS_NOT_INIT;
                waitingForEvent = false;


            }
            else if (e.thisEvent == EVENT_STANDS_ARE_INIT)
            {
                eventResult = EventResult.STANDS_ARE_INIT;

                waitingForEvent = false;


            }
            else if (e.thisEvent == EVENT_STAND_ERROR)
            {
                eventResult = EventResult.STAND_ERROR;
                waitingForEvent = false;
            }


        }
        #endregion

        /// <summary>
        /// Starts stand initialization. It locks every number box in both sets, marks the stands
        /// INITIALIZING so MainForm_Paint draws arrows toward their bases, shows a blue "Stands
        /// Initializing" note, and queues INIT, WAIT_FOR_IDLE and GET_POS. The final GET_POS loads
        /// the positions reached into the boxes.
        /// </summary>
        private void buttonInitStands_Click(object sender, EventArgs e)
        {
            buttonInitStands.Enabled = false;
            buttonLowerStands.Enabled = false;
            Stand1UpDown.Enabled = false;
            Stand2UpDown.Enabled = false;
            Stand3UpDown.Enabled = false;
            Stand4UpDown.Enabled = false;
            Stand5UpDown.Enabled = false;
            Stand6UpDown.Enabled = false;
            Stand7UpDown.Enabled = false;
            Stand8UpDown.Enabled = false;
            ReverseStand1UpDown.Enabled = false;
            ReverseStand2UpDown.Enabled = false;
            ReverseStand3UpDown.Enabled = false;
            ReverseStand4UpDown.Enabled = false;
            ReverseStand5UpDown.Enabled = false;
            ReverseStand6UpDown.Enabled = false;
            ReverseStand7UpDown.Enabled = false;
            ReverseStand8UpDown.Enabled = false;

            UpdateStandStatus(StandStatus.INITIALIZING, StandID.STAND_ALL);
            // Called before the speaker controls are disabled below, because it enables them; in
            // the other order Go would stay usable during initialization.
            domainUpDownSpeaker_SelectedItemChanged(sender, e);

            buttonGoSpeaker.Enabled = false;
            domainUpDownSpeaker.Enabled = false;
            labelStandNotInit.Visible = true;
            labelStandNotInit.Text = "Stands Initializing";
            labelStandNotInit.ForeColor = Color.Blue;
            RunCmd(StandCmd.INIT, StandCtrl.STAND_ALL_ADDR);
            RunCmd(StandCmd.WAIT_FOR_IDLE, StandCtrl.STAND_ALL_ADDR);
            RunCmd(StandCmd.GET_POS, StandCtrl.STAND_ALL_ADDR);


        }

        /// <summary>
        /// Sets the drawn state for one stand or, with STAND_ALL, for every present stand, then
        /// repaints. On ceiling mounts MOVING_UP and MOVING_DOWN are swapped, as in StandEvent, so
        /// callers pass the floor-mount direction. Example: Lower on a ceiling mount passes
        /// MOVING_DOWN, which is stored as MOVING_UP and drawn as an arrow toward the ceiling base.
        /// </summary>
        private void UpdateStandStatus(StandStatus status, StandID id)
        {
            if(Properties.Settings.Default.ceilingMount)
            {
                if(status == StandStatus.MOVING_UP)
                {
                    status = StandStatus.MOVING_DOWN;
                }
                else if(status == StandStatus.MOVING_DOWN)
                {
                    status = StandStatus.MOVING_UP;
                }
            }
            if (id == StandID.STAND_ALL)
            {
                if (numStands > 0)
                {
                    standStatus[0] = status;
                }
                if (numStands > 1)
                {
                    standStatus[1] = status;
                }
                if (numStands > 2)
                {
                    standStatus[2] = status;

                }
                if (numStands > 3)
                {
                    standStatus[3] = status;
                }
                if (numStands > 4)
                {
                    standStatus[4] = status;
                }
                if (numStands > 5)
                {
                    standStatus[5] = status;
                }
                if (numStands > 6)
                {
                    standStatus[6] = status;
                }
                if (numStands > 7)
                {
                    standStatus[7] = status;
                }

            }
            else
            {
                // STAND_1 is 0, so the enum value is the array index for single stands.
                standStatus[(int)id] = status;
            }
            Invalidate();

        }

        /// <summary>
        /// Setting Handled on the HandledMouseEventArgs stops the wheel from changing the box's
        /// value. WinForms raises MouseWheel with that type, which makes the cast valid. The other
        /// seven handlers below do the same for their boxes.
        /// </summary>
        private void Stand1UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        private void Stand2UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        private void Stand3UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        private void Stand4UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        private void Stand5UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void Stand6UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void Stand7UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void Stand8UpDownMouseScroll_DoNothing(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Every second, queues a status request for each stand that is not IDLE. Replies update
        /// standStatus, and once every stand is IDLE a tick queues nothing, though the timer stays
        /// enabled. Stands that never moved keep the IDLE default and are not polled.
        /// </summary>
        private void timer1S_Tick(object sender, EventArgs e)
        {
            if (standStatus[0] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND1_ADDR);
            }
            if (standStatus[1] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND2_ADDR);
            }
            if (standStatus[2] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND3_ADDR);
            }
            if (standStatus[3] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND4_ADDR);
            }
            if (standStatus[4] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND5_ADDR);
            }
            if (standStatus[5] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND6_ADDR);
            }
            if (standStatus[6] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND7_ADDR);
            }
            if (standStatus[7] != StandStatus.IDLE)
            {
                RunCmd(StandCmd.GET_STAND_STATUS, StandCtrl.STAND8_ADDR);
            }

        }

        /// <summary>
        /// Double-clicking the name label opens the stand configuration window after a Yes/No
        /// question. A new FormConfigureStands is built on each Yes and kept topmost; errors during
        /// creation are shown rather than thrown.
        /// </summary>
        private void labelTele_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Enter Stand Config?, Advanced users only", "", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No)
            {
                return;
            }

            try
            {
                formConfigureStands = new FormConfigureStands(this, standCtrl);
                formConfigureStands.Visible = true;
                formConfigureStands.BringToFront();
                formConfigureStands.TopMost = true;

            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Repaints after resizing ends, since MainForm_Paint places the stands from control
        /// locations.
        /// </summary>
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Repaints when resizing begins, for the same reason.
        /// </summary>
        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Repaints on every size change so the separators, which run to the bottom of the client
        /// area, follow the new height.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }


    }
}
