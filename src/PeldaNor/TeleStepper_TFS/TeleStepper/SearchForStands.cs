using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TeleStepper
{
    public partial class FormSearchForStands : Form
    {

        /// <summary>
        /// Static, so the count survives between searches and the static StandEvent callback can
        /// reach the flags. It holds the highest stand number that answered, counting up from stand
        /// 1 without a gap.
        /// </summary>
        static int standNum;
        /// <summary>
        /// This matches the eight labels and the eight STANDn_ADDR searches in the worker.
        /// </summary>
        const int MAX_STANDS = 8;

        MainForm mainForm;
        StandCtrl standCtrl;
        /// <summary>
        /// Volatile because the worker thread spins on these while StandEvent writes them, so each
        /// read in the wait loops sees the latest value.
        /// </summary>
        static volatile bool standFound;
        static volatile bool standBusy;


        // **************************
        // Constructor
        // **************************
        public FormSearchForStands(MainForm refOfForm, StandCtrl refOfStandCtrl)
        {
            InitializeComponent();

            //put in a reference to the main form class
            mainForm = refOfForm;
            // The handler is attached once here. Closing the form only hides it, so this same
            // instance keeps receiving stand events afterwards.
            standCtrl = refOfStandCtrl;

            //subscribe to the stand event in case a stand is found
            standCtrl.StandEvent += new EventHandler<StandEventArgs>(StandEvent);

            //background worker process initialization

            //Enable the worker to be canceled
            backgroundWorkerSearchForStands.WorkerSupportsCancellation = true;
            // DoWork runs off the UI thread and never touches controls. All label changes go
            // through ReportProgress.
            backgroundWorkerSearchForStands.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerSearchForStands_DoWork);

            //Enable the worker to report progress
            backgroundWorkerSearchForStands.WorkerReportsProgress = true;
            // BackgroundWorker raises ProgressChanged and RunWorkerCompleted on the thread that
            // called RunWorkerAsync, which here is the UI thread, so these handlers may update
            // labels.
            backgroundWorkerSearchForStands.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerSearchForStands_ProgressChanged);

            //Run worker that isnt busy
            backgroundWorkerSearchForStands.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerSearchForStands_RunWorkerCompleted);

            //subscribe to a callback in case user exits the form
            FormClosing += new FormClosingEventHandler(FormSearchForStands_Closing);

            //Assure this form is on top of the main form
            TopMost = true;

        }

        // *****************************
        //    Start search of stands
        // *****************************
        public void StartSearchForStands()
        {
            // The constructor also sets this; it is repeated each time a search starts.
            TopMost = true; //Assure this form is on top of the main form

            // This clears the previous result, so a search cancelled before stand 1 answers
            // reports 0.
            standNum = 0;

            // The caption doubles as the search state: buttonStart_Click compares it with "Start
            // Search", and RunWorkerCompleted restores it. Changing either string breaks the
            // toggle.
            buttonStart.Text = "Stop Searching";

            // Only stand 1 starts visible. ProgressChanged reveals each next label only after the
            // previous stand is found.
            labelSearchStand1.Visible = true;
            labelSearchStand1.Text = "Searching for Stand 1";
            labelSearchStand1.BackColor = SystemColors.ActiveCaption;
            

            // Text and colour are reset as well as visibility, because the previous run left them
            // green or red.
            labelSearchStand2.Visible = false;
            labelSearchStand2.Text = "Searching for Stand 2";
            labelSearchStand2.BackColor = SystemColors.ActiveCaption;
           

            labelSearchStand3.Visible = false;
            labelSearchStand3.Text = "Searching for Stand 3";
            labelSearchStand3.BackColor = SystemColors.ActiveCaption;
            

            labelSearchStand4.Visible = false;
            labelSearchStand4.Text = "Searching for Stand 4";
            labelSearchStand4.BackColor = SystemColors.ActiveCaption;

            labelSearchStand5.Visible = false;
            labelSearchStand5.Text = "Searching for Stand 5";
            labelSearchStand5.BackColor = SystemColors.ActiveCaption;

            labelSearchStand6.Visible = false;
            labelSearchStand6.Text = "Searching for Stand 6";
            labelSearchStand6.BackColor = SystemColors.ActiveCaption;

            labelSearchStand7.Visible = false;
            labelSearchStand7.Text = "Searching for Stand 7";
            labelSearchStand7.BackColor = SystemColors.ActiveCaption;

            labelSearchStand8.Visible = false;
            labelSearchStand8.Text = "Searching for Stand 8";
            labelSearchStand8.BackColor = SystemColors.ActiveCaption;


            // The total label stays hidden until RunWorkerCompleted fills it in.
            labelStandsFound.Visible = false;

            // RunWorkerAsync throws InvalidOperationException while the worker is busy. If a
            // cancelled run has not finished yet, the labels are reset but no new search starts.
            if(!backgroundWorkerSearchForStands.IsBusy)
            {
                backgroundWorkerSearchForStands.RunWorkerAsync();
            }

        }


        // ****************************************
        //      Stand event function for callback
        // ****************************************
        static void StandEvent(object sender, StandEventArgs e)
        {
            // Any other event value leaves both flags untouched, so the worker keeps waiting.
            if (e.thisEvent == StandCtrl.STAND_FOUND)
            {
                standFound = true;
                standBusy = false;
            }
            else if(e.thisEvent == StandCtrl.STAND_NOT_FOUND)
            {
                standFound = false;
                standBusy = false;
            }
        }



        // ****************************************
        //          Searching for stands 
        // ****************************************
        private void backgroundWorkerSearchForStands_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The sender is the worker this handler is attached to.
            BackgroundWorker worker = sender as BackgroundWorker;

            //Assure we reset the global flag
            standFound = false;

            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Send the search command for stand 1
            standCtrl.FindStand(StandCtrl.STAND1_ADDR);

            //Assure initial count is 0
            standNum = 0;


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                // This is a busy wait with no sleep or timeout. It ends only when StandEvent
                // clears standBusy or cancellation is requested.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }
                

            }

            
            //report the progress
            worker.ReportProgress(1, standFound);

            //check to see if we found the stand
            if(standFound == true)
            {
                // standNum moves up only after a stand is confirmed. At every exit it equals the
                // last consecutive address that answered.
                standNum = 1;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                // The first missing address ends the search, so stands must answer from 1 upward
                // without a gap. For example, if stands 1 to 3 answer and 4 does not, standNum is
                // 3. Setting e.Cancel makes RunWorkerCompleted see Cancelled, but that handler
                // does not check it.
                return;
            }

            //Send the search command for stand 2
            standCtrl.FindStand(StandCtrl.STAND2_ADDR);

            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Assure we reset the global flag
            standFound = false;

            //Send the search command for stand 2 again
            standCtrl.FindStand(StandCtrl.STAND2_ADDR);


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                // As for stand 1, only a reply event or cancellation ends this wait.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

            }

            //report the progress
            worker.ReportProgress(2, standFound);

            //check to see if we found the stand
            if (standFound == true)
            {
                // A stand 2 result is reported before stand 3 is tried.
                standNum = 2;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                return;
            }


            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Assure we reset the global flag
            standFound = false;

            //Send the search command for stand 3
            standCtrl.FindStand(StandCtrl.STAND3_ADDR);


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                // The flags were reset before FindStand, so a quick reply is not overwritten by
                // the reset.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

            }


            //report the progress
            worker.ReportProgress(3, standFound);

            //check to see if we found the stand
            if (standFound == true)
            {
                standNum = 3;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                return;
            }

            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Assure we reset the global flag
            standFound = false;

            //Send the search command for stand 4
            standCtrl.FindStand(StandCtrl.STAND4_ADDR);


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

            }

            //report the progress
            worker.ReportProgress(4, standFound);

            //check to see if we found the stand
            if (standFound == true)
            {
                standNum = 4;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                return;
            }


            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Assure we reset the global flag
            standFound = false;

            //Send the search command for stand 5
            standCtrl.FindStand(StandCtrl.STAND5_ADDR);


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

            }


            //report the progress
            worker.ReportProgress(5, standFound);

            //check to see if we found the stand
            if (standFound == true)
            {
                standNum = 5;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                return;
            }



            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Assure we reset the global flag
            standFound = false;

            //Send the search command for stand 6
            standCtrl.FindStand(StandCtrl.STAND6_ADDR);


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

            }

            //report the progress
            worker.ReportProgress(6, standFound);

            //check to see if we found the stand
            if (standFound == true)
            {
                standNum = 6;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                return;
            }


            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Assure we reset the global flag
            standFound = false;

            //Send the search command for stand 7
            standCtrl.FindStand(StandCtrl.STAND7_ADDR);


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

            }


            //report the progress
            worker.ReportProgress(7, standFound);

            //check to see if we found the stand
            if (standFound == true)
            {
                standNum = 7;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                return;
            }


            //Assure we reset the global variable standBusy to be true
            standBusy = true;

            //Assure we reset the global flag
            standFound = false;

            //Send the search command for stand 8
            standCtrl.FindStand(StandCtrl.STAND8_ADDR);


            //Wait until the callback sets busy to false, or the user presses the cancel button
            while (standBusy == true)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

            }

            //report the progress
            worker.ReportProgress(8, standFound);

            //check to see if we found the stand
            if (standFound == true)
            {
                // With all eight found, standNum ends at MAX_STANDS.
                standNum = 8;
            }
            else
            {
                //if there was not a stand found, exit
                e.Cancel = true;
                return;
            }

        }


        // *******************************************************************
        //      Background process progress changed.  Update the stand labels.
        // *******************************************************************
        private void backgroundWorkerSearchForStands_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the stand number 1 to 8 rather than a percentage, and
            // UserState carries the found flag as a boxed bool.
            switch (e.ProgressPercentage)
            {
                // A found stand turns its label green and reveals the next label. A missing one
                // turns it red and nothing further is shown.
                case 1:
                    //unhide stand 1
                    labelSearchStand1.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand1.Text = "Stand 1 Found";
                        labelSearchStand1.BackColor = System.Drawing.Color.Green;

                        //unhide search for stand 2
                        labelSearchStand2.Visible = true;
                    }
                    else
                    {
                        labelSearchStand1.Text = "Stand 1 Not Found";
                        labelSearchStand1.BackColor = System.Drawing.Color.Red;

                    }
                    break;

                case 2:
                    //unhide stand 2
                    labelSearchStand2.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand2.Text = "Stand 2 Found";
                        labelSearchStand2.BackColor = System.Drawing.Color.Green;

                        //unhide search for stand 3
                        labelSearchStand3.Visible = true;
                    }
                    else
                    {
                        labelSearchStand2.Text = "Stand 2 Not Found";
                        labelSearchStand2.BackColor = System.Drawing.Color.Red;
                        
                        
                    }
                    break;

                case 3:
                    //unhide stand 3
                    labelSearchStand3.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand3.Text = "Stand 3 Found";
                        labelSearchStand3.BackColor = System.Drawing.Color.Green;

                        //unhide search for stand 4
                        labelSearchStand4.Visible = true;
                    }
                    else
                    {
                        labelSearchStand3.Text = "Stand 3 Not Found";
                        labelSearchStand3.BackColor = System.Drawing.Color.Red;


                    }
                    break;

                case 4:
                    //unhide stand 4
                    labelSearchStand4.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand4.Text = "Stand 4 Found";
                        labelSearchStand4.BackColor = System.Drawing.Color.Green;

                        //unhide search for stand 5
                        labelSearchStand5.Visible = true;
                    }
                    else
                    {
                        labelSearchStand4.Text = "Stand 4 Not Found";
                        labelSearchStand4.BackColor = System.Drawing.Color.Red;

                    }
                    break;

                case 5:
                    //unhide stand 5
                    labelSearchStand5.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand5.Text = "Stand 5 Found";
                        labelSearchStand5.BackColor = System.Drawing.Color.Green;

                        //unhide search for stand 6
                        labelSearchStand6.Visible = true;
                    }
                    else
                    {
                        labelSearchStand5.Text = "Stand 5 Not Found";
                        labelSearchStand5.BackColor = System.Drawing.Color.Red;

                    }
                    break;

                case 6:
                    //unhide stand 6
                    labelSearchStand6.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand6.Text = "Stand 6 Found";
                        labelSearchStand6.BackColor = System.Drawing.Color.Green;

                        //unhide search for stand 7
                        labelSearchStand7.Visible = true;
                    }
                    else
                    {
                        labelSearchStand6.Text = "Stand 6 Not Found";
                        labelSearchStand6.BackColor = System.Drawing.Color.Red;

                    }
                    break;

                case 7:
                    //unhide stand 7
                    labelSearchStand7.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand7.Text = "Stand 7 Found";
                        labelSearchStand7.BackColor = System.Drawing.Color.Green;

                        //unhide search for stand 8
                        labelSearchStand8.Visible = true;
                    }
                    else
                    {
                        labelSearchStand7.Text = "Stand 7 Not Found";
                        labelSearchStand7.BackColor = System.Drawing.Color.Red;

                    }
                    break;

                // Stand 8 is the last, so there is no next label to reveal.
                case 8:
                    //unhide stand 8
                    labelSearchStand8.Visible = true;

                    //check to see if the stand was found
                    if ((bool)e.UserState == true)
                    {
                        labelSearchStand8.Text = "Stand 8 Found";
                        labelSearchStand8.BackColor = System.Drawing.Color.Green;

                    }
                    else
                    {
                        labelSearchStand8.Text = "Stand 8 Not Found";
                        labelSearchStand8.BackColor = System.Drawing.Color.Red;

                    }
                    break;

                // Any value outside 1 to 8 stops the worker.
                default:
                    //assure we cancel the background worker
                    backgroundWorkerSearchForStands.CancelAsync();
                    break;


            }
        }

        //********************************************
        // Close window button
        //********************************************
        private void buttonCloseSearchForStandForm_Click(object sender, EventArgs e)
        {
            // The FormClosing handler cancels this close and hides the form instead, so the
            // instance can be shown again.
            Close();
        }


        // ********************************
        //  Form Closing callback
        // ********************************
        private void FormSearchForStands_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Hide this form
            this.Hide();

            //Cancel the actual closing of the form so we are still accessible
            e.Cancel = true;

            //cancel the background activity
            backgroundWorkerSearchForStands.CancelAsync();


            //Turn on the search for stands button
            mainForm.buttonSearchForStands.Enabled = true;

            //Update Number of stands found
            MainForm.NumStands = standNum;

            // This check runs after the form is already hidden, so the warning appears over the
            // main form.
            if (standCtrl.IsComPortOpen() == false)
            {
                MessageBox.Show("Com Port Not Open, Click Search For Stands", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            
            
        }


        // ****************************************
        //      Background process run worker completed.  Assure safe state.
        // ****************************************
        private void backgroundWorkerSearchForStands_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            
            // Restoring this exact caption lets buttonStart_Click start a new search next time.
            buttonStart.Text = "Start Search";

            // This runs whether the search finished, failed on a missing stand or was cancelled,
            // and always shows the count reached.
            labelStandsFound.Visible = true;

            if(standNum > MAX_STANDS)
            {
                standNum--;
            }

            //Update Number of stands found
            MainForm.NumStands = standNum;

            //update settings file
            Properties.Settings.Default.numStands = standNum;
            // The count is written to both MainForm.NumStands and the saved settings, so it is
            // kept for later runs.
            Properties.Settings.Default.Save();


            switch(standNum)
            {
                // Zero shows in red with its own wording, and one uses the singular "Stand".
                case 0:
                    labelStandsFound.Text = " No Stands Found";
                    labelStandsFound.BackColor = System.Drawing.Color.Red;
                    break;

                case 1:
                    labelStandsFound.BackColor = System.Drawing.Color.Green;
                    labelStandsFound.Text = "1 Stand Found";
                    break;

                default:
                    labelStandsFound.BackColor = System.Drawing.Color.Green;
                    labelStandsFound.Text = standNum.ToString() + " Stands Found";
                    break;

            }

            

        }

        /// <summary>
        /// This also fires when SetComPorts sets SelectedIndex, so filling the list opens the
        /// chosen port and saves it.
        /// </summary>
        private void comboBoxComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings setting = Properties.Settings.Default;

            //open the selected com port, in place of the one open until now
            if (standCtrl.OpenComPort((string)comboBoxComPort.SelectedItem) == false)
            {
                // The warning label stays visible until a later open succeeds.
                labelCantOpenComPort.Visible = true;

                MessageBox.Show("Unable to Open Com Port");

                //we are done, dont wanna go any further
                return;

            }

            // The setting is saved only after a successful open, so a port that failed to open is
            // never stored.
            labelCantOpenComPort.Visible = false;

            //update settings file
            setting.comPort = (string)comboBoxComPort.SelectedItem;
            setting.Save();
        }


        /// <summary>
        /// Only visibility is reset here. StartSearchForStands resets the text and colours.
        /// </summary>
        public void Setup()
        {
            labelSearchStand1.Visible = false;
            labelSearchStand2.Visible = false;
            labelSearchStand3.Visible = false;
            labelSearchStand4.Visible = false;
            labelSearchStand5.Visible = false;
            labelSearchStand6.Visible = false;
            labelSearchStand7.Visible = false;
            labelSearchStand8.Visible = false;
            labelStandsFound.Visible = false;
        }

        /// <summary>
        /// Fills the port list and opens a port if none is open. Returns false when the list is
        /// empty or the open fails; returns true when a port was opened or was already open.
        /// </summary>
        public bool SetComPorts(string[] ports)
        {
            //Clear out the combobox
            comboBoxComPort.Items.Clear();

            //Are No Com Ports Available?
            if (ports.Length == 0)
            {
                //Pop up a message box for the first time this occurs
                if (labelNoComPorts.Visible == false)
                {
                    // labelNoComPorts acts as an already-warned flag. Repeated empty lists show
                    // the message box only once, until ports reappear and hide the label.
                    MessageBox.Show("No Com Ports Available, Is USB adapater connected?", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                labelNoComPorts.Visible = true;
                // The combo box is left empty in this case.
                return false;    
            }
            //Com Ports are available
            else
            {
                labelNoComPorts.Visible = false;

                foreach (string s in ports)
                {
                    comboBoxComPort.Items.Add(s);
                }

                //Select the First Element, or the one recently selected so that only it is opened
                if (comboBoxComPort.Items.Count >= 1)
                {
                    // IndexOf gives -1 when the saved port is not in the list, and Math.Max turns
                    // that into 0. For example, with ports {COM3, COM5}, a saved COM5 gives index
                    // 1 and a saved COM7 gives index 0. The change of index raises
                    // SelectedIndexChanged.
                    comboBoxComPort.SelectedIndex = Math.Max(0, comboBoxComPort.Items.IndexOf(Properties.Settings.Default.comPort));
                }


                //Open Com Port
                if (ports.Length != 0)
                {
                    //only open the com port if it is not already avaliable
                    if (standCtrl.IsComPortOpen() == false)
                    {
                        //open the selected com port
                        if (standCtrl.OpenComPort((string)comboBoxComPort.SelectedItem) == false)
                        {
                            labelCantOpenComPort.Visible = true;

                            MessageBox.Show("Unable to Open Com Port");

                            return false;
                        }
                    }
                }

                labelCantOpenComPort.Visible = false;

                return true;
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The caption is the only record of whether a search is running.
            if (buttonStart.Text == "Start Search")
            {
                StartSearchForStands();
            }
            else
            {
                if (backgroundWorkerSearchForStands.IsBusy)
                {
                    
                    // CancelAsync only sets CancellationPending. The worker notices it inside its
                    // wait loop and then returns, which leads to RunWorkerCompleted.
                    standCtrl.CancelSearch();
                    backgroundWorkerSearchForStands.CancelAsync();
                }
            }
        }
    }
}
