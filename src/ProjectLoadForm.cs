/*
 * Lists the projects whose .telsavo INI files sit in a chosen folder, lets the user open one, and
 * deletes one or all of them. Loading the form or picking a folder calls GetProjectInfo, which
 * clears the grid and adds one row per file. The Open button copies the selected row into public
 * fields that the caller reads after the dialog closes with OK. Both delete handlers remove
 * folders and files through DeleteProject, then rebuild the grid from disk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using System.IO;

namespace TELSAVO
{
    public partial class ProjectLoadForm : Form
    {
        /// <summary>
        /// Selection results for the caller; they keep these defaults unless Open ran with a data
        /// row selected.
        /// </summary>
        public string strSelectProjectName = "";
        public string strSelectCheckURI = "";
        public bool bCheckHtml = true;
        public bool bCheckCss = true;

        public ProjectLoadForm()
        {
            InitializeComponent();
        }

        private void c1ButtonProjectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog objFolderBrowserDialog = new FolderBrowserDialog();
            if (objFolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                c1TextBoxProjectFolder.Text = objFolderBrowserDialog.SelectedPath;

                GetProjectInfo();
            }
        }

        /// <summary>
        /// Rebuilds the grid from the [Project] section of each .telsavo file; Directory.GetFiles
        /// throws if the folder text is empty or the folder does not exist.
        /// </summary>
        private void GetProjectInfo()
        {
            ClearGrid();

            // Running number shown in the first column; row 0 is the header, so the first project
            // is numbered 1.
            int i = 1;

            string[] paths = Directory.GetFiles(c1TextBoxProjectFolder.Text, "*.telsavo");

            string strName, strURI, strDateTime, strCheckPage, strCheckHtml, strCheckCss;

            foreach (string strPath in paths)
            {
                strName = IniControl.getIni(strPath, "Project", "ProjectName");
                strURI = IniControl.getIni(strPath, "Project", "ValidateURL"); // URL
                strDateTime = IniControl.getIni(strPath, "Project", "DateTime");
                strCheckPage = IniControl.getIni(strPath, "Project", "CheckPage");
                strCheckHtml = IniControl.getIni(strPath, "Project", "CheckHtml");
                strCheckCss = IniControl.getIni(strPath, "Project", "CheckCss");

                // The comparison is case-sensitive: "True" gives "Y", "False" gives "N", and
                // "true" or a missing key gives "-".
                if ("True" == strCheckHtml) strCheckHtml = "Y";
                else if ("False" == strCheckHtml) strCheckHtml = "N";
                else strCheckHtml = "-";

                if ("True" == strCheckCss) strCheckCss = "Y";
                else if ("False" == strCheckCss) strCheckCss = "N";
                else strCheckCss = "-";

                // Column keys match the names in the grid's ColumnInfo resource.
                Row row = c1FlexGrid1.AddItem(i.ToString());
                c1FlexGrid1.SetData(row.Index, "projectname", strName); //name
                c1FlexGrid1.SetData(row.Index, "uri", strURI); //uri
                c1FlexGrid1.SetData(row.Index, "validate", strDateTime); //date
                c1FlexGrid1.SetData(row.Index, "checkpage", strCheckPage); //check page
                c1FlexGrid1.SetData(row.Index, "checkhtml", strCheckHtml); //check html
                c1FlexGrid1.SetData(row.Index, "checkcss", strCheckCss);  //check css
                i++;
            }
        }

        public void ClearGrid()
        {
            // Removes rows from the last one down to 1, so each removal leaves lower indices
            // unchanged and the header row stays.
            for (int i = c1FlexGrid1.Rows.Count - 1; i > 0; i--)
            {
                c1FlexGrid1.Rows.Remove(i);
            }
        }

        private void ProjectLoadForm_Load(object sender, EventArgs e)
        {
            ConfigInfo configInfo = ConfigInfo.Instance;
            c1TextBoxProjectFolder.Text = configInfo.ProjectFolder;

            GetProjectInfo();          
        }

        private void c1ButtonOpen_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so returning here closes the dialog; RowSel is 0
            // for the header and -1 with no selection.
            if (c1FlexGrid1.RowSel > 0)
            {
                Row row = c1FlexGrid1.Rows[c1FlexGrid1.RowSel];

                strSelectProjectName = (string)row["projectname"];
                strSelectCheckURI    = (string)row["uri"];
                // Only "N" turns a check off, so "-" counts as checked.
                bCheckHtml           = ((string)row["checkhtml"] == "N" ? false : true);
                bCheckCss            = ((string)row["checkcss"] == "N" ? false : true);
                return;
            }

            // None cancels the close that the button's OK result would cause, keeping the dialog
            // open.
            this.DialogResult = DialogResult.None;
        }

        private void c1ButtonDeleteProject_Click(object sender, EventArgs e)
        {
            if (c1FlexGrid1.RowSel > 0)
            {
                Row row = c1FlexGrid1.Rows[c1FlexGrid1.RowSel];
                // Paths are built from the ProjectName key, so deletion assumes the folder and the
                // .telsavo file carry that name.
                DeleteProject((string)row["projectname"]);               
            }

            // Refreshes even when nothing was selected.
            GetProjectInfo();
        }

        private void c1ButtonClearProject_Click(object sender, EventArgs e)
        {
            // Names come from the listed grid rows, so only projects shown in the grid are
            // deleted.
            for (int i = c1FlexGrid1.Rows.Count - 1; i > 0; i--)
            {
                Row row = c1FlexGrid1.Rows[i];
                DeleteProject((string)row["projectname"]);             
            }

            GetProjectInfo();
        }

        private void DeleteProject(string strProjectName)
        {
            // Directory Delete
            string strFolderPath = c1TextBoxProjectFolder.Text + "\\" + strProjectName;

            // file delete            
            string strFilePath = c1TextBoxProjectFolder.Text + "\\" + strProjectName + ".telsavo";
            
            // A name that is empty or leads out of the listed folder names no project of it.
            if (!ConfigInfo.IsInsideFolder(strFolderPath, c1TextBoxProjectFolder.Text))
                return;

            // Deletes recursively; a missing folder leaves just the .telsavo file to delete.
            if (Directory.Exists(strFolderPath))
                Directory.Delete(strFolderPath, true);
            // File.Delete does not throw when the file is already missing.
            File.Delete(strFilePath);
        }

    }
}
