/*
 * Runs the program's check, project, settings, start-up and stop paths end to end inside Ui.Run,
 * and asserts afterwards on the result tree, progress rows, grids, project files and settings.
 * Each test first builds its inputs: a local Site, a temporary source folder, a settings file, or
 * java and installer scripts in a tools folder. It then drives the forms by setting their fields
 * or by calling their handlers by name through Ui.Call. A dialog is answered by registering a
 * WhenShown callback before the handler that opens it is called, so those two steps must stay in
 * that order. ConfigInfo.Instance changes made by one run stay in force for the later runs of the
 * same test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace TELSAVO.Tests
{
    /// <summary>One test a job, through the program's own methods in the order its handlers call them.</summary>
    public class JobTests
    {
        /// <summary>
        /// Doctype put in front of every test page except the direct-input one, which carries its
        /// own XHTML doctype; the checks run with DocumentAutoDetect.
        /// </summary>
        const string Html401 = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\" \"http://www.w3.org/TR/html4/strict.dtd\">\n";

        /// <summary>
        /// Walks depth-first, each parent before its children, and collects every descendant's
        /// FullPath but not the node's own. FullPath joins texts from the root down with the tree's
        /// separator, which the expected strings take to be a backslash. A root "site" holding
        /// folder sub with page b.html gives "site\sub" and then "site\sub\b.html…".
        /// </summary>
        static List<string> TreeTexts(TreeNode node)
        {
            List<string> texts = new List<string>();
            foreach (TreeNode child in node.Nodes)
            {
                texts.Add(child.FullPath);
                texts.AddRange(TreeTexts(child));
            }
            return texts;
        }

        /// <summary>
        /// Starts at row 1 because row 0 of the grids read here is the header row. Convert.ToString
        /// turns a null cell into an empty string, so every row yields a value.
        /// </summary>
        static List<string> GridColumn(C1FlexGrid grid, string column)
        {
            List<string> values = new List<string>();
            for (int i = 1; i < grid.Rows.Count; i++)
                values.Add(Convert.ToString(grid.Rows[i][column]));
            return values;
        }

        [Fact]
        public void UriCheckFollowsTheSiteLinksAndScoresEachPage()
        {
            string folder = Ui.NewProjectFolder();
            // index.html links to a.html, sub/b.html, an other.html address, an image and a
            // fragment. It also has an undefined foo element and a stylesheet with an unknown
            // property and a bad value. The progress rows expected list only the three html pages,
            // so the image, the fragment and other.html are not taken as pages, and a.html's link
            // back to index is not followed a second time.
            Dictionary<string, string> pages = new Dictionary<string, string>
            {
                ["index.html"] = Html401 + "<html><head><title>i</title><link rel=\"stylesheet\" href=\"style.css\"></head>\n<body><p><foo>x</foo>"
                    + "<a href=\"a.html\">a</a> <a href=\"sub/b.html\">b</a> <a href=\"http://localhost:{port}/other.html\">o</a>"
                    + " <a href=\"pic.png\">p</a> <a href=\"#top\">t</a></p></body></html>\n",
                ["a.html"] = Html401 + "<html><head><title>a</title></head><body><p><a href=\"index.html\">i</a></p></body></html>\n",
                ["sub/b.html"] = Html401 + "<html><head><title>b</title></head><body><p>b</p></body></html>\n",
                ["style.css"] = "p {\n  colr: red;\n  color: 12px;\n}\n",
                ["escaped.html"] = Html401 + "<html><head><title>e</title></head><body><p>e</p></body></html>\n",
            };
            using (Site site = new Site(pages))
            {
                MainForm form = null;
                // These are filled inside the Ui.Run callback and asserted only after it returns.
                List<Dictionary<string, object>> progress = null, limited = null, escaped = null;
                List<string> messages = null;
                int depthWhileExtracting = -1;
                List<string> tree = null;
                int checkedPages = 0;
                Ui.Run(() =>
                {
                    form = Ui.NewMainForm();
                    form.strProjectName = "site";
                    form.strCheckURI = site.Root + "index.html";
                    form.bCheckHtml = true;
                    form.bCheckCss = true;
                    form.eDocumentType = eTypeDocument.DocumentAutoDetect;
                    progress = Ui.RunCheck(form, eCheckType.CheckTypeURI);
                    tree = TreeTexts(form.trRoot);
                    checkedPages = form.nCheckPages;

                    // With MaxPages 2, the second run stops after the first two pages reached,
                    // index and a.html, as the assertion on limited expects. The setting stays at
                    // 2 for the escape run as well.
                    ConfigInfo.Instance.MaxPages = 2;
                    form.strProjectName = "limited";
                    form.bCheckCss = false;
                    limited = Ui.RunCheck(form, eCheckType.CheckTypeURI);

                    // An address whose path leads out of the project folder is not written there.
                    ConfigInfo.Instance.CheckLink = false;
                    form.strProjectName = "escape";
                    // The check is made in the escape project, so joined onto its folder the path
                    // goes folder/escape/x/../../escaped.html, which resolves to
                    // folder/escaped.html, outside the project. The run is expected to refuse it
                    // with a message, mark the download failed and write no file there.
                    form.strCheckURI = site.Root + "x/../../escaped.html";
                    // The texts of the message boxes answered while the check runs are returned,
                    // so the assertion below can look for the refusal.
                    messages = Ui.AnswerMessageBoxes(() => escaped = Ui.RunCheck(form, eCheckType.CheckTypeURI));

                    // The depth cell of the row being extracted holds the refresh timer's text.
                    ProgressForm extracting = new ProgressForm();
                    extracting.Show();
                    extracting.SetLinkURL(site.Root + "index.html", 1);
                    extracting.SetDepth(1, 0);
                    // The timer handler is invoked by name, as the timer would call it. The
                    // SetDepth call after it is the one whose return value is asserted to be 0.
                    Ui.Call(extracting, "timer1_Tick", null, EventArgs.Empty);
                    depthWhileExtracting = extracting.SetDepth(1, 0);
                    extracting.Close();
                });
                Assert.Equal(new[] { site.Root + "index.html", site.Root + "a.html", site.Root + "sub/b.html" }, progress.Select(row => row["uri"]));
                // Depth is 1 at the start page, so both pages linked from index are at depth 2;
                // sub/b.html is reached from index, not through a.html.
                Assert.Equal(new[] { "1", "2", "2" }, progress.Select(row => row["depth"]));
                Assert.Equal(new[] { "다운완료", "다운완료", "다운완료" }, progress.Select(row => row["download"]));
                Assert.Equal(new[] { "평가완료", "평가완료", "평가완료" }, progress.Select(row => row["validatecss"]));
                Assert.Equal(new[] { site.Root + "index.html", site.Root + "a.html" }, limited.Select(row => row["uri"]));
                Assert.Equal("다운실패", escaped[0]["download"]);
                Assert.Contains(messages, text => text.Contains("프로젝트 폴더 밖의 경로"));
                Assert.False(File.Exists(Path.Combine(folder, "escaped.html")));
                Assert.Equal(0, depthWhileExtracting);

                // The project's files sit under folder/site and mirror the site's paths.
                // index.html's HTML errors go to index.html.err and its stylesheet errors to
                // index.html.errcss, which names the stylesheet the errors came from.
                string project = Path.Combine(folder, "site");
                Assert.True(File.Exists(Path.Combine(project, "index.html.err")));
                Assert.True(File.Exists(Path.Combine(project, "sub", "b.html")));
                Assert.True(File.Exists(Path.Combine(project, "style.css")));
                Assert.Contains("FileName=style.css", File.ReadAllText(Path.Combine(project, "index.html.errcss")));

                // Each page node shows (HTML score/30)(CSS score/20). index loses 3 of 30 for foo
                // and 6 of 20 for the two stylesheet errors, 3 each: 30 − 3 = 27 and 20 − 6 = 14.
                // The folder node and its page are listed ahead of the top-level pages.
                Assert.Equal(new[] { "site\\sub", "site\\sub\\b.html(30/30)(20/20)", "site\\a.html(30/30)(20/20)", "site\\index.html(27/30)(14/20)" }, tree);
                Assert.Equal(3, checkedPages);

                // The project's settings are saved as an ini file named after the project, next to
                // the project folders; CheckPage holds the three pages checked.
                string saved = Path.Combine(folder, "site.telsavo");
                Assert.Equal(site.Root + "index.html", IniControl.getIni(saved, "Project", "ValidateURL"));
                Assert.Equal("3", IniControl.getIni(saved, "Project", "CheckPage"));
                Assert.Equal("True", IniControl.getIni(saved, "Project", "CheckCss"));
            }
        }

        /// <summary>A folder to check: a page with an undefined element and a stylesheet with two errors, and a subfolder.</summary>
        static string SourceFolder()
        {
            string source = Path.Combine(Path.GetTempPath(), "telsavo-source-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.html"), Html401 + "<html><head><title>a</title><link rel=\"stylesheet\" href=\"style.css\"></head>\n<body>\n<p><foo>x</foo></p>\n</body></html>\n");
            File.WriteAllText(Path.Combine(source, "style.css"), "p {\n  colr: red;\n  color: 12px;\n}\n");
            // A stale .err file beside the page. None of the expected trees list it, so it is not
            // taken as a page to check.
            File.WriteAllText(Path.Combine(source, "a.html.err"), "left from an earlier run");
            File.WriteAllText(Path.Combine(source, "sub", "b.html"), Html401 + "<html><head><title>b</title></head><body><p>b</p></body></html>\n");
            return source;
        }

        /// <summary>
        /// Sets the check options on the form directly, with no dialog, and runs a file check.
        /// folder says whether path is a folder, recursive whether subfolders are included, and
        /// html and css which checks run. The form is returned so its tree can be read after
        /// Ui.Run.
        /// </summary>
        static MainForm FileCheck(string project, string path, bool folder, bool recursive, bool html, bool css)
        {
            MainForm form = null;
            Ui.Run(() =>
            {
                form = Ui.NewMainForm();
                form.strProjectName = project;
                form.strCheckURI = path;
                form.bCheckFolder = folder;
                form.bCheckRecursive = recursive;
                form.bCheckHtml = html;
                form.bCheckCss = css;
                form.eDocumentType = eTypeDocument.DocumentAutoDetect;
                Ui.RunCheck(form, eCheckType.CheckTypeFile);
            });
            return form;
        }

        [Fact]
        public void FileCheckChecksAFileOrAFolderWithOrWithoutItsSubfolders()
        {
            Ui.NewProjectFolder();
            string source = SourceFolder();

            MainForm file = null;
            Ui.Run(() =>
            {
                file = Ui.NewMainForm();
                Ui.WhenShown<FileCheckForm>(dialog =>
                {
                    Ui.Field<TextBox>(dialog, "c1TextProjectName").Text = "file";
                    Ui.Field<TextBox>(dialog, "c1TextURI").Text = Path.Combine(source, "a.html");
                    Ui.Field<RadioButton>(dialog, "radioButtonHtmlCheck").Checked = true;
                    Ui.Click(dialog, "c1ButtonStartCheck");
                });
                Ui.Call(file, "ribbonButtonCheckFile_Click", null, EventArgs.Empty);
            });
            // Only the HTML check was chosen, so the node carries the single score 27/30 and no
            // CSS part.
            Assert.Equal(new[] { "file\\a.html(27/30)" }, TreeTexts(file.trRoot));
            // Checked again into the same project, the copy replaces the one there.
            Ui.Run(() => Assert.Empty(Ui.AnswerMessageBoxes(() => Ui.RunCheck(file, eCheckType.CheckTypeFile))));
            Assert.Equal(new[] { "file\\a.html(27/30)" }, TreeTexts(file.trRoot));

            // A folder without its subfolders and with CSS only: only a.html is listed, scored 20
            // − 2 × 3 = 14 for its stylesheet. sub/b.html is not reached, and style.css itself is
            // not a node.
            MainForm flat = FileCheck("flat", source, true, false, false, true);
            Assert.Equal(new[] { "flat\\a.html(14/20)" }, TreeTexts(flat.trRoot));

            MainForm deep = FileCheck("deep", source, true, true, true, false);
            Assert.Equal(new[] { "deep\\sub", "deep\\sub\\b.html(30/30)", "deep\\a.html(27/30)" }, TreeTexts(deep.trRoot));
        }

        [Fact]
        public void DirectInputIsCheckedAsHtmlFromItsDialog()
        {
            string folder = Ui.NewProjectFolder();
            MainForm form = null;
            Ui.Run(() =>
            {
                form = Ui.NewMainForm();
                Ui.WhenShown<DirectCheckForm>(dialog =>
                {
                    Ui.Field<TextBox>(dialog, "c1TextProjectName").Text = "direct";
                    Ui.Field<TextBox>(dialog, "c1TextSource").Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\n"
                        + "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>d</title></head><body><p><foo>x</foo></p></body></html>";
                    Ui.Click(dialog, "c1ButtonStartCheck");
                });
                Ui.Call(form, "ribbonButtonCheckDirect_Click", null, EventArgs.Empty);
            });

            // The typed source is saved under the file name this assertion expects and is scored
            // for HTML only.
            Assert.Equal(new[] { "direct\\DirechCheck.html(27/30)" }, TreeTexts(form.trRoot));
            // The status label lists only the HTML score, because the dialog starts no CSS check,
            // as the saved CheckCss False shows.
            Assert.Equal("평가점수 : < HTML = 27/30>", Ui.Field<C1.Win.C1Ribbon.RibbonButton>(form, "statusLabel").Text);
            Assert.Equal("True", IniControl.getIni(Path.Combine(folder, "direct.telsavo"), "Project", "CheckHtml"));
            Assert.Equal("False", IniControl.getIni(Path.Combine(folder, "direct.telsavo"), "Project", "CheckCss"));
        }

        [Fact]
        public void ResultViewShowsTheSourceAndErrorsOfAFileAndLeadsToTheErrorLine()
        {
            Ui.NewProjectFolder();
            MainForm form = FileCheck("view", SourceFolder(), true, false, true, true);
            Ui.Run(() =>
            {
                // With both checks on and no subfolders, a.html is the only page, and the status
                // label shows both of its scores.
                Assert.Equal("평가점수 : < HTML = 27/30 CSS = 14/20>", Ui.Field<C1.Win.C1Ribbon.RibbonButton>(form, "statusLabel").Text);
                TreeView tree = Ui.Field<TreeView>(form, "treeViewSource");
                TreeNode page = form.trRoot.Nodes[0];
                // The node is set as selected and is also passed in the event args, as a real
                // double click would give both.
                tree.SelectedNode = page;
                Ui.Call(form, "treeViewSource_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(page, MouseButtons.Left, 2, 0, 0));

                LineRichTextBox source = Ui.Field<LineRichTextBox>(form, "lineRichTextBoxSource");
                Assert.StartsWith("<!DOCTYPE HTML", source.Text);
                Assert.Equal(5, source.Text.Split('\n').Length);

                C1FlexGrid grid = Ui.Field<C1FlexGrid>(form, "c1FlexGrid1");
                Assert.Equal(new[] { "a.html", "style.css", "style.css" }, GridColumn(grid, "FileName"));
                Assert.Equal(new[] { "4", "2", "3" }, GridColumn(grid, "Row"));
                Assert.Equal(new[] { "76", "error.noexistence-at-all", "error.value" }, GridColumn(grid, "RuleNum"));
                // Every error costs 3, which gives the 27/30 and 14/20 seen in the tree.
                Assert.Equal(new[] { "위험(-3)", "위험(-3)", "위험(-3)" }, GridColumn(grid, "Jumsu"));

                Ui.SelectRow(grid, 1);
                Ui.Call(form, "c1FlexGrid1_MouseDoubleClick", grid, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                RichTextBox text = (RichTextBox)source.Controls[0];
                Assert.Equal(3, text.GetLineFromCharIndex(text.SelectionStart));

                Ui.SelectRow(grid, 3);
                Ui.Call(form, "c1FlexGrid1_MouseDoubleClick", grid, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("style.css", Ui.Field<C1.Win.C1Command.C1DockingTab>(form, "c1DockingTab1").SelectedTab.Text);
                Assert.Equal(2, text.GetLineFromCharIndex(text.SelectionStart));
                Assert.StartsWith("p {", source.Text);
            });
        }

        [Fact]
        public void ProjectsAreSavedListedOpenedAndDeleted()
        {
            string folder = Ui.NewProjectFolder();
            // A single file with HTML only, which the project list below shows as Y for HTML, N
            // for CSS and one page.
            MainForm form = FileCheck("saved", Path.Combine(SourceFolder(), "a.html"), false, true, true, false);
            Ui.Run(() =>
            {
                // Saving to a second file leaves two .telsavo files that both name project saved,
                // so the load dialog lists two rows.
                Ui.Call(form, "SaveProject", Path.Combine(folder, "copy.telsavo"));
                Assert.Equal("saved", IniControl.getIni(Path.Combine(folder, "copy.telsavo"), "Project", "ProjectName"));

                MainForm other = Ui.NewMainForm();
                Ui.WhenShown<ProjectLoadForm>(dialog =>
                {
                    C1FlexGrid list = Ui.Field<C1FlexGrid>(dialog, "c1FlexGrid1");
                    Assert.Equal(new[] { "saved", "saved" }, GridColumn(list, "projectname"));
                    Assert.Equal(new[] { "Y", "Y" }, GridColumn(list, "checkhtml"));
                    Assert.Equal(new[] { "N", "N" }, GridColumn(list, "checkcss"));
                    Assert.Equal(new[] { "1", "1" }, GridColumn(list, "checkpage"));
                    // The second row is opened. The new form takes its name and options from that
                    // file, and its tree shows the saved page and score again.
                    Ui.SelectRow(list, 2);
                    Ui.Click(dialog, "c1ButtonOpen");
                });
                Ui.Call(other, "ribbonButtonOpenProject_Click", null, EventArgs.Empty);
                Assert.Equal("saved", other.strProjectName);
                Assert.True(other.bCheckHtml);
                Assert.False(other.bCheckCss);
                Assert.Equal(new[] { "saved\\a.html(27/30)" }, TreeTexts(other.trRoot));

                ProjectLoadForm load = new ProjectLoadForm();
                load.Show();
                C1FlexGrid grid = Ui.Field<C1FlexGrid>(load, "c1FlexGrid1");
                // Deleting row 1 removes the saved folder and one of the two .telsavo files. The
                // grid is expected to be refreshed at once, still listing the remaining file under
                // the name saved.
                Ui.SelectRow(grid, 1);
                Ui.Click(load, "c1ButtonDeleteProject");
                Assert.False(Directory.Exists(Path.Combine(folder, "saved")));
                Assert.Equal(1, Directory.GetFiles(folder, "*.telsavo").Length);
                Assert.Equal(new[] { "saved" }, GridColumn(grid, "projectname"));

                // A project whose folder is gone, and a file without a project name.
                File.WriteAllText(Path.Combine(folder, "gone.telsavo"), "[Project]\nProjectName=gone\n");
                File.WriteAllText(Path.Combine(folder, "unnamed.telsavo"), "[Project]\nValidateURL=x\n");
                // The list is reloaded so that it includes the two files just written.
                Ui.Call(load, "GetProjectInfo");
                // Clearing keeps the projects folder itself. The assertion below expects only
                // gone.telsavo to go: copy.telsavo, whose project folder no longer exists, and
                // unnamed.telsavo, which has no project name, both remain.
                Ui.Click(load, "c1ButtonClearProject");
                Assert.True(Directory.Exists(folder));
                // The copy names the deleted project "saved", whose own file is gone already.
                Assert.Equal(new[] { "copy.telsavo", "unnamed.telsavo" }, Directory.GetFiles(folder, "*.telsavo").Select(Path.GetFileName).OrderBy(name => name));
                load.Close();
            });
        }

        [Fact]
        public void SettingsAreSavedLoadedAndReset()
        {
            string folder = Ui.NewProjectFolder();
            // The program's own settings beside it are put back afterwards.
            string settings = AppDomain.CurrentDomain.BaseDirectory + "Configuration.xml";
            // Read before the dialog's OK writes the file, and written back in finally even when
            // an assertion fails.
            byte[] kept = File.ReadAllBytes(settings);
            try
            {
                SettingsDialogStoresAndResets(folder);
            }
            finally
            {
                File.WriteAllBytes(settings, kept);
            }
        }

        static void SettingsDialogStoresAndResets(string folder)
        {
            Ui.Run(() =>
            {
                ConfigForm dialog = new ConfigForm();
                dialog.Show();
                // The dialog opens showing the project folder that Ui.NewProjectFolder set up for
                // this test.
                Assert.Equal(folder, Ui.Field<TextBox>(dialog, "c1TextProjectFolder").Text);
                Ui.Field<TextBox>(dialog, "c1TextProjectFolder").Text = folder + "/chosen";
                Ui.Field<CheckBox>(dialog, "checkBoxCheckLink").Checked = false;
                Ui.Field<NumericUpDown>(dialog, "numericMaxDepth").Value = 2;
                Ui.Field<NumericUpDown>(dialog, "numericMaxPages").Value = 7;
                Ui.Field<NumericUpDown>(dialog, "numericDownloadTTL").Value = 9;
                Ui.Click(dialog, "c1ButtonOK");

                // Load reads the saved file afresh, as on a restart, so these assertions check
                // what OK wrote rather than the in-memory Instance.
                ConfigInfo restarted = ConfigInfo.Load();
                Assert.Equal(folder + "/chosen", restarted.ProjectFolder);
                Assert.False(restarted.CheckLink);
                Assert.Equal(new[] { 2, 7, 9 }, new[] { restarted.MaxDepth, restarted.MaxPages, restarted.DownloadTTL });

                dialog = new ConfigForm();
                dialog.Show();
                // Default fills the dialog with the default values, but Cancel discards them, so
                // Instance keeps the MaxPages of 7 saved before.
                Ui.Click(dialog, "c1ButtonDefault");
                Assert.Equal("C:\\TELSAVOProject", Ui.Field<TextBox>(dialog, "c1TextProjectFolder").Text);
                Ui.Click(dialog, "c1ButtonCancel");
                Assert.Equal(7, ConfigInfo.Instance.MaxPages);

                dialog = new ConfigForm();
                dialog.Show();
                // Default followed by OK saves the defaults: 100 pages in the file, and link
                // checking back on in Instance.
                Ui.Click(dialog, "c1ButtonDefault");
                Ui.Click(dialog, "c1ButtonOK");
                Assert.Equal(100, ConfigInfo.Load().MaxPages);
                Assert.True(ConfigInfo.Instance.CheckLink);
            });
        }

        [Fact]
        public void IncludedAndExcludedPagesTypedOrFromExcelChooseTheLinksFollowed()
        {
            Ui.NewProjectFolder();
            // Its URI column comes after a memo column, and one of its rows has no URI.
            string excel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "tests", "data", "pages.xlsx");
            Ui.Run(() =>
            {
                URICheckForm uri = new URICheckForm();
                uri.Show();
                Ui.WhenShown<PageSettingForm>(pages =>
                {
                    Ui.WhenFileDialogShown(Path.GetFullPath(excel));
                    Ui.Click(pages, "c1ButtonImportExcel");
                    Ui.Field<TextBox>(pages, "c1TextIncludePage").Text = "127.0.0.1/typed";
                    Ui.Click(pages, "c1ButtonIncludeAdd");
                    Ui.Field<TextBox>(pages, "c1TextExcludePage").Text = "http://127.0.0.1/keep/not";
                    Ui.Click(pages, "c1ButtonExcludeAdd");
                    Ui.Click(pages, "c1ButtonStartCheck");
                });
                Ui.Call(uri, "c1ButtonPageSetting_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "http://127.0.0.1/keep", "http://127.0.0.1/also", "http://127.0.0.1/typed" }, uri.arrIncludeURI.Cast<string>());
                Assert.Equal(new[] { "http://127.0.0.1/keep/not" }, uri.arrExcludeURI.Cast<string>());
                uri.Close();

                MainForm form = Ui.NewMainForm();
                form.strCheckURI = "http://127.0.0.1/";
                form.arrIncludeURI.AddRange(uri.arrIncludeURI);
                form.arrExcludeURI.AddRange(uri.arrExcludeURI);
                // keep/a.html falls under an included address and keep/not/b.html under the
                // excluded one. other.html falls under no included address, so it is dropped.
                // typed.html is kept although only …/typed was included.
                string[] links = form.ResultParse("http://127.0.0.1/keep/a.html\nhttp://127.0.0.1/keep/not/b.html\nhttp://127.0.0.1/other.html\nhttp://127.0.0.1/typed.html", "\n");
                Assert.Equal(new[] { "http://127.0.0.1/keep/a.html", "http://127.0.0.1/typed.html" }, links);
            });
        }

        [Fact]
        public void StartChecksJavaThroughCmdRunsTheInstallerWhenItSaysNoThenShowsTheBetaNotice()
        {
            // The program starts cmd from PATH and the installer from the working folder: here a
            // folder with a java that answers as told and an installer that leaves a mark.
            string tools = Path.Combine(Path.GetTempPath(), "telsavo-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tools);
            string java = Path.Combine(tools, "java"), mark = Path.Combine(tools, "installed");
            // The fake java writes its version line to stderr, as java -version does. With this
            // first answer the program runs the installer, as installedBeforeNotice shows.
            File.WriteAllText(java, "#!/bin/sh\necho 'openjdk version \"17.0.21\" 2026-10-20' >&2\n");
            File.WriteAllText(Path.Combine(tools, "jre-6u27-windows-i586-iftw.exe"), "#!/bin/sh\ntouch installed\n");
            // The scripts run on a Unix-like host, so they need the executable bit before the
            // program can start them.
            System.Diagnostics.Process.Start("chmod", "+x " + tools + "/java " + tools + "/jre-6u27-windows-i586-iftw.exe").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH"), folder = Environment.CurrentDirectory;
            // tools goes first so that its java is found ahead of any other. The entries are
            // joined with ':', the Unix separator.
            Environment.SetEnvironmentVariable("PATH", tools + ":" + AppDomain.CurrentDomain.BaseDirectory + ":" + path);
            // The working folder is tools, so the installer is found there and its touch leaves
            // the mark there.
            Environment.CurrentDirectory = tools;
            try
            {
                MainForm form = null;
                bool installedBeforeNotice = false;
                List<string> messages = null;
                Ui.Run(() => messages = Ui.AnswerMessageBoxes(() =>
                {
                    form = new MainForm();
                    // Records whether the mark already exists when the beta notice appears, which
                    // proves the installer ran first.
                    Ui.WhenShown<BetaPopupForm>(beta =>
                    {
                        installedBeforeNotice = File.Exists(mark);
                        Ui.Click(beta, "c1ButtonOK");
                    });
                    form.Show();
                }));
                // No message box is expected during start-up.
                Assert.Empty(messages);
                Assert.True(installedBeforeNotice);
                // The first column caption of the grid shows that start-up went on to set up the
                // main window.
                Assert.Equal("유형", Ui.Field<C1FlexGrid>(form, "c1FlexGrid1").Cols[0].Caption);

                // The script is rewritten before each call, and IsJavaRunable reads the version
                // afresh each time: 1.6.0_27 passes and 1.5.0_22 does not.
                File.WriteAllText(java, "#!/bin/sh\necho 'java version \"1.6.0_27\"' >&2\n");
                Assert.True(form.IsJavaRunable());
                File.WriteAllText(java, "#!/bin/sh\necho 'java version \"1.5.0_22\"' >&2\n");
                Assert.False(form.IsJavaRunable());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.CurrentDirectory = folder;
            }
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            Ui.NewProjectFolder();
            string name = null, version = null;
            Ui.Run(() =>
            {
                MainForm form = Ui.NewMainForm();
                Ui.WhenShown<AboutForm>(about =>
                {
                    name = Ui.Field<Label>(about, "labelName").Text;
                    version = Ui.Field<Label>(about, "labelVersion").Text;
                    Ui.Click(about, "c1ButtonOK");
                });
                Ui.Call(form, "ribbonButtonAbout_Click", null, EventArgs.Empty);
            });
            Assert.Equal("웹표준 진단도구", name);
            Assert.Equal("버전 1.0.0.0", version);
        }

        /// <summary>
        /// Starts a URI check from its dialog and presses 평가 중지 once busy answers true, then
        /// sets pressed; returns the main window once the check thread has ended.
        /// </summary>
        static MainForm StopUriCheck(string project, string uri, Func<bool> busy, ManualResetEvent pressed)
        {
            MainForm form = null;
            Ui.Run(() =>
            {
                form = Ui.NewMainForm();
                // Cleared so that a busy test reading ActiveProcess sees only a process started by
                // this check.
                MainForm.ActiveProcess = null;
                Ui.WhenShown<URICheckForm>(dialog =>
                {
                    Ui.Field<TextBox>(dialog, "c1TextProjectName").Text = project;
                    Ui.Field<TextBox>(dialog, "c1TextURI").Text = uri;
                    Ui.Click(dialog, "c1ButtonStartCheck");
                });
                Ui.WhenShown<ProgressForm>(progress =>
                {
                    // Waits with DoEvents instead of sleeping, so the form's messages keep being
                    // handled while busy is still false.
                    while (!busy())
                        Application.DoEvents();
                    Ui.Click(progress, "c1Button1");
                    pressed.Set();
                });
                // The stopped thread tells of its end in message boxes.
                Ui.AnswerMessageBoxes(() =>
                {
                    Ui.Call(form, "ribbonButtonCheckURI_Click", null, EventArgs.Empty);
                    // Waits up to 30 seconds, pumping messages every 50 ms, for the check thread
                    // to end. If it is still alive then, the caller's IsAlive assertion fails.
                    for (DateTime end = DateTime.Now.AddSeconds(30); form.trRunner.IsAlive && DateTime.Now < end; Thread.Sleep(50))
                        Application.DoEvents();
                });
            });
            return form;
        }

        [Fact]
        public void StopEndsARunningUriCheckAndItsLinkExtractor()
        {
            Ui.NewProjectFolder();
            // A long download time limit, so that no time-out ends the waits below before the stop
            // press does.
            ConfigInfo.Instance.DownloadTTL = 60;
            // Pages that never answer: the link extractor waits on the first, the page download on the second.
            TcpListener slow = new TcpListener(IPAddress.Loopback, 0), held = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            // slow never accepts, so a connection to it is never answered.
            slow.Start();
            held.Start();
            System.Diagnostics.Process extractor = null;
            ManualResetEvent asked = new ManualResetEvent(false), pressed = new ManualResetEvent(false);
            bool pressedWhileDownloading = false;
            try
            {
                // busy turns true once an extractor process is running, and that process is kept
                // for the assertions: it must have been the link extractor and must have exited.
                MainForm form = StopUriCheck("stopped", "http://127.0.0.1:" + ((IPEndPoint)slow.LocalEndpoint).Port + "/", () => (extractor = MainForm.ActiveProcess) != null, new ManualResetEvent(false));
                Assert.False(form.trRunner.IsAlive);
                Assert.EndsWith("DyLinkTest.exe", extractor.StartInfo.FileName);
                Assert.True(extractor.HasExited);

                // Without link extraction the page download comes first; the window stays live.
                ConfigInfo.Instance.CheckLink = false;
                // Accepts one connection, signals asked and holds the connection open for up to 10
                // seconds. pressedWhileDownloading is true only if stop was pressed within that
                // time.
                Thread server = new Thread(() =>
                {
                    using (TcpClient client = held.AcceptTcpClient())
                    {
                        asked.Set();
                        pressedWhileDownloading = pressed.WaitOne(TimeSpan.FromSeconds(10));
                    }
                });
                server.Start();
                // busy polls asked without blocking, so stop is pressed only once the page
                // download has reached the server.
                form = StopUriCheck("downloading", "http://127.0.0.1:" + ((IPEndPoint)held.LocalEndpoint).Port + "/", () => asked.WaitOne(0), pressed);
                server.Join();
                Assert.True(pressedWhileDownloading);
                Assert.False(form.trRunner.IsAlive);
            }
            finally
            {
                // The listeners are stopped in finally so their ports are freed even when an
                // assertion fails.
                slow.Stop();
                held.Stop();
            }
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            Ui.NewProjectFolder();
            MainForm form = null;
            Ui.Run(() =>
            {
                form = Ui.NewMainForm();
                Ui.Call(form, "ribbonButtonExit_Click", null, EventArgs.Empty);
            });
            // Closing a modeless form that has been shown disposes it, so IsDisposed shows the
            // window was closed.
            Assert.True(form.IsDisposed);
        }
    }
}
