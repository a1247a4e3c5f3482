/*
 * Checks MainForm's scoring, document-type detection, link filtering, address-to-folder mapping,
 * grid filling and folder copying, plus IniControl's file editing and the project dialogs'
 * validation, mostly by calling the form's methods on a new instance. Inputs that are read from
 * disk are written to temporary files by TempFile. Only the grid and dialog tests go through
 * Ui.Run, because they show forms and need the shared UI thread. CopyFolder is private and is
 * reached by reflection, so its exceptions arrive wrapped.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace TELSAVO.Tests
{
    /// <summary>The rules the jobs rest on.</summary>
    public class RuleTests
    {
        const string OnsgmlsError = "Z:\\bin\\onsgmls.exe:Z:\\p\\a.html:3:13:1234.76:E: element \"FOO\" undefined";
        const string OnsgmlsNote = "Z:\\bin\\onsgmls.exe:Z:\\p\\a.html:3:28: start tag was here";

        /// <summary>
        /// Returns the path of a fresh temporary file holding the given lines, for the methods that
        /// take a file name.
        /// </summary>
        static string TempFile(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// Rule numbers and CSS error keys map to labelled deductions of 30, 3 and 1 for HTML and
        /// 20, 3 and 1 for CSS, and unknown ones fall to the last label with no number. Totals
        /// subtract each line's deduction from 30 or 20 and stop at zero, and each total also feeds
        /// the form's running averages.
        /// </summary>
        [Fact]
        public void ScoresFollowTheRuleTablesAndStopAtZero()
        {
            MainForm form = new MainForm();
            Assert.Equal(new[] { "심각(-30)", "위험(-3)", "보통(-1)", "경고" }, new[] { 28, 76, 25, 999 }.Select(form.GetJumsuHtml));
            Assert.Equal(new[] { "심각(-20)", "위험(-3)", "보통(-1)", "경고" },
                new[] { "generator.unrecognize", "error.noexistence-at-all", "error.at-rule", "error.other" }.Select(form.GetJumsuCss));

            // Rule 76 in the error line costs 3, and the note, having no rule field, costs
            // nothing.
            Assert.Equal(-3, form.GetLineJumsuHtml(OnsgmlsError));
            Assert.Equal(0, form.GetLineJumsuHtml(OnsgmlsNote));
            // The escaped error.value key costs 3, while a header line such as FileName= costs 0.
            Assert.Equal(-3, form.GetLineJumsuCss("Line : 3 color|&lt;error.value&gt; Invalid value"));
            Assert.Equal(0, form.GetLineJumsuCss("FileName=style.css"));

            // With the rule swapped to 28 each line costs 30, so two lines would reach -30 from
            // 30, but the total stops at (0/30).
            string severe = OnsgmlsError.Replace(".76:", ".28:");
            Assert.Equal("(0/30)", form.GetTotalJumsu(TempFile(severe, severe), false));
            // 30 - 3 for the error and 0 for the note gives (27/30).
            Assert.Equal("(27/30)", form.GetTotalJumsu(TempFile(OnsgmlsError, OnsgmlsNote), false));
            // The CSS path also accepts the unescaped <error.value> form and charges nothing for
            // the empty and FileName lines: 20 - 3 = 17.
            Assert.Equal("(17/20)", form.GetTotalJumsu(TempFile("", "FileName=style.css", "Line : 3 color|<error.value> Invalid value"), true));
            // The averages are sums and counts kept on the form across calls: the two HTML totals
            // add 0 + 27 = 27 over 2 files, and the one CSS total gives 17 over 1. For that reason
            // all these calls must use this one instance.
            Assert.Equal(27, form.nAveHtmlJumsu);
            Assert.Equal(2, form.nAveHtmlCnt);
            Assert.Equal(17, form.nAveCssJumsu);
            Assert.Equal(1, form.nAveCssCnt);
        }

        /// <summary>
        /// Each doctype maps to its enum value whatever the case of its keywords, and a file with
        /// no doctype counts as DocumentXHTML1.
        /// </summary>
        [Fact]
        public void DocumentTypeIsDetectedFromTheDoctype()
        {
            MainForm form = new MainForm();
            // Writes the doctype above a minimal html element and detects the type from that file.
            Func<string, eTypeDocument> detect = doctype => form.DetectDocumentType(TempFile(doctype, "<html></html>"));
            Assert.Equal(eTypeDocument.DocumentHTML401, detect("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">"));
            Assert.Equal(eTypeDocument.DocumentHTML32, detect("<!doctype html public \"-//W3C//DTD HTML 3.2 Final//EN\">"));
            // A doctype that names HTML without a version maps to DocumnetHTML2.
            Assert.Equal(eTypeDocument.DocumnetHTML2, detect("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML//EN\">"));
            // XHTML 1.1 falls under DocumentXHTML1.
            Assert.Equal(eTypeDocument.DocumentXHTML1, detect("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.1//EN\" \"x\">"));
            Assert.Equal(eTypeDocument.DocumentXHTML1, detect("<p>no doctype</p>"));
        }

        /// <summary>
        /// ResultParse splits the text on the given separator. It keeps addresses on the checked
        /// site's host, ignoring its port, and drops other hosts, .zip files, and repeats that
        /// differ only by a fragment or by letter case. The include and exclude lists then narrow
        /// that set.
        /// </summary>
        [Fact]
        public void LinksAreFilteredBySiteTypeAndTheIncludeAndExcludeLists()
        {
            MainForm form = new MainForm { strCheckURI = "http://site.kr:8080/index.html" };
            // Eight links: a page, its #top variant, another host, two cases of one image name, an
            // archive and two board pages.
            string links = "http://site.kr/a.html\nhttp://site.kr/a.html#top\nhttp://other.kr/b.html\nhttp://site.kr/p.PNG\n"
                + "http://site.kr/p.png\nhttp://site.kr/f.zip\nhttp://site.kr/Board/list.html\nhttp://site.kr/board/old/x.html";
            // The first of each repeated pair is the one kept, so a.html and p.PNG stay while
            // a.html#top and p.png go.
            Assert.Equal(new[] { "http://site.kr/a.html", "http://site.kr/p.PNG", "http://site.kr/Board/list.html", "http://site.kr/board/old/x.html" },
                form.ResultParse(links, "\n"));

            // The include entry differs from the links in host case and from Board in path case,
            // yet still matches list.html. The exclude entry then removes the old board page,
            // leaving one link.
            form.arrIncludeURI.Add("http://SITE.kr/board");
            form.arrExcludeURI.Add("/board/old");
            Assert.Equal(new[] { "http://site.kr/Board/list.html" }, form.ResultParse(links, "\n"));

            // FindEqualURI treats an address with and without a trailing slash as equal, in either
            // direction.
            ArrayList known = new ArrayList { "http://site.kr/a", "http://site.kr/b/" };
            Assert.True(form.FindEqualURI(known, "http://site.kr/a/"));
            Assert.True(form.FindEqualURI(known, "http://site.kr/b"));
            Assert.False(form.FindEqualURI(known, "http://site.kr/c"));
        }

        /// <summary>
        /// GetBaseDomain keeps the scheme and host and drops the port and path. FindDomainFolder
        /// returns the segments after the base, split by the given separator, for URLs and local
        /// paths alike. ChangeFileExtraChar swaps characters to make stored names and back, and
        /// RemoveTrJumsu strips trailing score suffixes.
        /// </summary>
        [Fact]
        public void AddressesMapToFoldersAndFileNames()
        {
            MainForm form = new MainForm();
            Assert.Equal("http://site.kr", form.GetBaseDomain("http://site.kr:8080/a/b.html"));
            Assert.Equal("http://site.kr", form.GetBaseDomain("http://site.kr"));
            // The port in the full address is ignored when the base is cut off, leaving a and
            // b.html.
            Assert.Equal(new[] { "a", "b.html" }, form.FindDomainFolder("http://site.kr", "http://site.kr:8080/a/b.html", "/").Cast<string>());
            Assert.Equal(new[] { "sub", "c.html" }, form.FindDomainFolder("C:\\p\\proj", "C:\\p\\proj\\sub\\c.html", "\\").Cast<string>());
            // The site root alone yields no segments.
            Assert.Empty(form.FindDomainFolder("http://site.kr", "http://site.kr/", "/"));

            string name = "/tmp/p/list.php?q=%41|b:c";
            // The forward mapping replaces ? with !, % with @, | with ^ and : with #, and leaves
            // slashes alone. Passing true maps back to the exact original.
            string stored = form.ChangeFileExtraChar(name, false);
            Assert.Equal("/tmp/p/list.php!q=@41^b#c", stored);
            Assert.Equal(name, form.ChangeFileExtraChar(stored, true));

            // Both suffixes are removed, HTML first and then CSS, and a name without any comes
            // back unchanged.
            Assert.Equal("p\\a.html", form.RemoveTrJumsu("p\\a.html(27/30)(14/20)"));
            Assert.Equal("p\\b.html", form.RemoveTrJumsu("p\\b.html(0/20)"));
            Assert.Equal("p\\sub", form.RemoveTrJumsu("p\\sub"));
        }

        /// <summary>
        /// ParseErrorLine and ParseErrorLineCss add one grid row per usable line and nothing for
        /// the others. Row 0 of the grid is its header, so three usable lines give four rows.
        /// </summary>
        [Fact]
        public void ErrorLinesBecomeGridRows()
        {
            Ui.Run(() =>
            {
                // The form is shown, with its beta notice answered, before the grid is read from
                // its private field.
                MainForm form = Ui.NewMainForm();
                C1FlexGrid grid = Ui.Field<C1FlexGrid>(form, "c1FlexGrid1");
                form.ParseErrorLine(OnsgmlsError, "a.html");
                form.ParseErrorLine(OnsgmlsNote, "a.html");
                // This line lacks the file, line and column fields and adds no row.
                form.ParseErrorLine("Z:\\bin\\onsgmls.exe:E: too short", "a.html");
                form.ParseErrorLineCss("Line : 12 color|&lt;error.value&gt; Invalid value", "css!v=1");
                // A URI header line of the CSS output adds no row either.
                form.ParseErrorLineCss("URI : file:/p/style.css", "style.css");

                Assert.Equal(4, grid.Rows.Count);
                // The Type column holds an image rather than text.
                Assert.IsAssignableFrom<System.Drawing.Image>(grid.Rows[1]["Type"]);
                // Column 13 of the message becomes 14 in the grid, the rule is taken as text from
                // the dotted field, and the deduction label follows the score table.
                Assert.Equal(new object[] { "a.html", 3, 14, "76", "위험(-3)", " element \"FOO\" undefined" },
                    new[] { "FileName", "Row", "Col", "RuleNum", "Jumsu", "Content" }.Select(c => grid.Rows[1][c]));
                // The note row gets column 28 + 1 = 29 and no rule number.
                Assert.Equal(new object[] { 3, 29, null, " start tag was here" },
                    new[] { "Row", "Col", "RuleNum", "Content" }.Select(c => grid.Rows[2][c]));
                // The CSS row shows the file name mapped back from the stored ! form to ?, column
                // 0, the unescaped key as the rule, and the message with its leading space.
                Assert.Equal(new object[] { "css?v=1", 12, 0, "error.value", "위험(-3)", " Invalid value" },
                    new[] { "FileName", "Row", "Col", "RuleNum", "Jumsu", "Content" }.Select(c => grid.Rows[3][c]));

                // ClearGrid leaves only the header row.
                form.ClearGrid();
                Assert.Equal(1, grid.Rows.Count);
            });
        }

        /// <summary>
        /// CopyFolder(source, target, false, recurse) copies every file except those ending in .err
        /// and .errcss, and enters subfolders only when the last argument is true. It can copy over
        /// an earlier copy and fails on a missing source.
        /// </summary>
        [Fact]
        public void CopyFolderSkipsErrorFilesAndRecursesOnlyWhenAsked()
        {
            // A unique source folder holding a page, its two error files and a page in a
            // subfolder.
            string source = Path.Combine(Path.GetTempPath(), "telsavo-copy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            foreach (string name in new[] { "a.html", "a.html.err", "a.html.errcss", "sub/b.html" })
                File.WriteAllText(Path.Combine(source, name), name);
            MainForm form = new MainForm();

            string flat = source + "-flat", deep = source + "-deep";
            Directory.CreateDirectory(flat);
            Directory.CreateDirectory(deep);
            Ui.Call(form, "CopyFolder", source, flat, false, false);
            Ui.Call(form, "CopyFolder", source, deep, false, true);
            // Copying again into the same target must neither throw nor add files.
            Ui.Call(form, "CopyFolder", source, deep, false, true);
            Assert.Equal(new[] { "a.html" }, Directory.GetFiles(flat, "*", SearchOption.AllDirectories).Select(Path.GetFileName));
            Assert.Equal(new[] { "a.html", "b.html" }, Directory.GetFiles(deep, "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n));

            // Reflection wraps the method's exception, so its message is read from InnerException.
            Exception missing = Assert.ThrowsAny<Exception>(() => Ui.Call(form, "CopyFolder", source + "-none", flat, false, true));
            Assert.Contains("복사할 폴더가 존재하지 않습니다", missing.InnerException.Message);
        }

        /// <summary>
        /// setIni edits a value in place, adds missing keys at the end of their section and adds
        /// missing sections at the end of the file. It matches section and key names without regard
        /// to case and keeps comments, blank lines and other sections.
        /// </summary>
        [Fact]
        public void ProjectFilesKeepOtherLinesAndMatchWithoutRegardToCase()
        {
            string file = TempFile("; kept", "[Other]", "ProjectName=other", "", "[project]", "projectname=old", "", "[Last]", "Key=1");
            // [project] matches Project, and the line is rewritten in the caller's case as
            // ProjectName=new. The same key under [Other] is left alone.
            IniControl.setIni(file, "Project", "ProjectName", "new");
            // The new key lands after the section's last key, before its blank line.
            IniControl.setIni(file, "Project", "CheckCss", "True");
            // A section that doesn't exist is appended, with its key, after the file's last line.
            IniControl.setIni(file, "Added", "Key", "2");
            Assert.Equal(new[] { "; kept", "[Other]", "ProjectName=other", "", "[project]", "ProjectName=new", "CheckCss=True", "", "[Last]", "Key=1", "[Added]", "Key=2" },
                File.ReadAllLines(file));
            Assert.Equal("new", IniControl.getIni(file, "PROJECT", "projectNAME"));
            // A missing key, a missing section and a missing file all read as an empty string.
            Assert.Equal("", IniControl.getIni(file, "Project", "Missing"));
            Assert.Equal("", IniControl.getIni(file, "Missing", "Key"));
            Assert.Equal("", IniControl.getIni(file + ".none", "Project", "ProjectName"));
        }

        /// <summary>
        /// The three project dialogs show a message and stay open, without an OK result, while the
        /// project name is empty or names a folder that already exists. The file and URI dialogs
        /// also need a check target. All three refuse names that lead outside the project folder
        /// and leave that outside folder untouched.
        /// </summary>
        [Fact]
        public void DialogsKeepOpenUntilTheirFieldsAreFilled()
        {
            // The project folder from the settings gets an existing subfolder for the dialogs to
            // collide with.
            string folder = Ui.NewProjectFolder();
            Directory.CreateDirectory(Path.Combine(folder, "existing"));
            // The outside folder sits beside the project folder, and outsideName reaches it
            // through .. from inside.
            string outside = folder + "-outside", outsideName = "..\\" + Path.GetFileName(outside);
            string[] notInside = { "프로젝트명은 프로젝트 폴더 안의 폴더 이름이어야 합니다" };
            Directory.CreateDirectory(outside);
            Ui.Run(() =>
            {
                FileCheckForm file = new FileCheckForm();
                URICheckForm uri = new URICheckForm();
                DirectCheckForm direct = new DirectCheckForm();
                foreach (Form dialog in new Form[] { file, uri, direct })
                {
                    // Shown first so that Ui.Click can click the dialog's buttons.
                    dialog.Show();
                    Assert.Equal(new[] { "프로젝트명을 입력해주세요" }, Ui.AnswerMessageBoxes(() => Ui.Click(dialog, "c1ButtonStartCheck")));
                    Ui.Field<TextBox>(dialog, "c1TextProjectName").Text = "existing";
                    // With a name set, the dialog still refuses, with one message whose text isn't
                    // checked here.
                    Assert.Single(Ui.AnswerMessageBoxes(() => Ui.Click(dialog, "c1ButtonStartCheck")));
                    Assert.True(dialog.Visible);
                    Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                }

                foreach (Form dialog in new Form[] { file, uri })
                {
                    Ui.Field<TextBox>(dialog, "c1TextURI").Text = "http://127.0.0.1/";
                    // With both targets unchecked, the check-target message appears.
                    Ui.Field<RadioButton>(dialog, "radioButtonHtmlCheck").Checked = false;
                    Ui.Field<RadioButton>(dialog, "radioButtonCssCheck").Checked = false;
                    Assert.Equal(new[] { "검사대상(Html,Css)을 선택해주세요" }, Ui.AnswerMessageBoxes(() => Ui.Click(dialog, "c1ButtonStartCheck")));
                    Ui.Field<RadioButton>(dialog, "radioButtonHtmlCheck").Checked = true;
                    // With a target chosen again, a name leading outside the project folder is
                    // refused.
                    Ui.Field<TextBox>(dialog, "c1TextProjectName").Text = outsideName;
                    Assert.Equal(notInside, Ui.AnswerMessageBoxes(() => Ui.Click(dialog, "c1ButtonStartCheck")));
                    Ui.Field<TextBox>(dialog, "c1TextProjectName").Text = "existing";
                    // The existing name is reported and its folder is kept.
                    Assert.Single(Ui.AnswerMessageBoxes(() => Ui.Click(dialog, "c1ButtonStartCheck")), text => text.Contains("existing 프로젝트가 존재합니다"));
                    Assert.True(Directory.Exists(Path.Combine(folder, "existing")));
                    Assert.True(dialog.Visible);
                }
                // The direct dialog refuses an outside name with the same message.
                Ui.Field<TextBox>(direct, "c1TextProjectName").Text = outsideName;
                Assert.Equal(notInside, Ui.AnswerMessageBoxes(() => Ui.Click(direct, "c1ButtonStartCheck")));
                foreach (Form dialog in new Form[] { file, uri, direct })
                    dialog.Close();
            });
            // Refusing the outside name left that folder in place.
            Assert.True(Directory.Exists(outside));
        }
    }
}
