/*
 * Lets the user switch ceiling mounting and send a raw command to one stand, showing its reply.
 * The saved flag is loaded before the handler is hooked, each toggle saves it and re-applies
 * MainForm.NumStands, and Send turns the up/down into a stand address for the shared StandCtrl.
 */
using System;
using System.Windows.Forms;


namespace TeleStepper
{
    public partial class FormConfigureStands : Form
    {

        StandCtrl standCtrl;


        // **************************
        // Constructor
        // **************************
        public FormConfigureStands(MainForm refOfForm, StandCtrl refOfStandCtrl)
        {
            InitializeComponent();

            // Every command from Send goes through this StandCtrl from the caller.
            standCtrl = refOfStandCtrl;

            // The saved flag is set before the handler is attached, so loading it neither saves
            // the settings nor redraws the main form.
            checkBoxCeilingMount.Checked = Properties.Settings.Default.ceilingMount;
            checkBoxCeilingMount.CheckedChanged += new EventHandler(checkBoxCeilingMount_CheckedChanged);
        }


        // ****************************************************
        //  Ceiling mount changed, save it and redraw the stands
        // ****************************************************
        private void checkBoxCeilingMount_CheckedChanged(object sender, EventArgs e)
        {
            //update settings file
            Properties.Settings.Default.ceilingMount = checkBoxCeilingMount.Checked;
            // The setting is saved at once; assigning NumStands to itself then runs its setter
            // again with the current count.
            Properties.Settings.Default.Save();

            //the main form shows the up/downs and stands of this mount
            MainForm.NumStands = MainForm.NumStands;
        }


        // ****************************************************
        //  Send the command to the stand and show its reply
        // ****************************************************
        private void buttonSendCmd_Click(object sender, EventArgs e)
        {
            // Stand 1 maps to STAND1_ADDR and each step adds one; for example, 3 gives STAND1_ADDR
            // + 2, which the cast turns into a byte.
            string reply = standCtrl.SendCmd((byte)(StandCtrl.STAND1_ADDR + numericUpDownStand.Value - 1), textBoxCmd.Text);

            // Only null means no answer; an empty reply still shows as "Reply: ".
            if (reply == null)
            {
                labelReply.Text = "No Reply From Stand";
            }
            else
            {
                labelReply.Text = "Reply: " + reply;
            }
        }


        //********************************************
        // Close window button
        //********************************************
        private void buttonCloseConfig_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
