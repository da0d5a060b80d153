using System;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace TeleStepper
{
    public partial class FormDataBase : Form
    {

        const int MAX_STANDS = 8;

        MainForm mainForm;
        DataTable presets;
        int numStands;

        //the presets are kept in this file
        string dataBaseFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PeldaNor", "Presets.xml");


        // **************************
        // Constructor
        // **************************
        public FormDataBase(MainForm refOfForm)
        {
            InitializeComponent();

            //put in a reference to the main form class
            mainForm = refOfForm;

            PopulateDataGridView();

            //show the stands found last time
            NumStands = MainForm.NumStands;

            //subscribe to a callback in case user exits the form
            FormClosing += new FormClosingEventHandler(FormDataBase_Closing);
        }


        // *****************************************
        //  Number of stands, shows their positions
        // *****************************************
        public int NumStands
        {
            get { return numStands; }
            // Only hides grid columns; the table always holds MAX_STANDS stand columns. A value of
            // 3 shows Stand1 to Stand3, 0 or less hides all, and 8 or more shows all.
            set
            {
                numStands = value;
                Stand1Column.Visible = numStands > 0;
                Stand2Column.Visible = numStands > 1;
                Stand3Column.Visible = numStands > 2;
                Stand4Column.Visible = numStands > 3;
                Stand5Column.Visible = numStands > 4;
                Stand6Column.Visible = numStands > 5;
                Stand7Column.Visible = numStands > 6;
                Stand8Column.Visible = numStands > 7;
            }
        }


        // *****************************************
        //  Load the presets file into the grid
        // *****************************************
        public void PopulateDataGridView()
        {
            presets = new DataTable("Preset");
            presets.Columns.Add("ID", typeof(int));
            presets.Columns.Add("Name", typeof(string));
            for (int i = 1; i <= MAX_STANDS; i++)
            {
                presets.Columns.Add("Stand" + i, typeof(int));
            }

            if (File.Exists(dataBaseFile))
            {
                // The change handlers are attached only after this read, so loading the file never
                // writes back to it.
                presets.ReadXml(dataBaseFile);
            }

            //write every change back to the file
            presets.RowChanged += new DataRowChangeEventHandler(Presets_Changed);
            presets.RowDeleted += new DataRowChangeEventHandler(Presets_Changed);

            dataGridViewPresets.DataSource = presets;
        }


        // *****************************************
        //  Every preset name followed by a comma
        // *****************************************
        public string GetPresetList()
        {
            string list = "";

            // Select() returns only current rows, so deleted rows are skipped here.
            foreach (DataRow row in presets.Select())
            {
                // Every name keeps a trailing comma, so A and B give "A,B,". An empty table gives
                // "".
                list += row["Name"] + ",";
            }
            return list;
        }


        // **********************************************************
        //  Stand positions of a preset separated by spaces, or null
        // **********************************************************
        public string GetCurrentSpeaker(string name)
        {
            foreach (DataRow row in presets.Select())
            {
                if (row["Name"] as string == name)
                {
                    // Cells are joined in stand order, for example "3 3 5 5 0 0 0 0". With
                    // duplicate names, the first row wins.
                    string positions = row["Stand1"].ToString();
                    for (int i = 2; i <= MAX_STANDS; i++)
                    {
                        positions += " " + row["Stand" + i];
                    }
                    return positions;
                }
            }
            return null;
        }


        // ***************************************************
        //  Add a preset, row[0] gets the next free ID
        // ***************************************************
        public void AddRow(string[] row)
        {
            object[] values = new object[row.Length];
            Array.Copy(row, values, row.Length);

            // MAX(ID) is DBNull on an empty table, giving ID 1. Otherwise the next ID is max + 1,
            // so IDs 1, 2 and 5 give 6.
            object lastID = presets.Compute("MAX(ID)", "");
            values[0] = (lastID == DBNull.Value) ? 1 : (int)lastID + 1;

            presets.Rows.Add(values);
        }


        // ********************************
        //  Save the presets
        // ********************************
        private void Presets_Changed(object sender, DataRowChangeEventArgs e)
        {
            // The folder may not exist before the first save. CreateDirectory does nothing if it
            // already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(dataBaseFile));
            // The whole table is rewritten on every change. WriteSchema keeps the int column types
            // for the next ReadXml.
            presets.WriteXml(dataBaseFile, XmlWriteMode.WriteSchema);
        }


        //********************************************
        // Close window button
        //********************************************
        private void buttonCloseDataBase_Click(object sender, EventArgs e)
        {
            Close();
        }


        // ********************************
        //  Form Closing callback
        // ********************************
        private void FormDataBase_Closing(object sender, FormClosingEventArgs e)
        {
            //keep an edit that is not finished yet
            dataGridViewPresets.EndEdit();
            // Commits a pending row edit to the table before the main form reads the presets. That
            // edit raises RowChanged, so it is saved too.
            BindingContext[presets].EndCurrentEdit();

            //Hide this form
            this.Hide();

            //Cancel the actual closing of the form so we are still accessible
            e.Cancel = true;

            //Turn on the data base button and show the presets
            mainForm.buttonDataBase.Enabled = true;
            // The form was only hidden, so the same table stays live for later lookups.
            mainForm.PopulateSpeakerBox();
        }
    }
}
