using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace TELSAVO.Tests
{
    /// <summary>One test a job, through the program's own methods in the order its handlers call them.</summary>
    public class JobTests
    {
        const string Html401 = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\" \"http://www.w3.org/TR/html4/strict.dtd\">\n";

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
            Dictionary<string, string> pages = new Dictionary<string, string>
            {
                ["index.html"] = Html401 + "<html><head><title>i</title><link rel=\"stylesheet\" href=\"style.css\"></head>\n<body><p><foo>x</foo>"
                    + "<a href=\"a.html\">a</a> <a href=\"sub/b.html\">b</a> <a href=\"http://localhost:{port}/other.html\">o</a>"
                    + " <a href=\"pic.png\">p</a> <a href=\"#top\">t</a></p></body></html>\n",
                ["a.html"] = Html401 + "<html><head><title>a</title></head><body><p><a href=\"index.html\">i</a></p></body></html>\n",
                ["sub/b.html"] = Html401 + "<html><head><title>b</title></head><body><p>b</p></body></html>\n",
                ["style.css"] = "p {\n  colr: red;\n  color: 12px;\n}\n",
            };
            using (Site site = new Site(pages))
            {
                ProgressForm progress = null;
                MainForm form = null;
                Ui.Run(() =>
                {
                    form = Ui.NewMainForm();
                    form.strProjectName = "site";
                    form.strCheckURI = site.Root + "index.html";
                    form.bCheckHtml = true;
                    form.bCheckCss = true;
                    form.eDocumentType = eTypeDocument.DocumentAutoDetect;
                    Ui.RunCheck(form, eCheckType.CheckTypeURI);
                    progress = null;
                });

                string project = Path.Combine(folder, "site");
                Assert.True(File.Exists(Path.Combine(project, "index.html.err")));
                Assert.True(File.Exists(Path.Combine(project, "sub", "b.html")));
                Assert.True(File.Exists(Path.Combine(project, "style.css")));
                Assert.Contains("FileName=style.css", File.ReadAllText(Path.Combine(project, "index.html.errcss")));

                List<string> tree = TreeTexts(form.trRoot);
                Assert.Equal(new[] { "site\\sub", "site\\sub\\b.html(30/30)(20/20)", "site\\a.html(30/30)(20/20)", "site\\index.html(27/30)(14/20)" }, tree);
                Assert.Equal(3, form.nCheckPages);

                string saved = Path.Combine(folder, "site.telsavo");
                Assert.Equal(site.Root + "index.html", IniControl.getIni(saved, "Project", "ValidateURL"));
                Assert.Equal("3", IniControl.getIni(saved, "Project", "CheckPage"));
                Assert.Equal("True", IniControl.getIni(saved, "Project", "CheckCss"));
            }
        }
    }
}
