using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TeleStepper.Tests
{
    // What the program does, on the stand-in of three stands that stubs/run-with-stands.sh starts, in this order.
    [TestCaseOrderer("TeleStepper.Tests.DeclarationOrderer", "TeleStepper.Tests")]
    public class TeleStepperTests : IClassFixture<ProgramFixture>
    {
        const byte STAND1 = StandCtrl.STAND1_ADDR;
        const byte STAND2 = StandCtrl.STAND2_ADDR;
        const byte STAND3 = StandCtrl.STAND3_ADDR;
        const byte STAND4 = StandCtrl.STAND4_ADDR;
        const string SECOND_PORT = "/dev/ttyUSB1";
        static Process secondPort;

        ProgramFixture program;
        StandCtrl standCtrl = new StandCtrl();
        /// <summary>
        /// This holds each event code in the order it was raised; tests check events.Last() right
        /// after the call that should raise it.
        /// </summary>
        List<int> events = new List<int>();
        StandEventArgs last;

        public TeleStepperTests(ProgramFixture fixture)
        {
            program = fixture;
            standCtrl.StandEvent += (sender, e) => { events.Add(e.thisEvent); last = e; };
        }

        /// <summary>
        /// This converts a position to the raw step count that the stand reports; for example, 10
        /// gives (int)(15970 + 1) = 15971.
        /// </summary>
        static int Steps(int pos)
        {
            return (int)(1597.0f * pos + 1);
        }

        int[] StandPositions()
        {
            // The positions come back through the event, not a return value, so the test takes
            // them from last after checking that the newest event is GET_STANDS_POS.
            standCtrl.GetStandPos();
            Assert.Equal(StandCtrl.GET_STANDS_POS, events.Last());
            return last.standPos.Take(3).ToArray();
        }

        // clicks a button of the main window and waits until the stands are idle again
        void ClickAndWaitForIdle(string name)
        {
            Button button = program.Find<Button>(program.MainForm, name);
            Button lower = program.Find<Button>(program.MainForm, "buttonLowerStands");
            program.Ui(() => { button.PerformClick(); return true; });
            // The Lower button serves as the idle signal, and the wait ends as soon as it is
            // enabled again, or fails after 30 s.
            Assert.True(ProgramFixture.WaitFor(() => program.Ui(() => lower.Enabled), 30));
            Thread.Sleep(1500);
        }

        [Fact]
        public void NoPortOpen_FindsNoStandAndReportsStandError()
        {
            // The port does not exist, so both calls must fail through events and not throw.
            Assert.False(standCtrl.OpenComPort("/dev/ttyNoSuchPort"));

            standCtrl.FindStand(STAND1);
            Assert.Equal(StandCtrl.STAND_NOT_FOUND, events.Last());

            // A count of 1 makes GetStandPos query a stand, which then fails for lack of a port.
            StandCtrl.NumStands = 1;
            standCtrl.GetStandPos();
            Assert.Equal(StandCtrl.STAND_ERROR, events.Last());
        }

        [Fact]
        public void Start_OpensThePortAndShowsSearchForStands()
        {
            // another port, which may be listed before the one saved last time
            secondPort = ProgramFixture.StartStands(1, SECOND_PORT);
            Properties.Settings.Default.comPort = Environment.GetEnvironmentVariable("STANDS_PORT");
            Properties.Settings.Default.Save();

            program.StartProgram();

            FormSearchForStands search = program.Ui(() => Application.OpenForms.OfType<FormSearchForStands>().Single());
            Assert.True(program.Ui(() => search.Visible));
            Label version = program.Find<Label>(program.MainForm, "labelVer");
            Assert.True(program.Ui(() => program.MainForm.ClientRectangle.Contains(version.Location)));
            ComboBox ports = program.Find<ComboBox>(search, "comboBoxComPort");
            Assert.Equal(Environment.GetEnvironmentVariable("STANDS_PORT"), program.Ui(() => (string)ports.SelectedItem));
            // This StandCtrl opened no port itself, yet the test expects it open once the program
            // has started.
            Assert.True(standCtrl.IsComPortOpen());
            standCtrl.FindStand(STAND2);
            Assert.Equal(StandCtrl.STAND_FOUND, events.Last());
        }

        [Fact]
        public void ChooseComPort_UsesAndSavesThePortChosen()
        {
            FormSearchForStands search = program.Ui(() => Application.OpenForms.OfType<FormSearchForStands>().Single());
            ComboBox ports = program.Find<ComboBox>(search, "comboBoxComPort");

            program.Ui(() => ports.SelectedItem = SECOND_PORT);
            standCtrl.FindStand(STAND2);
            Assert.Equal(StandCtrl.STAND_NOT_FOUND, events.Last());
            Properties.Settings.Default.Reload();
            Assert.Equal(SECOND_PORT, Properties.Settings.Default.comPort);

            program.Ui(() => ports.SelectedItem = Environment.GetEnvironmentVariable("STANDS_PORT"));
            standCtrl.FindStand(STAND2);
            Assert.Equal(StandCtrl.STAND_FOUND, events.Last());
            ProgramFixture.StopStands(secondPort);
        }

        [Fact]
        public void ReverseUpDown_UpArrowLowersAndDownArrowRaisesTheValue()
        {
            // The Maximum of 24 leaves room above 10; up then gives 9, and two downs give 11.
            ReverseUpDown upDown = program.Ui(() => new ReverseUpDown { Maximum = 24, Value = 10 });

            program.Ui(() => { upDown.UpButton(); return true; });
            Assert.Equal(9, program.Ui(() => upDown.Value));

            program.Ui(() => { upDown.DownButton(); upDown.DownButton(); return true; });
            Assert.Equal(11, program.Ui(() => upDown.Value));
        }

        [Fact]
        public void Search_FindsTheStandsAndSavesTheCount()
        {
            FormSearchForStands search = program.Ui(() => Application.OpenForms.OfType<FormSearchForStands>().Single());
            program.Ui(() => { search.StartSearchForStands(); return true; });

            Label found = program.Find<Label>(search, "labelStandsFound");
            Assert.True(ProgramFixture.WaitFor(() => program.Ui(() => found.Text) == "3 Stands Found", 30));
            Assert.Equal("Stand 4 Not Found", program.Ui(() => program.Find<Label>(search, "labelSearchStand4").Text));
            Assert.Equal("Last Search Found 3 Stands", program.Ui(() => program.Find<Label>(program.MainForm, "labelLastSearch").Text));
            Properties.Settings.Default.Reload();
            Assert.Equal(3, Properties.Settings.Default.numStands);

            // stopped while it waits for stand 4, which does not answer
            Label stand4 = program.Find<Label>(search, "labelSearchStand4");
            // A second search is started and stopped while it waits on stand 4, which never
            // answers; the count from the first search must stay.
            program.Ui(() => { search.StartSearchForStands(); return true; });
            Assert.True(ProgramFixture.WaitFor(() => program.Ui(() => stand4.Visible), 30));
            Thread.Sleep(300);
            program.Ui(() => { program.Find<Button>(search, "buttonStart").PerformClick(); return true; });
            Assert.True(ProgramFixture.WaitFor(() => program.Ui(() => found.Visible), 30));
            Assert.Equal("3 Stands Found", program.Ui(() => found.Text));

            program.Ui(() => { program.Find<Button>(search, "buttonCloseSearchForStandForm").PerformClick(); return true; });
            Assert.False(program.Ui(() => search.Visible));
        }

        [Fact]
        public void InitStands_HomesEveryStand()
        {
            // Before init, even a move to 0 on the absent stand 4 reports STAND_ERROR.
            standCtrl.AreStandsInit();
            Assert.Equal(StandCtrl.STANDS_NOT_INIT, events.Last());
            standCtrl.StandsGoToPos(0, STAND4);
            Assert.Equal(StandCtrl.STAND_ERROR, events.Last());

            standCtrl.InitStands();
            Assert.Equal(StandCtrl.STANDS_INIT, events.Last());

            standCtrl.AreStandsInit();
            Assert.Equal(StandCtrl.STANDS_ARE_INIT, events.Last());
        }

        [Fact]
        public void MoveOneStand_GoesUpOrDownToThePosition()
        {
            // A return of 0 means the move was accepted; going from 0 to 10 must report moving up,
            // and the later move from 10 to 4 must report moving down.
            Assert.Equal(0, standCtrl.StandsGoToPos(10, STAND2));
            Assert.Equal(StandCtrl.MOVE_STAND_POS, events.Last());
            standCtrl.GetStandStatus(STAND2);
            Assert.Equal(StandEventArgs.STAND_MOVING_UP, last.standStatus);
            standCtrl.WaitForStandsIdle();
            Assert.Equal(StandCtrl.ALL_STANDS_IDLE, events.Last());
            Assert.Equal(new[] { 0, 10, 0 }, StandPositions());
            // The raw "?0" reply is the step count, Steps(10) = "15971".
            Assert.Equal(Steps(10).ToString(), standCtrl.SendCmd(STAND2, "?0"));

            standCtrl.StandsGoToPos(4, STAND2);
            standCtrl.GetStandStatus(STAND2);
            Assert.Equal(StandEventArgs.STAND_MOVING_DOWN, last.standStatus);
            standCtrl.WaitForStandsIdle();
            Assert.Equal(new[] { 0, 4, 0 }, StandPositions());
        }

        [Fact]
        public void MovePair_MovesBothStandsOfThePair()
        {
            // The pair address moves stands 1 and 2 together; stand 3 keeps the 0 left by the test
            // before.
            standCtrl.StandsGoToPos(6, StandCtrl.STAND_1_2_ADDR);
            standCtrl.WaitForStandsIdle();

            Assert.Equal(new[] { 6, 6, 0 }, StandPositions());
        }

        [Fact]
        public void LowerAllStands_BringsEveryStandToZero()
        {
            standCtrl.StandsGoToPos(8, StandCtrl.STAND_ALL_ADDR);
            standCtrl.WaitForStandsIdle();

            ClickAndWaitForIdle("buttonLowerStands");

            Assert.Equal(new[] { 0, 0, 0 }, StandPositions());
        }

        [Fact]
        public void CopyToDataBaseAndGo_MovesTheStandsBackToThePreset()
        {
            NumericUpDown stand3 = program.Find<NumericUpDown>(program.MainForm, "Stand3UpDown");
            // The up/down moves stand 3 by itself, so the 4 s pause gives the move time before the
            // preset is copied.
            program.Ui(() => stand3.Value = 6);
            Thread.Sleep(4000);
            program.Ui(() => { program.Find<Button>(program.MainForm, "buttonCopyToDataBase").PerformClick(); return true; });
            FormDataBase dataBase = program.Ui(() => Application.OpenForms.OfType<FormDataBase>().Single());
            // The preset holds the positions 0, 0 and 6 shown by the up/downs.
            Assert.Equal("0 0 6", program.Ui(() => dataBase.GetCurrentSpeaker("New Preset")).Trim());

            standCtrl.StandsGoToPos(12, StandCtrl.STAND_ALL_ADDR);
            standCtrl.WaitForStandsIdle();
            program.Ui(() => program.Find<DomainUpDown>(program.MainForm, "domainUpDownSpeaker").Text = "New Preset");
            ClickAndWaitForIdle("buttonGoSpeaker");

            Assert.Equal(new[] { 0, 0, 6 }, StandPositions());

            // a value out of range for stand 2: MainForm's message, then stand 2's up/down still moves it (and its pair)
            program.Ui(() => { dataBase.AddRow(new[] { "0", "Too High", "3", "30", "6", null, null, null, null, null }); return true; });
            // The row's "0" ID is replaced by the next free ID, and stand 2's 30 is the
            // out-of-range value.
            program.Ui(() => program.Find<DomainUpDown>(program.MainForm, "domainUpDownSpeaker").Text = "Too High");
            Button go = program.Find<Button>(program.MainForm, "buttonGoSpeaker");
            bool clicked = false;
            // The click is posted with BeginInvoke because the message window keeps the click from
            // finishing, and a blocking Ui call would never return.
            program.Ui(() => program.MainForm.BeginInvoke(new Action(() => { go.PerformClick(); clicked = true; })));
            Form message = null;
            Assert.True(ProgramFixture.WaitFor(() => (message = program.Ui(() => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Text == "Exception"))) != null, 10));
            program.Ui(() => { message.Close(); return true; });
            Assert.True(ProgramFixture.WaitFor(() => clicked, 10));
            // After the message is closed, setting stand 2 must move both stand 2 and stand 1 to
            // 9, while stand 3 stays at 6.
            program.Ui(() => program.Find<NumericUpDown>(program.MainForm, "Stand2UpDown").Value = 9);
            Thread.Sleep(3000);
            standCtrl.WaitForStandsIdle();
            Assert.Equal(new[] { 9, 9, 6 }, StandPositions());
        }

        [Fact]
        public void DataBase_KeepsPresetsForTheNextStart()
        {
            // Each FormDataBase reads the presets file, and each added row is written back through
            // RowChanged, so a second instance acts as the next start.
            FormDataBase dataBase = program.Ui(() => new FormDataBase(program.MainForm));
            program.Ui(() => { dataBase.AddRow(new[] { "0", "Speaker A", "3", "5", "7", null, null, null, null, null }); return true; });
            // Earlier tests also add presets, so only the tail of the list is checked.
            Assert.EndsWith("Speaker A,", program.Ui(() => dataBase.GetPresetList()));

            FormDataBase restarted = program.Ui(() => new FormDataBase(program.MainForm));
            Assert.Equal(program.Ui(() => dataBase.GetPresetList()), program.Ui(() => restarted.GetPresetList()));
            // Stands 4 to 8 are null, so the result is "3 5 7" followed by five spaces, which Trim
            // removes.
            Assert.Equal("3 5 7", program.Ui(() => restarted.GetCurrentSpeaker("Speaker A")).Trim());
        }

        [Fact]
        public void DataBase_UnknownPresetIsNotFound()
        {
            FormDataBase dataBase = program.Ui(() => new FormDataBase(program.MainForm));
            // This row has a null name, so "Nobody" matches nothing and the result is null.
            program.Ui(() => { dataBase.AddRow(new string[] { "0", null }); return true; });

            Assert.Null(program.Ui(() => dataBase.GetCurrentSpeaker("Nobody")));
        }

        [Fact]
        public void StandConfig_CeilingMountSwitchesTheMainWindow()
        {
            FormConfigureStands config = program.Ui(() => new FormConfigureStands(program.MainForm, standCtrl));
            CheckBox ceiling = program.Find<CheckBox>(config, "checkBoxCeilingMount");
            Button lower = program.Find<Button>(program.MainForm, "buttonLowerStands");
            Control stand1 = program.Find<Control>(program.MainForm, "Stand1UpDown");
            Control reverseStand1 = program.Find<Control>(program.MainForm, "ReverseStand1UpDown");

            // Checking the box runs the handler, which saves the flag and swaps the up/downs and
            // the Lower button's text.
            program.Ui(() => ceiling.Checked = true);
            Assert.Equal("Raise All Stands", program.Ui(() => lower.Text));
            Assert.True(program.Ui(() => reverseStand1.Enabled && !stand1.Enabled));
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.ceilingMount);

            // Init turns the up/downs off meanwhile
            Button init = program.Find<Button>(program.MainForm, "buttonInitStands");
            // Enabled is read in the same UI call as the click, so it shows the state while Init
            // is still running.
            Assert.False(program.Ui(() => { init.PerformClick(); return reverseStand1.Enabled; }));
            Assert.True(ProgramFixture.WaitFor(() => program.Ui(() => lower.Enabled), 30));
            Thread.Sleep(2000);

            // Go, with pair 1-2 ticked, moves each stand to its own position of the preset
            FormDataBase dataBase = program.Ui(() => Application.OpenForms.OfType<FormDataBase>().Single());
            // This is the FormDataBase opened by the copy button in the earlier test; because it
            // only hides on closing, it is still among the open forms.
            program.Ui(() => { dataBase.AddRow(new[] { "0", "Ceiling", "2", "5", "8", null, null, null, null, null }); return true; });
            program.Ui(() => program.Find<CheckBox>(program.MainForm, "checkBoxPairStand12").Checked = true);
            program.Ui(() => program.Find<DomainUpDown>(program.MainForm, "domainUpDownSpeaker").Text = "Ceiling");
            ClickAndWaitForIdle("buttonGoSpeaker");
            standCtrl.WaitForStandsIdle();
            // Even with the pair ticked, each stand reaches its own value.
            Assert.Equal(new[] { 2, 5, 8 }, StandPositions());

            // Unchecking must restore the floor-mount controls, and it also leaves the setting
            // false for the tests that follow.
            program.Ui(() => ceiling.Checked = false);
            Assert.Equal("Lower All Stands", program.Ui(() => lower.Text));
            Assert.True(program.Ui(() => stand1.Enabled && !reverseStand1.Enabled));
        }

        [Fact]
        public void StandConfig_SendsACommandAndShowsTheReply()
        {
            FormConfigureStands config = program.Ui(() => new FormConfigureStands(program.MainForm, standCtrl));
            program.Ui(() => { config.Show(); return true; });
            NumericUpDown stand = program.Find<NumericUpDown>(config, "numericUpDownStand");
            Label reply = program.Find<Label>(config, "labelReply");
            TextBox cmd = program.Find<TextBox>(config, "textBoxCmd");

            // to the stand's last step, above the top position's: read back as the top position
            program.Ui(() => { cmd.Text = "A38340R"; stand.Value = 3; program.Find<Button>(config, "buttonSendCmd").PerformClick(); return true; });
            standCtrl.WaitForStandsIdle();
            program.Ui(() => { cmd.Text = "?0"; program.Find<Button>(config, "buttonSendCmd").PerformClick(); return true; });
            Assert.Equal("Reply: 38340", program.Ui(() => reply.Text));
            // The stand reports 38340 raw steps, but the position is read back as MAX_MOTOR_POS.
            Assert.Equal(StandCtrl.MAX_MOTOR_POS, StandPositions()[2]);

            program.Ui(() => { stand.Value = 4; program.Find<Button>(config, "buttonSendCmd").PerformClick(); return true; });
            Assert.Equal("No Reply From Stand", program.Ui(() => reply.Text));
        }

        [Fact]
        public void BadPositionOrAddress_IsAnInvalidArgument()
        {
            // A return of 1 means the argument was rejected before any event; events stays empty
            // across all three calls.
            Assert.Equal(1, standCtrl.StandsGoToPos(StandCtrl.MAX_MOTOR_POS + 1, STAND1));
            Assert.Equal(1, standCtrl.StandsGoToPos(3, 0x39));
            Assert.Equal(1, standCtrl.FindStand(0x30));
            Assert.Empty(events);
        }

        [Fact]
        public void StandInEnded_WaitingStatusAndMovesAreStandErrors()
        {
            // ended while stand 3 moves: waiting for idle reports the stand, not idle
            Process stands = Process.GetProcessById(int.Parse(Environment.GetEnvironmentVariable("STANDS_PID")));
            standCtrl.StandsGoToPos(0, STAND3);
            new Thread(() => { Thread.Sleep(1000); stands.Kill(); }).Start();
            standCtrl.WaitForStandsIdle();
            Assert.Equal(StandCtrl.STAND_ERROR, events.Last());
            Assert.Equal(STAND3, last.standNum);

            standCtrl.GetStandStatus(STAND1);
            Assert.Equal(StandCtrl.STAND_ERROR, events.Last());

            Assert.Equal(2, standCtrl.StandsGoToPos(3, STAND1));
            Assert.Equal(StandCtrl.STAND_ERROR, events.Last());
        }
    }
}
