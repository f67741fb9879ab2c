using System;
using System.Windows.Forms;

namespace Confessor
{
    /// <summary>
    /// The main window: the investigation's name and ID, the tree of evidence steps, and the
    /// button that writes the script for the ticked steps.
    /// </summary>
    partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void createScriptButton_Click(object sender, EventArgs e)
        {
            ScanObject scanObject = new ScanObject();
            scanObject.InvestigationName = investigationNameTextBox.Text;
            scanObject.InvestigationID = investigationIDTextBox.Text;
            BuildConfessorScript.CreateConfessorScript(evidenceTreeView, scanObject);
        }
    } // Class
} // Namespace
