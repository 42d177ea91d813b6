/*
 * Fills the combo box with the names in Main.DatabaseTables on load; each selection then asks one
 * ScanMelvinexDatabase for that table alone and shows it in the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScanMELVINEX.Database;

namespace ScanMELVINEX.Forms
{
    /// <summary>
    /// Shows the database's tables, one chosen at a time, in a grid.
    /// </summary>
    public partial class ShowTableForm : Form
    {
        private ScanMelvinexDatabase _database;

        public ShowTableForm()
        {
            InitializeComponent();
        }

        private void ShowTableForm_Load(object sender, EventArgs e)
        {
            // Created before the combo box gets its items, because binding them can select the
            // first table and raise SelectedIndexChanged, whose handler does nothing while
            // _database is null.
            _database = new ScanMelvinexDatabase();
            comboBoxTables.DataSource = Main.DatabaseTables.ToArray();
        }

        private void comboBoxTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tableName = comboBoxTables.SelectedItem as string;
            if (_database != null && !string.IsNullOrEmpty(tableName))
            {
                // The list holds one name, so its table is read as Tables[0].
                dataGridViewTable.DataSource = _database.GetDataSet(new List<string> { tableName }).Tables[0];
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
