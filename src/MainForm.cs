/*
 * Runs web-standard checks for three kinds of input: a site reached by URL, local files or
 * folders, or source text typed in directly. Each ribbon handler copies its dialog's settings into
 * this form's fields, then starts ThreadProcHtml on a worker thread while a modal progress window
 * stays open. The worker gathers the page list (optionally crawling links with an external
 * extractor) and stores each page under ProjectFolder\ProjectName. It then runs onsgmls and the
 * CSS validator, which leave a .err and a .errcss file beside each page. When the worker finishes,
 * the UI thread rebuilds the tree with per-page scores from those files and writes a .telsavo
 * project file. Browsing follows a fixed chain: a tree double-click opens a tab, a tab change
 * loads the page into the editor and its errors into the grid, and a grid double-click jumps back
 * to the position in the source.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace TELSAVO
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds whichever external tool (installer, onsgmls, CSS validator, link extractor) is
        /// running, so ValidateCancel can kill it. Each caller sets it before WaitForExit and
        /// resets it to null afterwards, so at most one tracked process exists at a time.
        /// </summary>
        public static System.Diagnostics.Process ActiveProcess = null;
        /// <summary>
        /// Names the subfolder of ConfigInfo.ProjectFolder that receives every downloaded or copied
        /// page and its result files. It is also the root tree node text and the prefix stripped
        /// from tree paths and result-file paths.
        /// </summary>
        public string strProjectName = "";
        /// <summary>
        /// Start URL in URI mode, source file or folder path in file mode, and the raw source text
        /// in direct mode. ResultParse also derives from it the base domain that crawled links must
        /// contain.
        /// </summary>
        public string strCheckURI = "";

        /// <summary>
        /// Read only in file mode, where it decides whether CopyFolder descends into subfolders.
        /// </summary>
        public bool bCheckRecursive = true;
        /// <summary>
        /// Without link crawling, this list is the set of pages to check. During crawling,
        /// ResultParse keeps a link only if it contains one of these entries, compared
        /// case-insensitively; an empty list accepts every link.
        /// </summary>
        public System.Collections.ArrayList arrIncludeURI = new System.Collections.ArrayList();
        /// <summary>
        /// Case-insensitive substrings; ResultParse drops any crawled link that contains one of
        /// them, even if it also matches an include entry.
        /// </summary>
        public System.Collections.ArrayList arrExcludeURI = new System.Collections.ArrayList();

        /// <summary>
        /// Selects which of the three branches ThreadProcHtml takes; DownloadCss also reads it to
        /// decide between copying a local file and downloading.
        /// </summary>
        public eCheckType currentCheckType = eCheckType.CheckTypeURI;
        /// <summary>
        /// Chooses the catalog onsgmlsCheck passes to the parser; the AutoDetect value makes it
        /// read the page's DOCTYPE instead.
        /// </summary>
        public eTypeDocument eDocumentType = eTypeDocument.DocumentXHTML1;
        /// <summary>
        /// Mapped by cssvalidatorCheck to a profile switch; any value without its own case falls
        /// back to -css21.
        /// </summary>
        public eTypeCssProfile eCssProfileType = eTypeCssProfile.ProfileCss21;
        /// <summary>
        /// Overwritten by ShowSourceToEditor with the encoding it guessed from the page's charset
        /// text before reloading the page into the editor.
        /// </summary>
        public System.Text.Encoding currentEncoding = System.Text.Encoding.Default;

        private static System.Threading.AutoResetEvent
            // For thread control...
            areStep1 = new System.Threading.AutoResetEvent(false);

		/// <summary>
		/// Designer setup must run first because every control field used below is created inside
		/// InitializeComponent.
		/// </summary>
		public MainForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			// The designer leaves the editor writable, so it is switched to read-only here; users
			// can view checked source but not edit it.
			lineRichTextBoxSource.ReadOnly = true;
		}
		
		/// <summary>
		/// Called when the progress dialog comes back with Cancel. It stops the worker thread first
		/// so no new tool is started, then kills the current external process if one is still
		/// running.
		/// </summary>
		public void ValidateCancel()
		{
			try
			{
				// Any exception here or from Kill, such as a process that has already gone away,
				// is swallowed so that cancelling never shows an error.
				trRunner.Abort();
				if( ActiveProcess != null && !ActiveProcess.HasExited )
					ActiveProcess.Kill();

			}
			catch( Exception )
			{
			}
		}


		private void ribbonButtonExit_Click(object sender, System.EventArgs e)
		{
            Close();
		}

		/// <summary>
		/// Runs a URL check: the dialog's answers replace the project fields, the include and
		/// exclude lists are copied entry by entry, the project folder is created, and then the
		/// worker starts.
		/// </summary>
		private void ribbonButtonCheckURI_Click(object sender, System.EventArgs e)
		{
            ConfigInfo info = ConfigInfo.Instance;
			URICheckForm dlg = new URICheckForm();
			if( dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK )
			{
                strProjectName = dlg.strProjectName;
				strCheckURI = dlg.strCheckURI;
				bCheckHtml = dlg.bCheckHtml;
				bCheckCss = dlg.bCheckCss;
                currentCheckType = eCheckType.CheckTypeURI;
                eDocumentType = dlg.eDocumentType;
                eCssProfileType = dlg.eCssCheckType;
				arrIncludeURI.Clear();
				arrExcludeURI.Clear();
				for( int i = 0; i < dlg.arrIncludeURI.Count; i++ )
					arrIncludeURI.Add(dlg.arrIncludeURI[i]);
				for( int i = 0; i < dlg.arrExcludeURI.Count; i++ )
					arrExcludeURI.Add(dlg.arrExcludeURI[i]);

                // Every page downloaded for this run is stored below this folder, and the project
                // file is written next to it under the same name.
                string DirPath = info.ProjectFolder + @"\" + strProjectName;

                /// 해당 start 폴더를 생성한다. 
                try
                {
                    // CreateDirectory also builds any missing parent folders and does nothing if
                    // the folder already exists, so rerunning a project reuses its folder.
                    System.IO.Directory.CreateDirectory(DirPath);
                }
                catch (Exception)
                {
                    // On failure the handler returns before creating the progress window or the
                    // thread, so no half-started run is left behind.
                    System.Windows.Forms.MessageBox.Show("프로젝트 폴더 생성에 실패하였습니다. 경로 및 권한이 적절한지 확인하시기 바랍니다.\n" +
                        DirPath);
                    return;
                }
				try
				{
					// The progress window must exist before the thread starts because the worker
					// calls its methods through Invoke from its first step.
					formProgress = new ProgressForm();
					formProgress.SetProjectInfo(eCheckType.CheckTypeURI, strProjectName, strCheckURI, info.CheckLink, info.MaxDepth, info.MaxPages);
                    trRunner = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcHtml));
                    // DownloadSource makes a WebBrowser on this thread, which needs a single-threaded apartment.
                    trRunner.SetApartmentState(System.Threading.ApartmentState.STA);
                    // The form itself is passed as the thread argument; ThreadProcHtml casts it
                    // back to reach the settings copied above.
                    trRunner.Start(this);

					// ShowDialog blocks here while the worker marshals updates through Invoke. It
					// returns once the worker's final step closes the progress window; a Cancel
					// result leads to ValidateCancel.
					if( formProgress.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel )
					{
						ValidateCancel();
					}
				}
				catch( Exception ex )
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

        /// <summary>
        /// Worker body shared by all three modes. It builds the list of targets, checks each one
        /// and reports every step to the progress window through synchronous Invoke calls. At the
        /// end it rebuilds the tree on the UI thread. A final delegate saves the project and closes
        /// the progress window, and it runs even when an exception was caught.
        /// </summary>
        public void ThreadProcHtml(object obj)
        {
            // Size of the list before crawling; if the list is the same size afterwards, no link
            // could be extracted.
            int nLastAllURIListCount = 0;
            // Crawl round counter, starting at 1 for the seed pages; it is also the depth shown
            // beside each new progress row.
            int nCurrentDepth = 1;
            // Index of the next URL to expand; each round takes every entry from here to the end
            // of the list, so rounds proceed breadth-first.
            int nCurrentExtractCnt = 0;
            // Carries the value returned by the first SetDepth call into the second call made
            // after the link extraction.
            int nTempExtractDepth = 0;
            // Number of list entries already sent to the progress window, so each refresh shows
            // only the rows that are new.
            int nShownRows = 0;
            ConfigInfo info = ConfigInfo.Instance;

            try
            {
                MainForm formmain = (MainForm)obj;
                System.Collections.ArrayList arrAllURIList = new System.Collections.ArrayList();

                // URL mode: seed the list, optionally crawl to widen it, then download and check
                // every entry.
                if (formmain.currentCheckType == eCheckType.CheckTypeURI)
                {
                    int row = 0;
                    // With link crawling on, only the start URL seeds the list. Otherwise the
                    // include list is used as the page list, falling back to the start URL when
                    // that list is empty.
                    if (info.CheckLink)
                    {
                        arrAllURIList.Add(formmain.strCheckURI);
                    }
                    else
                    {
                        for (int i = 0; i < formmain.arrIncludeURI.Count; i++)
                        {
                            arrAllURIList.Add(formmain.arrIncludeURI[i]);
                        }
                        if (arrAllURIList.Count == 0)
                        {
                            arrAllURIList.Add(formmain.strCheckURI);
                        }
                    }

                    /// 1depth 페이지 평가를 진행한다
                    /// 파일명으로 파일생성
                    /// 다운로드 
                    /// 자료평가(W3C),자료평가(CSS) 결과 파악
                    /// 결과 GRID에 표시
                    /// 결과 파일명으로 Tree에 보이게 한다. (다운로드/보통/없음)
                    /// 정상인지 불량인지 판단할 수 있다.
                    System.Windows.Forms.MethodInvoker dg4 = delegate
                        {
                            // The delegate reads row when it runs. Invoke waits for the UI thread,
                            // so each call sees the row value set by the loop that made the call.
                            formProgress.SetLinkURL((string)(arrAllURIList[row]), nCurrentDepth);
                        };

                    // Shows every seed URL as a depth-1 row before crawling begins.
                    for (row = nShownRows; row < arrAllURIList.Count; row++)
                    {
                        this.Invoke(dg4);
                    }
                    nShownRows = arrAllURIList.Count;

                    // Taken after seeding; the check after the crawl loop compares against it.
                    nLastAllURIListCount = arrAllURIList.Count;
                    if (info.CheckLink)
                    {
                        // Crawling stops at MaxPages URLs or when the depth counter reaches
                        // MaxDepth. With MaxDepth 3, for example, the counter goes 1 to 2 to 3, so
                        // at most two expansion rounds run.
                        while ((arrAllURIList.Count < info.MaxPages) && (nCurrentDepth < info.MaxDepth))
                        {
                            ArrayList arrExtractList = new ArrayList();
                            arrExtractList.Clear();
                            // Copies the not-yet-expanded tail of the list. For example, with list
                            // [A,B,C] and the counter at 1, this round expands B and C.
                            for (int i = nCurrentExtractCnt; i < arrAllURIList.Count; i++)
                            {
                                arrExtractList.Add(arrAllURIList[i]);
                            }
                            // An empty tail means the previous round added nothing new, so further
                            // rounds cannot grow the list either.
                            if (arrExtractList.Count == 0)
                            {
                                //해당 사이트는 링크 추출이 불가합니다. 한페이지씩 검사하시기 바랍니다.
                                break;
                            }
                            // Incremented before extraction so that rows added in this round are
                            // shown with the new depth.
                            nCurrentDepth++;

                            for (int i = 0; i < arrExtractList.Count; i++)
                            {
                                // Counts expanded URLs, so the next round starts right after the
                                // last URL expanded in this one.
                                nCurrentExtractCnt++;
                                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate {
                                    nTempExtractDepth = formProgress.SetDepth(nCurrentExtractCnt, 0);
                                }));
                                // Passes the remaining room, MaxPages minus the current count, so
                                // GetURLList stops adding at the page limit; the list is extended
                                // in place.
                                formmain.GetLink((String)arrExtractList[i], info.MaxPages - arrAllURIList.Count, ref arrAllURIList);
                                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate {
                                    nTempExtractDepth = formProgress.SetDepth(nCurrentExtractCnt, nTempExtractDepth);
                                }));

                                // Adds progress rows only for the URLs this extraction appended.
                                for (row = nShownRows; row < arrAllURIList.Count; row++)
                                {
                                    this.Invoke(dg4);
                                }
                                nShownRows = arrAllURIList.Count;

                                // Leaves the inner loop once the page limit is reached; the outer
                                // while condition then fails as well.
                                if (arrAllURIList.Count >= info.MaxPages)
                                {
                                    break;
                                }
                            }
                        }

                        // The message box is raised directly on the worker thread, not through
                        // Invoke.
                        if (arrAllURIList.Count == nLastAllURIListCount)
                        {
                            System.Windows.Forms.MessageBox.Show("해당 사이트는 링크 추출이 불가합니다. 한페이지씩 검사하시기 바랍니다");
                        }
                    }
                    // Progress row number, 1-based; it is advanced through Invoke once for each
                    // non-empty URL, in list order.
                    int nRow = 0;

                    foreach (string strURI in arrAllURIList)
                    {
                        // URL HTML 다운로드

                        System.Windows.Forms.MethodInvoker dg1 = null;
                        System.Windows.Forms.MethodInvoker dg2 = null;
                        System.Windows.Forms.MethodInvoker dg3 = null;
                        
                        // Empty entries are skipped entirely: nothing is downloaded and the row
                        // counter does not advance.
                        if (!strURI.Equals(""))
                        {
                            string CheckHtmlFile = "";
                            /// y축으로 표시되는 페이지의 수의 이동 및 다운로드
                            dg1 = delegate
                                {
                                    nRow++;
                                };
                            this.Invoke(dg1);
                            // The download runs on this thread, so the progress window and its stop button stay live.
                            CheckHtmlFile = formmain.DownloadSource(formmain.strProjectName, strURI);

                            // DownloadSource returns an empty string on every failure path, so the
                            // length tells success from failure.
                            if (CheckHtmlFile.Length > 0)
                            {
                                // 다운로드 성공 표시
                                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate {
                                    formProgress.SetDownload(nRow, true);
                                }));

                                if (formmain.bCheckHtml)
                                {
                                    // onsgmlsCheck returns true when the parser ran and wrote its
                                    // .err file, not when the page is valid. The progress flag
                                    // therefore reports whether the check could run.
                                    if (formmain.onsgmlsCheck(CheckHtmlFile))
                                    {
                                        dg2 = delegate
                                            {
                                                formProgress.SetValidateHtml(nRow, true);
                                            };
                                    }
                                    else
                                    {
                                        dg2 = delegate
                                            {
                                                formProgress.SetValidateHtml(nRow, false);
                                            };
                                    }
                                    this.Invoke(dg2);
                                }
                                if (formmain.bCheckCss)
                                {
                                    // The CSS validator is given the original URL, not the local
                                    // copy. On success DownloadCss turns the validator output into
                                    // the page's .errcss file.
                                    if (formmain.cssvalidatorCheck(strURI, CheckHtmlFile))
                                    {
                                        /// css 다운로드
                                        formmain.DownloadCss(CheckHtmlFile);
                                        dg3 = delegate
                                            {
                                                formProgress.SetValidateCss(nRow, true);
                                            };
                                    }
                                    else
                                    {
                                        dg3 = delegate
                                            {
                                                formProgress.SetValidateCss(nRow, false);
                                            };
                                    }
                                    this.Invoke(dg3);
                                }
                            }
                            else
                            {
                                // 다운로드 실패
                                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate {
                                    formProgress.SetDownload(nRow, false);
                                }));
                            }
                        }
                    }
                }
                /// 로컬 폴더 진단
                else if (formmain.currentCheckType == eCheckType.CheckTypeFile)
                {
                    // File mode: copy the target into the project folder, list every file there,
                    // then check each one by its local path.
                    int nRow = 0;

                    System.Windows.Forms.MethodInvoker dg1 = null;
                    System.Windows.Forms.MethodInvoker dg2 = null;
                    System.Windows.Forms.MethodInvoker dg3 = null;
                    System.Windows.Forms.MethodInvoker dg4 = null;

                    /// start 폴더로 파일등을 복사한다.
                    string DirPath = info.ProjectFolder + @"\" + strProjectName;
                    // Repeats the folder creation because this branch runs without the pre-check
                    // done by the URI handler.
                    System.IO.Directory.CreateDirectory(DirPath);
                    string DstFileName = DirPath + @"\" + (System.IO.Path.GetFileName(formmain.strCheckURI));
                    // The destination already exists, so CopyFolder is told not to create it; the
                    // recursive option comes from the file dialog.
                    if (formmain.bCheckFolder)
                    {
                        CopyFolder(formmain.strCheckURI, DirPath, false, formmain.bCheckRecursive);
                    }
                    else
                    {
                        // A single file is copied to the project folder root under its own name,
                        // overwriting an older copy.
                        System.IO.File.Copy(formmain.strCheckURI, DstFileName, true);
                    }

                    /// 복사된 파일등의 수를 list로 설정한다. (for문 루프 조건때문)
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(DirPath);
                    // Lists every file now under the project folder, including subfolders, so
                    // files left there by an earlier run with the same project name are listed
                    // too.
                    System.IO.FileInfo[] fi = di.GetFiles("*.*", System.IO.SearchOption.AllDirectories);

                    foreach (System.IO.FileInfo objFi in fi)
                    {
                        arrAllURIList.Add(objFi.FullName);
                        // The delegate captures the foreach variable; Invoke is synchronous, so it
                        // reads the current file before the loop moves on.
                        dg4 = delegate
                            {
                                formProgress.SetLinkURL(objFi.FullName, 1);
                            };
                        this.Invoke(dg4);
                    }

                    /// 설정된 파일 리스트로 진단을 한다.
                    nRow = 0;
                    // Unlike the URL branch, the row number is advanced directly on the worker
                    // thread, once per listed file.
                    foreach (string strURI in arrAllURIList)
                    {
                        /// y축으로 표시되는 페이지의 수의 이동
                        nRow++;
                        if (strURI.Length > 0)
                        {
                            //html 확인
                            if (formmain.bCheckHtml)
                            {
                                // The local file is validated in place, and its .err file is
                                // written next to it.
                                if (formmain.onsgmlsCheck(strURI))
                                {
                                    dg1 = delegate
                                        {
                                            formProgress.SetValidateHtml(nRow, true);
                                        };
                                    this.Invoke(dg1);
                                }
                                else
                                {
                                    dg2 = delegate
                                        {
                                            formProgress.SetValidateHtml(nRow, false);
                                        };
                                    this.Invoke(dg2);
                                }
                            }
                            //CSS 확인
                            if (formmain.bCheckCss)
                            {
                                // The local path is passed as both the URL and the file name.
                                if (formmain.cssvalidatorCheck(strURI, strURI))
                                {
                                    // In this branch DownloadCss runs inside the delegate, and so
                                    // on the UI thread, together with the progress update.
                                    dg3 = delegate
                                        {
                                            formProgress.SetValidateCss(nRow, true);

                                            /// css 다운로드
                                            formmain.DownloadCss(strURI);
                                        };
                                    this.Invoke(dg3);
                                }
                                else
                                {
                                    dg4 = delegate
                                        {
                                            formProgress.SetValidateCss(nRow, false);
                                        };
                                    this.Invoke(dg4);
                                }
                            }
                        }
                    }
                }
                /// 직접 입력한 소스 진단
                else if (formmain.currentCheckType == eCheckType.CheckTypeDirect)
                {
                    // Direct mode: the typed source is written to a file and checked by onsgmls
                    // only, with no per-row progress updates.
                    formmain.ValidateDIRECT(formmain.strProjectName, formmain.strCheckURI);
                }
                // Rebuilds the tree, scores and editor state on the UI thread once all checks are
                // done.
                System.Windows.Forms.MethodInvoker dg5 = delegate
                    {
                        GetResultFile();
                    };
                this.Invoke(dg5);
            }
            catch (Exception ex)
            {
                // A failure in any branch is reported, and control still falls through to the
                // save-and-close step below.
                MessageBox.Show(ex.Message);
            }

            /// invoke on main thread
            System.Windows.Forms.MethodInvoker dg6 = delegate
                {
                    /// 프로젝트 저장
                    string strFileName = info.ProjectFolder+@"\"+strProjectName + ".telsavo";
                    // Saves the project as ProjectFolder\ProjectName.telsavo; nCheckPages has just
                    // been set by the tree rebuild.
                    SaveProject(strFileName);
                    // Closing the progress window ends the ShowDialog call in the handler that
                    // started this thread.
                    formProgress.Close();
                    formProgress = null;
                };
            // Runs the save-and-close delegate on the UI thread, which owns the progress window.
            this.Invoke(dg6);
        }

        /// <summary>
        /// Copies every file of a folder to a destination, skipping .err and .errcss result files
        /// and overwriting existing copies. When asked, it recurses into each subfolder. Nested
        /// calls pass true for folder creation, so only the top-level destination must already
        /// exist.
        /// </summary>
        private void CopyFolder(string szSourceFolderPath, string szDestinationFolderPath, bool bCreateFolder, bool bRecusive)
        {
            // Source path가 존재할 경우
            if (System.IO.Directory.Exists(szSourceFolderPath))
            {
                // Destnation path가 존재하지 않을 경우
                if (!System.IO.Directory.Exists(szDestinationFolderPath))
                {
                    // 폴더 생성 옵션이 true일 경우
                    if (bCreateFolder)
                    {
                        // Destnation path에 폴더 생성
                        System.IO.Directory.CreateDirectory(szDestinationFolderPath);
                    }
                }

                // Source path의 폴더 정보를 읽어옴
                System.IO.DirectoryInfo ObjSourceDirInfo = new System.IO.DirectoryInfo(szSourceFolderPath);

                // Source path에 존재하는 파일 목록을 가져옴
                System.IO.FileInfo[] arrObjSourceFileInfo = ObjSourceDirInfo.GetFiles();

                // 파일 개수만큼 루프
                foreach (System.IO.FileInfo objSourceFileInfo in arrObjSourceFileInfo)
                {
                    /// .err 및 .errcss 확장자는 삭제하고 복사한다.
                    if (objSourceFileInfo.Extension != ".err" &&
                        objSourceFileInfo.Extension != ".errcss")
                    {
                        // 파일 복사
                        objSourceFileInfo.CopyTo(szDestinationFolderPath + "\\" + objSourceFileInfo.Name, true);
                    }
                }

                // 하위 폴더 복사 옵션이 true일 경우
                if (bRecusive)
                {
                    // Source path 폴더의 하위 폴더 목록을 가져옴
                    System.IO.DirectoryInfo[] arrObjSubSourceDirInfo = ObjSourceDirInfo.GetDirectories();

                    // 폴더 개수만큼 루프
                    foreach (System.IO.DirectoryInfo objSourceDirInfo in arrObjSubSourceDirInfo)
                    {
                        // 하위 폴더에 대한 CopyFolder 호출 (재귀 호출)
                        CopyFolder(objSourceDirInfo.FullName, szDestinationFolderPath + @"\" + objSourceDirInfo.Name, true, bRecusive);
                    }
                }
            }
            // Source path가 존재하지 않을 경우
            else
            {
                // A missing source folder throws; in ThreadProcHtml this ends up in its catch
                // block, which shows the message.
                throw new System.Exception("복사할 폴더가 존재하지 않습니다.\r\n " + szSourceFolderPath);
            }
        }

        /// <summary>
        /// The settings dialog is modal; values it changes are read through ConfigInfo.Instance by
        /// later runs.
        /// </summary>
        private void ribbonButtonConfig_Click(object sender, System.EventArgs e)
        {
            ConfigForm frm = new ConfigForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Runs once at startup: make sure a suitable Java runtime exists for the CSS validator,
        /// show the beta notice, then set up the grid's first column.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // If no runtime answers, the installer file is started from the current directory and
            // startup waits for it to finish; the check is not repeated afterwards.
            if (!IsJavaRunable())
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(@"jre-6u27-windows-i586-iftw.exe");
                // Stored in ActiveProcess so a cancel path could kill the installer.
                ActiveProcess = System.Diagnostics.Process.Start(startInfo);
                ActiveProcess.WaitForExit();
                ActiveProcess.Close();
                ActiveProcess = null;
            }
            /// beta
            BetaPopupForm betaForm = new BetaPopupForm();
            // The notice is modal and has no owner window; the grid setup below runs only after it
            // is closed.
            betaForm.ShowDialog();

            // Column 0 is made an image column titled "유형" (type); ParseErrorLine and
            // ParseErrorLineCss put their icons into it through the "Type" key.
            C1.Win.C1FlexGrid.Column col = c1FlexGrid1.Cols[0];
            col.Caption  = "유형";
            col.DataType = typeof(Image);
            col.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
        }

        // 자바가 설치되었는지 확인.
        public bool IsJavaRunable()
        {
            // Starts a hidden cmd with redirected streams, sends "java -version", and reads the
            // version from standard error, where java prints it. Any exception, such as cmd
            // failing to start, shows a message and returns false.
            bool bIsJavaRunable = false;
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();
            // Running java through cmd lets the shell resolve it from PATH.
            start.FileName = "cmd";
            start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;  // 중요
            start.CreateNoWindow = true;
            System.Diagnostics.Process process = null;
            System.IO.StreamWriter inputWriter = null;
            // When this folder exists it is appended to this process's PATH, which the cmd started
            // below inherits. The change does not reach the system-wide setting.
            string runDir = @"C:\Windows\SysWOW64";

            try
            {
                string path;

                if (System.IO.Directory.Exists(runDir))
                {
                    path = System.Environment.GetEnvironmentVariable("path");
                    if (path != null)
                    {
                        if (path.IndexOf(runDir) == -1)
                        {
                            // The folder is appended only if the PATH text does not already
                            // contain it, so repeated calls do not keep growing the variable.
                            System.Environment.SetEnvironmentVariable("path", path + ";" + runDir + ";");
                        }
                    }
                }

                process = new System.Diagnostics.Process();
                process.EnableRaisingEvents = false;
                process.StartInfo = start;
                process.Start();

                // Closing the input right after the command makes cmd exit once java finishes, so
                // both ReadToEnd calls below can return.
                inputWriter = process.StandardInput;
                inputWriter.WriteLine("java -version");
                inputWriter.Close();

                // Standard output (the prompt and command echo) is read and discarded; only
                // standard error is used.
                process.StandardOutput.ReadToEnd(); // Std Output을 읽음
                string strStdErr = process.StandardError.ReadToEnd(); // Std Error을 읽음

                process.Close();

                // java version "1.6.0_27" => java 1.6 버전 이상인지 비교.
                if (strStdErr.StartsWith("java version"))
                {
                    // Takes the text between the first two double quotes; for a line reading java
                    // version "1.6.0_27" this gives 1.6.0_27.
                    int nStart = strStdErr.IndexOf(@"""");
                    if (nStart != -1)
                    {
                        int nEnd = strStdErr.IndexOf(@"""", nStart + 1);
                        if (nEnd != -1)
                        {
                            string strVersion = strStdErr.Substring(nStart + 1, nEnd - nStart -1);
                            // CompareTo(0) on the comparison result gives its sign, so the test
                            // passes when the version string sorts at or after "1.6"; for example
                            // "1.6.0_27" sorts after "1.6" and passes.
                            if (strVersion.CompareTo("1.6").CompareTo(0) >= 0)
                            {
                                process.Close();
                                bIsJavaRunable = true;
                            }
                        }
                    }
                }
                else
                    bIsJavaRunable = false;
            }
            catch (System.Exception ex)
            {
                // Any failure counts as "Java not available", which leads MainForm_Load to start
                // the installer.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                bIsJavaRunable = false;
            }
            return bIsJavaRunable;
        }

		/// <summary>
		/// Direct mode: saves the typed source to a fixed file inside the project folder and runs
		/// onsgmls on it, which leaves DirechCheck.html.err beside it for the tree and grid.
		/// </summary>
		public void ValidateDIRECT(string ProjectName, string CheckSrc)
		{
            ConfigInfo info = ConfigInfo.Instance;
			// Created here because direct runs skip the folder creation done by the URI handler.
			string outDir = info.ProjectFolder+@"\"+ProjectName;
			System.IO.Directory.CreateDirectory(outDir);
			// The file name is fixed, so each direct run in the same project overwrites the
			// previous input and its result.
			string strTmpFile = outDir+@"\"+"DirechCheck.html";

			try
			{
                System.IO.FileStream fileStream = new System.IO.FileStream(strTmpFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                if (fileStream == null)
                {
                    return;
                }

                // The text is saved in the system default encoding, the same encoding
                // ShowSourceToEditor first reads files with.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(fileStream, System.Text.Encoding.Default);
                writer.Write(CheckSrc);
                writer.Close();
                fileStream.Close();

				// Validation
				onsgmlsCheck(strTmpFile);
			}
			catch( Exception ei )
			{
				MessageBox.Show(ei.Message);
			}
		}

		/// <summary>
		/// Runs onsgmls from the program folder on one file, with a catalog chosen by document
		/// type, and writes the parser messages to FileName + ".err". It returns true once the tool
		/// has run, whatever the messages say. Any exception, such as a missing executable, shows a
		/// message and returns false.
		/// </summary>
		public bool onsgmlsCheck(string FileName)
		{
			string currentWorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			string onsgmls_path = currentWorkingDirectory+"onsgmls.exe";
			string xmlsoc_path = currentWorkingDirectory+"pubtext";

			System.Diagnostics.ProcessStartInfo startInfo = null;

			try
			{
				// The .err name is formed by appending, so "a\b.html" gives "a\b.html.err";
				// GetSubFiles, ShowSourceToEditor and MakeResultGrid look for exactly this name.
				string tempErr = FileName+".err"; //임시파일

                // Works on a copy of the field so that auto-detection per file never overwrites
                // the user's choice.
                eTypeDocument documentType = this.eDocumentType;
                ///문서 형식 자동 탐지
                if( documentType == eTypeDocument.DocumentAutoDetect )
                    documentType = DetectDocumentType( FileName );
                // XHTML 1.0, XHTML 1.1 and every unmatched type share the xhtml.soc catalog; the
                // others each have their own catalog file under pubtext.
                switch( documentType )
                {
                    case eTypeDocument.DocumentXHTML1:
                        xmlsoc_path += @"\xhtml.soc";
                        break;
                    case eTypeDocument.DocumentHTML401:
                        xmlsoc_path += @"\HTML4.soc";
                        break;
                    case eTypeDocument.DocumentXHTML11:
                        xmlsoc_path += @"\xhtml.soc";
                        break;
                    case eTypeDocument.DocumentHTML32:
                        xmlsoc_path += @"\HTML32.soc";
                        break;
                    case eTypeDocument.DocumnetHTML2:
                        xmlsoc_path += @"\html.soc";
                        break;
                    default:
                        xmlsoc_path += @"\xhtml.soc";
                        break;
                }

                // The error file, catalog and input file are each wrapped in double quotes so
                // paths containing spaces stay single arguments.
                string strArguments =
					"-n "
					+ "-f \""
					+ tempErr
					+ "\" -c \""
					+ xmlsoc_path
					+ "\" "
					+ "-wvalid -wnon-sgml-char-ref -wno-duplicate -E0 "
					+ "\""
					+FileName
					+"\"";

				startInfo = new System.Diagnostics.ProcessStartInfo(onsgmls_path, strArguments);
				startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

				// Blocks the calling thread until the parser exits; ValidateCancel can kill it
				// through ActiveProcess.
				ActiveProcess = System.Diagnostics.Process.Start(startInfo);
				ActiveProcess.WaitForExit();
				ActiveProcess.Close();
				ActiveProcess = null;
				return true;
			}
			catch( Exception exxx )
			{
				MessageBox.Show(exxx.Message);
                return false;
			}
		}

        /// <summary>
        /// Guesses the document type from the DOCTYPE's public identifier and falls back to XHTML
        /// 1.0 when there is no DOCTYPE or its text is not recognised. An exception while opening
        /// the file propagates to the caller.
        /// </summary>
        public eTypeDocument DetectDocumentType(string strHtmlFile)
        {
            System.IO.FileStream fileStream = new System.IO.FileStream(strHtmlFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            if (fileStream == null)
            {
                return eTypeDocument.DocumentXHTML1;
            }

            System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.Default);

            // The whole file is lowercased so the markers below match in any letter case.
            string strAll = streamReader.ReadToEnd().ToLower();

            streamReader.Close();
            fileStream.Close();

            ///자료형식 검사 부분.
            string strAllOnCheck = "", strCurrentOnCheck = "", strTempOnCheck = "";
            int i1 = 0, i2 = 0;

            // Locates the DOCTYPE, then takes the text from the last '<' before it up to the
            // closing '>'.
            int iBeginCheck = strAll.IndexOf("!doctype");
            if (iBeginCheck != -1)
            {
                strAllOnCheck = strAll.Substring(0, iBeginCheck);
                i1 = strAllOnCheck.LastIndexOf("<");
                i2 = strAll.IndexOf(">", iBeginCheck);

                if (i1 != -1 && i2 != -1)
                {
                    strCurrentOnCheck = strAll.Substring(i1, i2 - i1 - 1);
                    // The eight characters of "w3c//dtd" are skipped to reach the label, which
                    // ends at the next "//".
                    i1 = strCurrentOnCheck.IndexOf("w3c//dtd");
                    if (i1 != -1)
                    {
                        i2 = strCurrentOnCheck.IndexOf("//", i1 + 8);
                        if (i2 != -1)
                        {
                            // For example, <!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01//EN">
                            // lowercases to a label of "html 4.01", which matches the first test
                            // and returns HTML 4.01.
                            strTempOnCheck = strCurrentOnCheck.Substring(i1 + 8, i2 - i1 - 8).Trim();
                            // The order matters: "html 4" and "html 3" must be tested before the
                            // bare "html" prefix. A label starting with "xhtml" does not start
                            // with "html", so it reaches its own test.
                            if (strTempOnCheck.StartsWith("html 4"))
                            {
                                return eTypeDocument.DocumentHTML401;
                            }
                            else if (strTempOnCheck.StartsWith("html 3"))
                            {
                                return eTypeDocument.DocumentHTML32;
                            }
                            else if (strTempOnCheck.StartsWith("html"))
                            {
                                return eTypeDocument.DocumnetHTML2;
                            }
                            else if (strTempOnCheck.StartsWith("xhtml"))
                            {
                                return eTypeDocument.DocumentXHTML1;
                            }
                        }
                    }
                }
            }
            return eTypeDocument.DocumentXHTML1;
        }
		
		/// <summary>
		/// Runs the CSS validator jar under Java on a URL or path and saves its entire standard
		/// output to the project's csscheck.err, which DownloadCss then parses and deletes. It
		/// returns true once the tool has run, and false after showing a message on any exception.
		/// </summary>
		public bool cssvalidatorCheck(string strURL, string strFileName)
		{
            ConfigInfo info = ConfigInfo.Instance;
			string curWork = info.ProjectFolder+@"\"+strProjectName;
			// One temporary file per project, so only one validation result can be waiting for
			// DownloadCss at a time.
			string strTmpFile = curWork + @"\csscheck.err"; //임시파일 불러오기 경로
			System.IO.Directory.CreateDirectory(curWork);

			string cmd = "java";
			// The profile switch defaults to CSS 2.1 when the chosen profile has no case of its
			// own.
			string value = "-css21"; // default 

			System.Diagnostics.ProcessStartInfo startInfo = null;

			try
			{
                eTypeCssProfile cssCheckType = eCssProfileType;
                switch(cssCheckType)
                {
                    case eTypeCssProfile.ProfileCss1:
                        value = "-css1";
                        break;
                    case eTypeCssProfile.ProfileCss2:
                        value = "-css2";
                        break;
                    case eTypeCssProfile.ProfileCss3:
                        value = "-css3";
                        break;
                    case eTypeCssProfile.ProfileSvg:
                        value = "-svg";
                        break;
                    case eTypeCssProfile.ProfileSvgBasic:
                        value = "-svgbasic";
                        break;
                    case eTypeCssProfile.ProfileSvgTiny:
                        value = "-svgtiny";
                        break;
                    case eTypeCssProfile.ProfileAtsc:
                        value = "-atsc";
                        break;
                    case eTypeCssProfile.ProfileMobile:
                        value = "-mobile";
                        break;
                    case eTypeCssProfile.ProfileTv:
                        value = "-tv";
                        break;
                    default:
                        value = "-css21";
                        break;
                }
                // Double quotes are removed from the target and null becomes empty, so the target
                // always stays a single quoted argument.
                startInfo = new System.Diagnostics.ProcessStartInfo(cmd,
                                "-jar css-validator.jar "
                                + value
                                + " \""
                                + (strURL ?? "").Replace("\"", "")
                                + "\"");
				startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                // Output must be redirected for it to be copied into the file below;
                // UseShellExecute false is required for redirection.
                startInfo.RedirectStandardOutput = true;

                ActiveProcess = System.Diagnostics.Process.Start(startInfo);
                using (System.IO.FileStream outStream = new System.IO.FileStream(strTmpFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // The output is drained into the file before WaitForExit, so the validator
                    // cannot block on a full pipe while this thread waits for it to exit.
                    ActiveProcess.StandardOutput.BaseStream.CopyTo(outStream);
                }
				ActiveProcess.WaitForExit();
				ActiveProcess.Close();
				ActiveProcess = null;
				return true;
			}
			catch( Exception exce )
			{
				MessageBox.Show(exce.Message);
                return false;
			}
		}

		/// <summary>
		/// Runs the DyLinkTest.exe extractor on one page with a single /s argument made of
		/// '|'-separated fields: page, temp file, a fixed 20, DownloadTTL, result file, and the
		/// word "receive". GetURLList then merges the links from the result file into arrURIList.
		/// Failures show a message and add nothing.
		/// </summary>
		public void GetLink( string strRootURI, int nInsertCnt, ref System.Collections.ArrayList arrURIList)
		{
            ConfigInfo info = ConfigInfo.Instance;
            string currentWorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string str_path = currentWorkingDirectory + "DyLinkTest.exe";
            // The temp and result files sit directly in ProjectFolder, not in a project subfolder,
            // and are rewritten on every call.
            string strTempFile = info.ProjectFolder + @"\DyLinkTemp.html";
            string strResultFile = info.ProjectFolder + @"\DyLinkResult.txt";

			try
			{
				System.Diagnostics.ProcessStartInfo startInfo = null;

                startInfo = new System.Diagnostics.ProcessStartInfo(str_path,
                                "/s "
                                + "\""
                                + strRootURI + "|"
                                + strTempFile + "|"
                                + "20" + "|"
                                + info.DownloadTTL.ToString() + "|"
                                + strResultFile + "|"
                                + "receive"
                                + "\"");
				startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                ActiveProcess = System.Diagnostics.Process.Start(startInfo);
				ActiveProcess.WaitForExit();
				ActiveProcess.Close();
				ActiveProcess = null;

                // Called only after the extractor has exited, so the result file is complete when
                // it is read.
                GetURLList(strResultFile, nInsertCnt, ref arrURIList);
			}
			catch( Exception exce )
			{
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		/// Reads the extractor's result file, normalises line endings, filters the lines through
		/// ResultParse, and appends at most nInsertCnt links not already in the list. For example,
		/// with a limit of 2 and candidates X, Y and Z where Y is already listed, X and Z are
		/// added.
		/// </summary>
		public void GetURLList( string strResultFile,  int nInsertCnt, ref System.Collections.ArrayList arrURIList)
		{
			try
			{
                System.IO.FileStream fileStream = new System.IO.FileStream(strResultFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (fileStream == null)
                {
                    return;
                }

                System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.Default);

                string strPageAll = streamReader.ReadToEnd();

                streamReader.Close();
                fileStream.Close();

                // 구분자 : "\r\n" 또는 "\n"이다. 문서 File을 줄단위로 Split시키기 위해.
                // "\n"으로 단일화.
                strPageAll = strPageAll.Replace("\r\n", "\n");
                
                    // The separator is a single character here, which is what ResultParse's
                    // one-character advance expects.
                    string[] sReturn = ResultParse(strPageAll, "\n");
                    int nInsertedCnt = 0;
                    for (int i = 0; i < sReturn.Length; i++)
                    {
                        if (nInsertedCnt >= nInsertCnt)
                        {
                            break;
                        }
                        // Duplicates do not use up the quota; only links actually added count
                        // toward nInsertCnt.
                        if (FindEqualURI(arrURIList, sReturn[i]) == false)
                        {
                            arrURIList.Add(sReturn[i]);
                            nInsertedCnt++;
                        }
                    }
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message);
			}
		}
		public bool FindEqualURI(System.Collections.ArrayList strURI1,  string strURI2)
		{

			// The unchanged form is tried first; only on a miss is the variant built.
			if(strURI1.IndexOf(strURI2) != -1)
				return true;
			//"/"로 끝나면 "/"를 지운것도 체크이다.
			if (strURI2.Substring(strURI2.Length-1).Equals(@"/"))
			{
				strURI2 = strURI2.Substring(0, strURI2.Length-1);
			}
			else
			{
				strURI2 += @"/";
			}
			// Second lookup with the slash removed, or with one added, depending on how the URL
			// ended.
			if(strURI1.IndexOf(strURI2) != -1)
				return true;
			return false;
		}

		/// <summary>
		/// Splits the extractor output on the separator and keeps only crawlable pages of the site
		/// being checked. It drops links with '#', links outside the base domain, links with listed
		/// file extensions, links that match no include entry, and links that match an exclude
		/// entry. The result keeps the original order.
		/// </summary>
		public string[] ResultParse( string strSrc, string strSep)
		{
			ArrayList strArray = new ArrayList();
			string parseResult="";
			int iStart = 0, iNext = 0;
			bool bReturn = false;
			bool bReturn2 = false;
			
			do 			
			{
				bReturn = false;
				bReturn2 = false;
				// Each segment runs from iStart up to the next separator, or to the end of the
				// text for the last segment.
				iNext = strSrc.IndexOf(strSep, iStart);
				if( iNext == -1 )
				{
					parseResult = strSrc.Substring(iStart);
				}
				else
				{
					parseResult = strSrc.Substring(iStart, iNext-iStart);
				}
				// Every test is a substring search anywhere in the link, so ".doc" also rejects
				// ".docx" and any path containing ".doc". The domain test uses the base domain of
				// strCheckURI, not of the page the link came from.
				if((parseResult.IndexOf("#") == -1) 
					&& ((parseResult.IndexOf(GetBaseDomain(strCheckURI)) != -1)) // 검색하려는 전체 url에서 산출
					&& (parseResult.IndexOf(".png") == -1)
					&& (parseResult.IndexOf(".jpg") == -1)
					&& (parseResult.IndexOf(".bmp") == -1)
					&& (parseResult.IndexOf(".gif") == -1)
					&& (parseResult.IndexOf(".hwp") == -1)
					&& (parseResult.IndexOf(".ppt") == -1)
					&& (parseResult.IndexOf(".xls") == -1)
					&& (parseResult.IndexOf(".doc") == -1)
					&& (parseResult.IndexOf(".exe") == -1)
					&& (parseResult.IndexOf(".zip") == -1)
					)
				{
					// Include entries are compared case-insensitively; one hit is enough.
					for( int i=0; i<arrIncludeURI.Count; i++ )
					{
						if( parseResult.ToLower().IndexOf( ((string)arrIncludeURI[i]).ToLower() ) != -1 )
						{
							bReturn = true;
							break;
						}
					}
					// An empty include list accepts every link that passed the tests above.
					if( arrIncludeURI.Count == 0 )
						bReturn = true;

					// An exclude hit overrides an include hit.
					for( int i=0; i<arrExcludeURI.Count; i++ )
					{
						if( parseResult.ToLower().IndexOf( ((string)arrExcludeURI[i]).ToLower() ) != -1 )
						{
							bReturn2 = true;
							break;
						}
					}

					if( bReturn && !bReturn2 )
						strArray.Add(parseResult);		
				}
				// Advances one character past the separator. The loop stops when no separator is
				// left or when the text ends right after one.
				iStart = iNext+1;
			}
			while ((iNext != -1) && (iStart != -1) && (iStart < strSrc.Length));

			// Copies the kept links into a plain array for the caller.
			string[] sResult = new string[strArray.Count];

			int j = 0;
			foreach (string oItem in strArray)
			{
				sResult[j] = oItem;
				j++;


			}
			return sResult;
		}

		/// <summary>
		/// Maps a URL to a path under the project folder, downloads it there, expands gzip bodies,
		/// and returns the local path. It returns an empty string after showing a message on any
		/// failure, including a path that would fall outside the project folder.
		/// </summary>
		public string DownloadSource( string strProjName, string strURI )
		{
			ConfigInfo info = ConfigInfo.Instance;
			string strFileName = info.ProjectFolder+@"\"+ strProjName;

			ArrayList arrPath = FindDomainFolder(GetBaseDomain(strURI), strURI, @"/");

			foreach (string oItem in arrPath)
			{
				strFileName = strFileName + @"\" + oItem;
			}

			if( strFileName.IndexOf("?") == -1 && !System.IO.Path.HasExtension( strFileName ) )
			{
                ///파일형식이 없을시(url만 나온 등..) default 파일명 부여
				strFileName += @"\{default}";
			}

			try
			{
                // Replaces characters Windows forbids in file names, such as '?' in query strings,
                // before the path is used on disk.
                strFileName = ChangeFileExtraChar(strFileName, false);
                // Cuts the path to 252 characters, below the classic Windows 260-character path
                // limit; very long URLs may therefore map to the same file.
                if (strFileName.Length > 252) strFileName = strFileName.Substring(0, 252);
                /// 주소의 경로(..)가 프로젝트 폴더 밖을 가리키면 받지 않는다.
                if (!ConfigInfo.IsInsideFolder(strFileName, info.ProjectFolder + @"\" + strProjName))
                {
                    MessageBox.Show(strURI + " : 프로젝트 폴더 밖의 경로입니다.");
                    return "";
                }

				// Builds all folder levels the URL path needs before the download writes the file.
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strFileName));
            
                System.Net.WebClient client = null;
                System.IO.FileStream fs = null;
                System.IO.Compression.GZipStream gs = null;
                System.IO.FileStream fs2 = null;
                try
                {
                    System.Windows.Forms.WebBrowser wb = new System.Windows.Forms.WebBrowser();
                    
                    client = new System.Net.WebClient();
                    // Browser-like headers; since gzip is accepted, the server may send a
                    // compressed body, which DownloadFile saves as-is.
                    client.Headers.Add("Accept", "*/*");
                    client.Headers.Add("Accept-Encoding", "gzip, deflate");
                    client.Headers.Add("Accept-Language", "ko-KR");
                    client.Headers.Add("User-Agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                    // Downloads the body straight to the final path; any existing file from an
                    // earlier run is replaced.
                    client.DownloadFile(strURI, strFileName);

                    // Only a gzip Content-Encoding is expanded here; any other value leaves the
                    // file as downloaded.
                    string HeaderGzip = client.ResponseHeaders.Get("Content-Encoding");
                    if (HeaderGzip != null)
                    {
                        if (HeaderGzip.ToLower()=="gzip")
                        {
                            // The compressed bytes are copied to a .tmp file first so the original
                            // name can be rewritten with the expanded content.
                            string zipTemp = strFileName + ".tmp";
                            System.IO.File.Copy(strFileName, zipTemp);
                    
                            int counts = 0;
                            byte[] buffer = new byte[1024];
                            fs = new System.IO.FileStream(zipTemp, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            gs = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Decompress);
                            fs2 = new System.IO.FileStream(strFileName, System.IO.FileMode.Create);
                            using(fs) using(fs2) using(gs)
                            {
                                while((counts = gs.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    fs2.Write(buffer, 0, counts);
                                }
                            }
                            fs.Close();
                            gs.Close();
                            fs2.Close();

                            // Removes the temporary compressed copy once the expanded file has
                            // been written.
                            System.IO.File.Delete(zipTemp);
                        }
                    }
                    // Callers treat any non-empty return as a successful download.
                    return strFileName;
                }
                catch (Exception ex1)
                {
                    if(fs!=null)fs.Close();
                    if(gs!=null)gs.Close();
                    if(fs2!=null)fs2.Close();

                    MessageBox.Show( strURI+" : "+ex1.Message );
                    return "";
                }
			}
			catch( Exception ex2)
			{
				MessageBox.Show( ex2.Message );
				return "";
			}
		}

        ///파일명에 사용할 수 없는 글자 변경
        public string ChangeFileExtraChar( string strFileSrc, bool bReverse )
        {
            // The path root, such as "C:\", is kept aside so its drive colon is not replaced.
            string strRoot = System.IO.Path.GetPathRoot(strFileSrc);
            string strRest = strFileSrc.Substring(strRoot.Length);

            // Reverse mode turns stored names back into display names for the tree and the grid;
            // forward mode turns names into names valid on disk.
            if (bReverse)
            {
                strRest = strRest.Replace("^", @"|");
                strRest = strRest.Replace("@!!", @":\\");
                strRest = strRest.Replace("!", @"?");
                strRest = strRest.Replace("@", @"%");
                strRest = strRest.Replace("#", @":");
            }
            else
            {
                // Forward mapping example: "C:\p\list.jsp?id=5%20" becomes
                // "C:\p\list.jsp!id=5@20".
                strRest = strRest.Replace(@"|", "^");
                // The colon-backslash-backslash sequence is replaced before single colons, so it
                // becomes "@!!" rather than "#" followed by backslashes; the reverse branch
                // likewise restores "@!!" before handling single '!' and '@'.
                strRest = strRest.Replace(@":\\", "@!!");
                strRest = strRest.Replace(@"?", "!");
                strRest = strRest.Replace(@"%", "@");
                strRest = strRest.Replace(@":", "#");
            }
            return strRoot + strRest;
        }

		/// <summary>
		/// Converts the CSS validator report in csscheck.err into the compact .errcss file beside
		/// the checked page. Each report section opens with a "FileName=" line naming the local
		/// copy of the validated target. Each "Line" entry then follows on one line, its
		/// continuation lines joined with '|'. The report is deleted afterwards, even after a
		/// failure.
		/// </summary>
		public void DownloadCss(string strCheckFileName)
		{
            ConfigInfo info = ConfigInfo.Instance;
			string strDir = info.ProjectFolder+@"\"+ strProjectName+@"\";
			// Same temporary file cssvalidatorCheck wrote for this project; it is read as UTF-8.
			string strTmpFile = strDir + @"csscheck.err"; //임시파일 불러오기 경로
			System.IO.FileStream fileStream = null;
			System.IO.StreamReader streamReader = null;
			System.IO.FileStream fstrm = null;
			System.IO.StreamWriter strmwrt = null;

			try
			{

				fileStream = new System.IO.FileStream(strTmpFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				if (fileStream == null)
				{
					return;
				}
				// The report is read as UTF-8 and the .errcss is written in the system default
				// encoding, which GetTotalJumsu and MakeResultGrid read with.
				streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.UTF8);
				if (streamReader == null)
				{
					return;
				}

				// Create mode replaces any .errcss left by an earlier check of the same page.
				fstrm= new System.IO.FileStream(strCheckFileName+".errcss", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                if (fstrm == null)
				{
					return;
				}
				strmwrt = new System.IO.StreamWriter(fstrm, System.Text.Encoding.Default);
				if (strmwrt == null)
				{
					return;
				}


				string strReturn="";
				string strTestHeader="";
				// 0 means no target file has been resolved yet, so entries are ignored; 1 means
				// entries are written under the last FileName line.
				int nMode = 0;

				//순서는 헤더 - URL - 소스 등이다.
				string strTemp="";
				do
				{
					// Lines are trimmed and blank ones skipped, so indentation in the report does
					// not affect the prefix tests.
					strReturn = streamReader.ReadLine();
					if (strReturn == null)
						break;
					strReturn = strReturn.Trim();
					if( strReturn.Length == 0)
						continue;
					// Prefix tests on the Korean report headings ("W3C CSS 검사 결과", "검사 결과")
					// recognise header lines; those lines are not copied.
					if( strReturn.StartsWith("W3C CSS 검사 결과"))
						strTestHeader = strReturn;
					else if( strReturn.StartsWith("검사 결과")) // 헤더 
					{
						if( strReturn.IndexOf("(") != -1 && strReturn.IndexOf(")") != -1 )
						{
							int nErrCount = int.Parse( strReturn.Substring(strReturn.IndexOf("(")+1,strReturn.IndexOf(")")-strReturn.IndexOf("(")-1) );
						}
					}
					else if( strReturn.StartsWith("URI :") ) // 검사한 URL
					{
                        // In file mode the text after the line's first colon, and then after the
                        // next colon, is taken as the source path, and the file is copied into the
                        // project folder root; a failed copy is ignored.
                        if (currentCheckType == eCheckType.CheckTypeFile)
                        {
                            string strTempURI = strReturn.Substring(strReturn.IndexOf(":") + 1).Trim();
                            string strOrgFilename = strTempURI.Substring(strTempURI.IndexOf(":") + 1).Trim();
                            strTemp = strDir + System.IO.Path.GetFileName(strOrgFilename);
                            try
                            {
                                System.IO.File.Copy(strOrgFilename, strTemp);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                            strTemp = DownloadSource( strProjectName, strReturn.Substring(strReturn.IndexOf(":")+2).Trim());
						// Only a resolved target switches writing on. If resolution fails, nMode
						// keeps its previous value: 0 before the first target, 1 after it.
						if( strTemp.Length > 0 )
						{
							// 파일명 쓰기
							if( strmwrt != null )
							{
								// The path is made relative to the project folder before it is
								// written, so MakeResultGrid can show it directly.
								strTemp = strTemp.Replace(strDir, "");
								strmwrt.Write("\n" + "FileName=" + strTemp);
							}
							nMode = 1;
						}
					}
					else if( strReturn.StartsWith("올바른 CSS에 대한 정보" ))
						break;
					else
					{
						// Continuation lines join the current entry with '|', so ParseErrorLineCss
						// later receives each CSS error as a single line.
						switch(nMode)
						{
							case 1 : 
								if( strmwrt != null )
								{
									// Lines starting with "Line" open a new output line; any other
									// text is appended to the current line after a '|'.
									if( strReturn.StartsWith("Line"))
										strmwrt.Write("\n"+strReturn);
									else
										strmwrt.Write("|"+strReturn);
								}
								break;
							case 2 :
								break;
						}
					}
				} while( strReturn != null );
			}
			catch (Exception eb)
			{
				MessageBox.Show(eb.Message);
			}
			
			if( strmwrt != null ) strmwrt.Close();
			if( fstrm != null ) fstrm.Close();
			if( streamReader != null ) streamReader.Close();
			if( fileStream != null ) fileStream.Close();
			
            // Deletes the report so the next validator run starts with a fresh file.
            System.IO.File.Delete(strTmpFile);
		}



		/// <summary>
		/// Rebuilds the source tree from the files on disk and recomputes the average scores that
		/// GetTotalJumsu accumulates. It then writes the HTML and CSS averages into the status bar.
		/// </summary>
		public void MakeTreeFolder()
		{
			nAveHtmlJumsu = 0;
			nAveHtmlCnt = 0;
			nAveCssJumsu = 0;
			nAveCssCnt = 0;
			nCheckPages = 0;
            ConfigInfo info = ConfigInfo.Instance;
            string DirPath = info.ProjectFolder+@"\"+ strProjectName;
            // Root node text is the project name; tree FullPath values therefore start with the
            // project name followed by a backslash, which the tree and tab handlers strip.
            trRoot = new TreeNode(strProjectName, 0, 0);
            // The whole tree is built off-screen and attached in one step afterwards.
            GetSubFiles(DirPath, trRoot);
            System.Windows.Forms.MethodInvoker dg = delegate
                {
            treeViewSource.Nodes.Add(trRoot);
                };
            // Invoke runs the add on the UI thread; GetResultFile calls this from the UI thread
            // already, in which case the delegate runs at once.
            this.Invoke(dg);

			string AveHtmlJumsu = "";
			string AveCssJumsu = "";
			// Integer division: HTML scores of 30 and 25 average to 55/2 = 27, shown as " HTML =
			// 27/30". An average is shown only when its check was enabled and at least one result
			// file was scored.
			if( bCheckHtml && nAveHtmlCnt != 0 )
				AveHtmlJumsu = " HTML = " + (nAveHtmlJumsu / nAveHtmlCnt).ToString() + @"/30";

			if( bCheckCss && nAveCssCnt != 0 )
				AveCssJumsu = " CSS = " + (nAveCssJumsu / nAveCssCnt).ToString() + @"/20";

            // Written directly, without Invoke, so this method must run on the UI thread.
            statusLabel.Text = "평가점수 : <" + AveHtmlJumsu + AveCssJumsu + ">";
		}

		/// <summary>
		/// Scores one result file: it starts from full marks (30 for HTML, 20 for CSS), adds each
		/// line's negative deduction, and clamps at zero. The score is added to the running
		/// averages and returned as "(score/max)". For example, two -3 lines and one -1 line in an
		/// HTML file give 30-3-3-1 = 23, returned as "(23/30)".
		/// </summary>
		public string GetTotalJumsu(string strErrorFile, bool bCss)
		{
			// nMinus starts at the full mark and is lowered by each deduction, so it holds the
			// remaining score, not a penalty total.
			int nMinus = 0, nRule = 0;
			if( bCss )
			{
				nRule = 20;
				nMinus = 20;
			}
			else
			{
				nRule = 30;
				nMinus = 30;
			}
			try
			{
                System.IO.FileStream fileStream = new System.IO.FileStream(strErrorFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (fileStream == null)
                {
                    return "";
                }

                System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.Default);

				string strReadLine = "";

				// continue in a do-while jumps to the condition, so blank lines are skipped and a
				// null read ends the loop.
				do
				{
					strReadLine = streamReader.ReadLine();
					if( strReadLine == null || strReadLine.Length == 0 )
						continue;

					// Line scorers return values such as -3, taken from the parentheses in the
					// labels, or 0 for unscored lines.
					if(bCss)
						nMinus += GetLineJumsuCss( strReadLine );
					else
						nMinus += GetLineJumsuHtml( strReadLine );

				}
				while (strReadLine != null);
	    	
				streamReader.Close();
                fileStream.Close();
			}
			catch (Exception exx)
			{
				MessageBox.Show(exx.Message);
			}
			// One severe error deducts as much as the full mark, so the clamp keeps several of
			// them from going below zero.
			if( nMinus < 0 )
				nMinus = 0;

			// Every scored file counts toward its average, even if reading it failed partway.
			if( bCss == false )
			{
				nAveHtmlJumsu += nMinus;
				nAveHtmlCnt++;
			}
			else
			{
				nAveCssJumsu += nMinus;
				nAveCssCnt++;
			}

			// The "(n/30)" and "(n/20)" suffixes are appended to tree node text; RemoveTrJumsu
			// removes them again by these exact endings.
			return "(" + nMinus.ToString() +@"/"+nRule.ToString()+")";
		}

		/// <summary>
		/// Gives the score change for one onsgmls message line, a negative number or 0. Lines with
		/// six or fewer colon fields, lines with exactly seven fields (info lines) and codes whose
		/// label has no number all score 0.
		/// </summary>
		public int GetLineJumsuHtml(string strErrorLine)
		{
			string[] sReturn = strErrorLine.Split(':');

			if( sReturn.Length <= 6 )
				return 0;

			// Field 6 holds a dotted code, and the part after the last dot's first occurrence is
			// parsed as the number; for example "0.248" gives 248, which GetJumsuHtml labels
			// "위험(-3)", so -3 is returned.
			if( ValidateError( strErrorLine ) ) // 파싱
			{
				int nErrCode = int.Parse( sReturn[6].Substring(sReturn[6].IndexOf(".")+1) );
				string strJumsu = GetJumsuHtml( nErrCode );
				// The number between the parentheses, sign included, becomes the deduction.
				if( strJumsu.IndexOf("(") != -1 )
					return int.Parse( strJumsu.Substring(strJumsu.IndexOf("(")+1,strJumsu.IndexOf(")")-strJumsu.IndexOf("(")-1) );
			}
			return 0;
		}

		/// <summary>
		/// Gives the score change for one .errcss entry, taking the rule name from the first
		/// &lt;...&gt; pair in the line. Lines that do not start with "Line" score 0.
		/// </summary>
		public int GetLineJumsuCss(string strErrorLine)
		{
			if( strErrorLine.StartsWith("Line") == false )
				return 0;

			string strErrorNum = "";

			// The report may carry the rule name HTML-escaped, so &lt; and &gt; are turned back
			// into brackets before searching for them.
			strErrorLine = strErrorLine.Replace("&lt;", "<");
			strErrorLine = strErrorLine.Replace("&gt;", ">");

			// For example, an entry containing "<error.unit>" yields "error.unit", which
			// GetJumsuCss labels "위험(-3)", so -3 is returned; with no bracket pair, the empty name
			// falls to the unscored default.
			int nFind = strErrorLine.IndexOf("<");
			int nFindEnd;
			if( nFind != -1 )
			{
				nFindEnd = strErrorLine.IndexOf(">", nFind);
				if( nFind != -1 && nFindEnd != -1 )
					strErrorNum = strErrorLine.Substring(nFind+1, nFindEnd-nFind-1);
			}
			string strJumsu = GetJumsuCss( strErrorNum );
			if( strJumsu.IndexOf("(") != -1 )
				return int.Parse( strJumsu.Substring(strJumsu.IndexOf("(")+1,strJumsu.IndexOf(")")-strJumsu.IndexOf("(")-1) );
			return 0;
		}

		/// <summary>
		/// Fills a tree node from a folder on disk, folders first, then files, recursing into each
		/// subfolder. Folder nodes use image 0 and file nodes image 1. Result files (.err, .errcss)
		/// and .css files never become nodes, and each listed file increments nCheckPages.
		/// </summary>
		public void GetSubFiles(string strDir, TreeNode trParent)
		{
			//디렉토리 먼저 찾는다
			string[] sSubDir = System.IO.Directory.GetDirectories(strDir);
			bool bIsExistFileSub=false;
			// A subfolder is shown only if it holds, at any depth, at least one file other than a
			// result file or stylesheet.
			foreach(string sTemp in sSubDir)
			{
				// This recursive listing only decides visibility; the folder's contents are added
				// by the recursive call below.
				string[] sSubFiles = System.IO.Directory.GetFiles(sTemp, "*.*", System.IO.SearchOption.AllDirectories);

				bIsExistFileSub = false;
				foreach( string sSubTemp in sSubFiles )
				{
					if( (System.IO.Path.GetExtension(sSubTemp) != ".err")
						&& (System.IO.Path.GetExtension(sSubTemp) != ".errcss")
						&& (System.IO.Path.GetExtension(sSubTemp) != ".css") )
					{
						bIsExistFileSub = true;
						break;
					}
				}
				if( bIsExistFileSub )
				{
					// Names are passed through the reverse mapping, so the tree shows the original
					// URL characters rather than the stored replacements.
					TreeNode newChild = trParent.Nodes.Add( "", ChangeFileExtraChar(System.IO.Path.GetFileName(sTemp), true), 0, 0 );
					GetSubFiles( sTemp, newChild );
				}
			}

			//파일 그다음 찾는다
			string[] sReturn = System.IO.Directory.GetFiles(strDir, "*.*");
			string strErrorFile;
			// Each shown file gets its HTML score suffix and then its CSS score suffix, for
			// example "index.html(23/30)(18/20)".
			foreach(string sTemp in sReturn)
			{
				if( (System.IO.Path.GetExtension(sTemp) != ".err")
					&& (System.IO.Path.GetExtension(sTemp) != ".errcss")
					&& (System.IO.Path.GetExtension(sTemp) != ".css") )
				{
					strErrorFile = "";
					// Scoring happens here, as a side effect of building the tree, so the averages
					// depend on this walk.
					if( System.IO.File.Exists( sTemp + ".err" ) )
						strErrorFile += GetTotalJumsu( sTemp + ".err", false );
					if( System.IO.File.Exists( sTemp + ".errcss" ) )
						strErrorFile += GetTotalJumsu( sTemp + ".errcss", true );

                    trParent.Nodes.Add("", ChangeFileExtraChar(System.IO.Path.GetFileName(sTemp), true) + strErrorFile, 1, 1);
					nCheckPages++;
				}
			}
		}

		/// <summary>
		/// Walks from trRoot along the path segments of a file below the project folder. Missing
		/// folder nodes are created on the way, and the last segment becomes a file node.
		/// </summary>
		public void FindNMakeNode( string HtmlFile )
		{
            /// start 폴더를 읽어서 파일들을 읽어본다.
            ConfigInfo info = ConfigInfo.Instance;
            string strStartDir = info.ProjectFolder+@"\"+strProjectName;

			// Splits the path relative to the project folder on backslashes; for example
			// ...\Proj\a\b.html gives [a, b.html].
			ArrayList arrPath = FindDomainFolder(strStartDir, HtmlFile, @"\" );

			TreeNode sPrevNode = trRoot;
			for( int i=0; i<arrPath.Count; i++ )
			{
				string strPath = (string)arrPath[i];
				// Only the last segment gets the file icon; earlier segments are folders.
				if( i == arrPath.Count-1 ) // 파일
				{
					sPrevNode = FindChildNode(sPrevNode, strPath, true) ;
				}
				else
				{
					sPrevNode = FindChildNode(sPrevNode, strPath, false) ;
				}
			}
		}

		/// <summary>
		/// Returns the first child whose text equals the name exactly, or adds a new child with the
		/// folder or file image.
		/// </summary>
		public TreeNode FindChildNode( TreeNode trParent, string strNodeName, bool bIsFile )
		{
			for( TreeNode oChild = trParent.FirstNode; oChild != null; oChild=oChild.NextNode)
			{
				if( oChild.Text == strNodeName )
					return oChild;
			}
			// New nodes are appended after existing siblings, not sorted.
			return trParent.Nodes.Add("", strNodeName, bIsFile?1:0, bIsFile?1:0);
		}
		
		public string GetBaseDomain( string strURI )
		{
			int nStart = 0;
			int nEnd = 0;
            // Requires at least one character before "://"; otherwise the search starts at index
            // 0.
            if (strURI.IndexOf("://") > 0)
				nStart = strURI.IndexOf("://")+3;

			 nEnd = strURI.IndexOf("/", nStart );
			if( nEnd == -1 ) nEnd = strURI.Length;

            // Keeps everything up to the first '/' after the host, or the whole string if there is
            // none.
            string sResult = strURI.Substring( 0, nEnd);
            // 동적페이지일 경우
            int colonIndex = sResult.IndexOf(":", nStart);
            // A colon after the scheme marks a port, which is cut off so that pages on any port
            // share one base domain.
            if (colonIndex != -1)
            {
                sResult = sResult.Substring(0, colonIndex);
            }
            return sResult;
		}

		/// <summary>
		/// 검사하려는 페이지를 폴더별로 세분화
		/// </summary>
		/// <param name="strURI"></param>
		/// <returns></returns>
		public ArrayList FindDomainFolder( string strBaseDir,  string strURI, string strSep)
		{
			ArrayList arrString = new ArrayList();
			int nNext=0, nStart=0;
			string strLast = "";

			// Replace removes every occurrence of the base text, not only a leading one.
			strURI = strURI.Replace(strBaseDir, "");

			// A leading colon is a port left over from the URL; everything up to the first
			// separator is dropped.
			if( strURI.StartsWith(":") == true && strURI.IndexOf(strSep) != -1)
			{
				strURI = strURI.Substring( strURI.IndexOf(strSep) );
			}
			// Only one leading separator is removed, so the first segment is not empty.
			if( strURI.StartsWith( strSep) == true )
			{
				strURI = strURI.Substring( strSep.Length);
			}
			// Splitting advances one character past each separator, which matches the
			// one-character separators callers pass. Empty segments between doubled separators are
			// kept, as in "a//b" giving [a, "", b].
			do
			{
				nNext = strURI.IndexOf(strSep, nStart);
				if( nNext != -1 )
				{
					arrString.Add( strURI.Substring( nStart, nNext-nStart) );
					nStart = nNext+1;
				}
				else
				{
					// A trailing separator leaves an empty tail, which is not added.
					strLast = strURI.Substring( nStart);
					if( strLast.Length > 0 )
						arrString.Add( strLast );
				}

			}
			while( nNext != -1 );

			return arrString;
		}

        /// <summary>
        /// Resets the result views and rebuilds the tree and scores from the project folder. It is
        /// used after a run and after opening a saved project.
        /// </summary>
        public void GetResultFile()
        {
            /// 위치 초기화
            bIndexChangeNoAction = true;
            treeViewSource.Nodes.Clear();

            // Clearing tabs changes the selection, so the flag set above keeps
            // c1DockingTab1_SelectedIndexChanged from loading a page into views that are being
            // cleared.
            c1DockingTab1.TabPages.Clear();

            lineRichTextBoxSource.Text = "";
            ClearGrid();

            // The flag is lowered before the rebuild, so later tab changes load pages again.
            bIndexChangeNoAction = false;

			// Must run on the UI thread because it writes the status label directly.
			MakeTreeFolder();

        }

        /// <summary>
        /// Opens or selects a tab for a double-clicked file node; folder nodes, which use image 0,
        /// are ignored.
        /// </summary>
        private void treeViewSource_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            TreeNode currentNode = e.Node;
            ConfigInfo info = ConfigInfo.Instance;

            // File nodes use image 1, so only they pass this test.
            if (currentNode.ImageIndex != 0)
            {
                // FullPath joins node texts with backslashes, for example "Proj\a\b.html(23/30)";
                // removing the score suffix gives "Proj\a\b.html".
                string strFullNodePath = RemoveTrJumsu(currentNode.FullPath);
                // Dropping the project name and its backslash leaves "a\b.html", which is used as
                // the tab title.
                string strCheckFile = strFullNodePath.Substring(strProjectName.Length + 1);
                ShowTabPage(strCheckFile);
            }
        }
        
        /// <summary>
        /// Reuses a tab whose title equals the given path, or adds one, and then selects it; the
        /// selection change is what loads the page.
        /// </summary>
        public void ShowTabPage( string strTabPageName )
        {
            /// 이미 해당 file에 대한 탭이 있으면 해당 탭을 클릭해준다.
            int nTabIndex = c1DockingTab1.FindPage( strTabPageName );
            C1.Win.C1Command.C1DockingTabPage pgTemp = null;
            // Tab titles are the keys, so each file has at most one tab.
            if( nTabIndex != -1 )
                pgTemp = c1DockingTab1.TabPages[nTabIndex];
            else 
            {
                pgTemp = new C1.Win.C1Command.C1DockingTabPage();
                pgTemp.Text = strTabPageName;
                c1DockingTab1.TabPages.Add( pgTemp );
            }

            // Selecting the tab raises SelectedIndexChanged, which calls ShowSourceToEditor and
            // syncs the tree.
            c1DockingTab1.SelectedTab = pgTemp;
        }

        /// <summary>
        /// Loads a page from the project folder into the editor, guessing its encoding from the
        /// first "charset" in the text. Unless a grid jump asked otherwise, it then refills the
        /// grid from the page's .err and .errcss files.
        /// </summary>
        public void ShowSourceToEditor(string strTRName)
        {
            ConfigInfo info = ConfigInfo.Instance;
            // Tab titles show display names, so the forward mapping restores the characters the
            // file actually has on disk.
            string strHtmlFileName = ChangeFileExtraChar( info.ProjectFolder + @"\" + strTRName, false );
            string strHtmlError = strHtmlFileName + ".err";
            string strCssError = strHtmlFileName + ".errcss";

            lineRichTextBoxSource.Text = "";

            // html 파일 보여주기 여기서 살펴보는데.. 
            System.IO.FileStream fileStream = null;
            System.IO.StreamReader streamReader = null;
            System.IO.FileStream fileStream2 = null;
            System.IO.StreamReader streamReader2 = null;

            try
            {
                ///디폴트인코딩은 시스템 디폴트 인코딩으로..
                fileStream = new System.IO.FileStream(strHtmlFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (fileStream == null)
                {
                    return;
                }

                string strReadLine = "";

                //인코딩 검사 부분.
                //charset 태그의 인코딩 값을 알아온다.
                streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.Default);
                // The system default encoding stays in effect unless the charset text names UTF-8
                // or UTF-16.
                currentEncoding = System.Text.Encoding.Default;

                string strAll = streamReader.ReadToEnd();
                streamReader.Close();
                fileStream.Close();

                // The position is found in a lowercased copy and then used on the original text.
                int i1 = strAll.ToLower().IndexOf("charset");
                if (i1 != -1)
                {
                    int i2 = strAll.IndexOf(@"""", i1);
                    if (i2 != -1)
                    {
                        // Takes the text from "charset" up to the next double quote. For example,
                        // content="text/html; charset=utf-8" gives charset=utf-8, which selects
                        // UTF-8.
                        string strTempEncoding = strAll.Substring(i1, i2 - i1);
                        strTempEncoding.Replace("\"", "");
                        strTempEncoding.Trim();
                        if (strTempEncoding.ToLower().IndexOf("utf-8") != -1)
                        {
                            currentEncoding = System.Text.Encoding.UTF8;
                        }
                        else if (strTempEncoding.ToLower().IndexOf("utf-16") != -1 ||
                            strTempEncoding.ToLower().IndexOf("unicode") != -1)
                        {
                            currentEncoding = System.Text.Encoding.Unicode;
                        }
                    }
                }

                fileStream2 = new System.IO.FileStream(strHtmlFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (fileStream2 == null)
                {
                    return;
                }

                // The file is read a second time with the chosen encoding and appended to the
                // editor line by line.
                streamReader2 = new System.IO.StreamReader(fileStream2, currentEncoding);
                ///read to end는 리드라인까지만..
                while( strReadLine != null )
                {
                    strReadLine = streamReader2.ReadLine();
                    if( strReadLine != null )
                        lineRichTextBoxSource.AppendLine(strReadLine);
                }
                streamReader2.Close();
                fileStream2.Close();

                // When a grid double-click opened this tab, the grid is left as it was so the row
                // being followed stays in place; the flag is cleared afterwards either way.
                if( !bShowCssImsi ) /// html Validate중 css Validate;
                {
                    ClearGrid();

                    // HTML rows are added before CSS rows.
                    if( System.IO.File.Exists(strHtmlError) )
                        MakeResultGrid( strHtmlError, false );

                    if( System.IO.File.Exists(strCssError) )   
                        MakeResultGrid( strCssError, true );
                }
                bShowCssImsi = false;
            }
            catch (Exception ee)
            {
                if(streamReader!=null)streamReader.Close();
                if(fileStream!=null)fileStream.Close();
                if(streamReader2!=null)streamReader2.Close();
                if(fileStream2!=null)fileStream2.Close();

                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Appends one grid row per message in a result file. The file name shown comes from the
        /// result file's own path; in CSS files, each "FileName=" line sets the name shown for the
        /// rows after it.
        /// </summary>
        public void MakeResultGrid( string strErrorFile, bool bCss )
        {
            ConfigInfo info = ConfigInfo.Instance;
            System.IO.FileStream fileStream = null;
            System.IO.StreamReader streamReader = null;
			try
			{
                // Removing the project folder prefix and the result extension turns
                // "...\Proj\a\b.html.err" into "a\b.html".
                string strHtmlFileName = strErrorFile.Replace(info.ProjectFolder+@"\"+ strProjectName+@"\", "");
				// Only the last extension is removed, so the page's own extension stays.
				strHtmlFileName = strHtmlFileName.Remove( strHtmlFileName.Length - System.IO.Path.GetExtension( strErrorFile ).Length );

                fileStream = new System.IO.FileStream(strErrorFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (fileStream == null)
                {
                    return;
                }

                streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.Default);

				string strReadLine = "";

				do
				{
					strReadLine = streamReader.ReadLine();
					if( strReadLine == null || strReadLine.Length == 0 )
						continue;

					if( bCss )
					{
						// The nine characters of "FileName=" are skipped; the prefix is removed
						// again in case the stored path is absolute.
						if( strReadLine.StartsWith("FileName=") )
						{
							strHtmlFileName = strReadLine.Substring(9);
							strHtmlFileName = strHtmlFileName.Replace(info.ProjectFolder+@"\"+ strProjectName+@"\", "");
						}
						else
							ParseErrorLineCss( strReadLine, strHtmlFileName );
					}
					else
						ParseErrorLine( strReadLine, strHtmlFileName );
				}
				while (strReadLine != null);
	    	
				streamReader.Close();
                fileStream.Close();
			}
			catch (Exception ex)
			{
                if(streamReader!=null)streamReader.Close();
                if(fileStream!=null)fileStream.Close();

				MessageBox.Show(ex.Message);
			}
        }

        /// <summary>
        /// Removes rows from the last one down to index 1, so row 0, the header, is kept.
        /// </summary>
        public void ClearGrid()
        {
            // Counting down keeps the indexes of the rows still to be removed from shifting.
            for (int i = c1FlexGrid1.Rows.Count - 1; i > 0; i--)
                c1FlexGrid1.Rows.Remove(i);
        }

        /// <summary>
        /// Adds one grid row for an onsgmls message line, splitting it on ':' and adding 1 to the
        /// column number. A line with exactly seven fields becomes an Info row showing field 6. A
        /// line with more than eight fields becomes an Html Error row with the numeric code, its
        /// score label and field 8 as the message. Other lengths add nothing.
        /// </summary>
        public void ParseErrorLine(string strErrorLine, string strFileName)
        {
            string[] sReturn = strErrorLine.Split(':');

            // Lines this short lack the column field that is parsed next.
            if( sReturn.Length <= 5 )
				return;

            //줄, 행번호는 행, 열 인덱스를 기준으로 생각하지 않아서 1씩 더해줌
            int nCol = int.Parse(sReturn[5]) + 1;   
            string strCol = nCol.ToString();

            // ValidateError is false only for seven-field lines, which carry no numeric code.
            if (!ValidateError(strErrorLine))
            {
                C1.Win.C1FlexGrid.Row newRow = c1FlexGrid1.AddItem("Info");
                c1FlexGrid1.SetData(newRow.Index, "Type", imageList2.Images["info_16.png"]);
                c1FlexGrid1.SetData(newRow.Index, "FileName", ChangeFileExtraChar(strFileName, true));
                c1FlexGrid1.SetData(newRow.Index, "Row", sReturn[4]);
                c1FlexGrid1.SetData(newRow.Index, "Col", strCol);
                c1FlexGrid1.SetData(newRow.Index, "Content", sReturn[6]);
            }

            // Eight fields would make field 8 missing, so at least nine are required before the
            // message is read.
            if (ValidateError(strErrorLine) && sReturn.Length > 8) // 파싱
            {
                // Same code extraction as GetLineJumsuHtml, so the grid and the tree scores agree
                // on the deduction.
                int nErrCode = int.Parse(sReturn[6].Substring(sReturn[6].IndexOf(".") + 1));

                C1.Win.C1FlexGrid.Row newRow = c1FlexGrid1.AddItem("Html Error");
                c1FlexGrid1.SetData(newRow.Index, "Type", imageList2.Images["html_error_16.png"]);
                c1FlexGrid1.SetData(newRow.Index, "FileName", ChangeFileExtraChar(strFileName, true));
                c1FlexGrid1.SetData(newRow.Index, "Row", sReturn[4]);
                c1FlexGrid1.SetData(newRow.Index, "Col", strCol);
                c1FlexGrid1.SetData(newRow.Index, "RuleNum", nErrCode.ToString());
                c1FlexGrid1.SetData(newRow.Index, "Jumsu", GetJumsuHtml(nErrCode));
                c1FlexGrid1.SetData(newRow.Index, "Content", sReturn[8]);

            }
        }
		/// <summary>
		/// Maps an onsgmls message number to a severity label with the deduction in parentheses.
		/// Callers parse the number between the parentheses, so any new label must keep that "(…)"
		/// form. Unlisted numbers get "경고" (warning), which has no number and scores 0.
		/// </summary>
		public string GetJumsuHtml( int nErrorNum )
		{
			string strJum = "";
			switch( nErrorNum )
			{
				case 28 :
				case 38 :
				case 42 :
				case 47 :
				case 120 :
				case 137 :
				case 139 :
				case 187 :
				case 323 :
				case 344 :
				case 378 :
				case 387 :
				case 410 :
					// A deduction of 30 equals the full HTML mark, so one such error takes the
					// page to 0.
					strJum = "심각(-30)";
					break;
				case 64 :
				case 65 :
				case 68 :
				case 70 :
				case 73 :
				case 76 :
				case 79 :
				case 108 :
				case 112 :
				case 121 :
				case 122 :
				case 123 :
				case 124 :
				case 125 :
				case 127 :
				case 131 :
				case 141 :
				case 183 :
				case 246 :
				case 247 :
				case 248 :
				case 333 :
				case 334 :
				case 407 :
					strJum = "위험(-3)";
					break;
				case 25 :
				case 63 :
				case 82 :
				case 105 :
				case 107 :
				case 111 :
				case 325 :
				case 338 :
				case 394 :
				case 403 :
				case 404 :
					strJum = "보통(-1)";
					break;
				default :
					// The default label has no parentheses, so both GetLineJumsuHtml and the grid
					// treat it as unscored.
					strJum = "경고";
					break;
			}
			return strJum;
		}
		/// <summary>
		/// Maps a CSS validator rule name to a severity label in the same "(…)" format; unlisted
		/// names get the unscored "경고" label.
		/// </summary>
		public string GetJumsuCss( string strErrorNum )
		{
			string strJum = "";
			switch( strErrorNum )
			{
				case "generator.unrecognize" :
				case "generator.dontmixhtml" :
				case "parser.semi-colon" :
				case "parser.unknown-dimension" :
				case "parser.charset" :
					// A deduction of 20 equals the full CSS mark, so one such error takes the
					// page's CSS score to 0.
					strJum = "심각(-20)";
					break;
				case "error.invalid-color" :
				case "error.operator" :
				case "error.negative-value" :
				case "error.few-value" :
				case "error.value" :
				case "error.percentage" :
				case "error.shape" :
				case "error.shape-separator" :
				case "error.attr" :
				case "error.function" :
				case "error.counter" :
				case "error.counters" :
				case "error.format" :
				case "error.local" :
				case "error.unit" :
				case "error.integer" :
				case "error.comma" :
				case "error.percent" :
				case "error.string" :
				case "error.url" :
				case "error.rgb" :
				case "error.zero" :
				case "error.noexistence-at-all" :
				case "error.unrecognize" :
				case "error.pseudo-element" :
				case "error.pseudo-class" :
				case "error.pseudo" :
				case "error.id" :
				case "error.space" :
				case "parser.old_class" :
				case "parser.old_id" :
					strJum = "위험(-3)";
					break;
				case "error.at-rule" :
				case "error.groupname" :
				case "error.nogroup" :
				case "error.anglevalue" :
				case "error.same-value" :
				case "error.generic-family.quote" :
				case "error.degree" :
				case "error.elevation.range" :
				case "error.range" :
				case "error.angle" :
				case "error.noexistence-media" :
				case "error.noexistence" :
				case "error.noatruleyet" :
				case "error.notforcss1" :
				case "error.unknown" :
				case "error.todo" :
				case "error.incompatible" :
				case "error.notformobile" :
				case "error.notforatsc" :
				case "error.notfortv" :
				case "error.notversion" :
				case "error.media" :
				case "error.page" :
				case "error.unrecognized.link" :
				case "error.onlyATSC" :
				case "error.nocomb" :
				case "error.two-lengths" :
				case "parser.class_dim" :
				case "parser.id_dim" :
				case "parser.charsetspecial" :
				case "parser.charsetcss1" :
				case "parser.attrcss1" :
					strJum = "보통(-1)";
					break;
				default :
					// Matching is exact and case-sensitive, so a rule name must appear exactly as
					// listed to be scored.
					strJum = "경고";
					break;
			}
			return strJum;
		}

		/// <summary>
		/// Turns one joined .errcss entry into a CSS Error grid row. The line number is the first
		/// space-separated token before the first '|'. The rule name is taken from the first
		/// &lt;...&gt; pair and removed from the text, and the remaining text becomes the
		/// description.
		/// </summary>
		public void ParseErrorLineCss( string strErrorLine, string strFileName )
		{
			if( strErrorLine.StartsWith("Line") == false ) 
				return;

			// The first seven characters are dropped, so parsing starts just after the "Line"
			// label.
			strErrorLine = strErrorLine.Substring(7);

			string strLine = "", strCode = "", strErrorDesc = "", strErrorBuf = "";
			// '|' marks the line breaks DownloadCss removed when it joined the entry.
			string[] strBufs = strErrorLine.Split('|');
			for( int i=0; i<strBufs.Length; i++ )
			{
				// For example, "5 x|bad <error.unit> value" gives line "5", code "error.unit" and
				// description "bad  value".
				if( i == 0 )
				{
					string[] strLines = strBufs[i].Split(' ');
					if( strLines.Length > 0 )
						strLine = strLines[0];
				}
				else
					strErrorBuf += strBufs[i];
			}

			// The rule name may be HTML-escaped in the report, so the escapes are undone before
			// searching for the brackets.
			strErrorBuf = strErrorBuf.Replace("&lt;", "<");
			strErrorBuf = strErrorBuf.Replace("&gt;", ">");

			int nFind = strErrorBuf.IndexOf("<");
			int nFindEnd;
			if( nFind != -1 )
			{
				nFindEnd = strErrorBuf.IndexOf(">", nFind);
				if( nFind != -1 && nFindEnd != -1 )
				{
					// The bracketed name is both stored as the rule and cut out of the
					// description, brackets included.
					strCode = strErrorBuf.Substring(nFind+1, nFindEnd-nFind-1);
					strErrorBuf = strErrorBuf.Remove(nFind, nFindEnd-nFind+1);
				}
			}

			strErrorDesc = strErrorBuf;

            C1.Win.C1FlexGrid.Row newRow = c1FlexGrid1.AddItem("CSS Error");
            c1FlexGrid1.SetData(newRow.Index, "Type", imageList2.Images["css_error_16.png"]);
            c1FlexGrid1.SetData(newRow.Index, "FileName", ChangeFileExtraChar(strFileName, true));
            c1FlexGrid1.SetData(newRow.Index, "Row", strLine);
            // CSS entries carry no column, so "0" is stored.
            c1FlexGrid1.SetData(newRow.Index, "Col", "0");
            c1FlexGrid1.SetData(newRow.Index, "RuleNum", strCode);
            c1FlexGrid1.SetData(newRow.Index, "Jumsu", GetJumsuCss(strCode));
            c1FlexGrid1.SetData(newRow.Index, "Content", strErrorDesc);   
		}

		/// <summary>
		/// Treats a message line as an error unless it splits into exactly seven colon fields;
		/// callers treat seven-field lines as informational and score them 0.
		/// </summary>
		public bool ValidateError(string strError)
		{
			string[] sReturn = strError.Split(':');
			if (sReturn.Length == 7)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Runs a local file or folder check. The flow matches the URL handler, except that the
        /// project folder is created inside the worker and the thread keeps the default apartment.
        /// </summary>
        private void ribbonButtonCheckFile_Click(object sender, System.EventArgs e)
        {
            ConfigInfo info = ConfigInfo.Instance;
            FileCheckForm dlg = new FileCheckForm();
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                strProjectName = dlg.strProjectName;
                strCheckURI = dlg.strCheckURI;
                bCheckFolder = dlg.bCheckFolder;
                bCheckRecursive = dlg.bCheckRecursive;
                bCheckHtml = dlg.bCheckHtml;
                bCheckCss = dlg.bCheckCss;
                currentCheckType = eCheckType.CheckTypeFile;
                eDocumentType = dlg.eDocumentType;
                eCssProfileType = dlg.eCssCheckType;

                try
                {
                    formProgress = new ProgressForm();
                    formProgress.SetProjectInfo(eCheckType.CheckTypeFile, strProjectName, strCheckURI, info.CheckLink, info.MaxDepth, info.MaxPages);
                    // The same worker is used; currentCheckType set above makes it take the file
                    // branch.
                    trRunner = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcHtml));
                    trRunner.Start(this);

                    if (formProgress.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        ValidateCancel();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs a check on typed source; the dialog's text is stored in strCheckURI and later
        /// written to a file by ValidateDIRECT.
        /// </summary>
        private void ribbonButtonCheckDirect_Click(object sender, System.EventArgs e)
        {
            DirectCheckForm dlg = new DirectCheckForm();
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                strProjectName = dlg.strProjectName;
                strCheckURI = dlg.strCheckURI;
                currentCheckType = eCheckType.CheckTypeDirect;
                // The direct run checks HTML only (ValidateDIRECT).
                bCheckHtml = true;
                bCheckCss = false;

                try
                {
                    ConfigInfo info = ConfigInfo.Instance;
                    formProgress = new ProgressForm();
                    // No URL is passed to the progress window, since direct runs have no address.
                    formProgress.SetProjectInfo(eCheckType.CheckTypeDirect, strProjectName, "", info.CheckLink, info.MaxDepth, info.MaxPages);
                    trRunner = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcHtml));
                    trRunner.Start(this);

                    if (formProgress.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        ValidateCancel();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reopens a saved project by restoring its name, start URL and check flags, then
        /// rebuilding the views from the files still on disk; no check is rerun.
        /// </summary>
        private void ribbonButtonOpenProject_Click(object sender, System.EventArgs e)
        {
            ConfigInfo info = ConfigInfo.Instance;

            ProjectLoadForm dlg = new ProjectLoadForm();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                /// 프로젝트 불러오기
                strProjectName = dlg.strSelectProjectName;
                strCheckURI = dlg.strSelectCheckURI;
                bCheckHtml = dlg.bCheckHtml;
                bCheckCss = dlg.bCheckCss;

                // Document type and check mode are not restored, so they keep whatever values the
                // last run left.
                GetResultFile();
            }
        }
        /// <summary>
        /// Saves the current project settings to a .telsavo file chosen by the user; the result
        /// files themselves stay in the project folder.
        /// </summary>
        private void ribbonButtonSaveProject_Click(object sender, System.EventArgs e)
        {
            /// 이전 프로젝트 검색 폴더는 할 수 없으므로, 일반적인 폴더에 저장한다.
            ConfigInfo info = ConfigInfo.Instance;
            System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog();
            saveDlg.InitialDirectory = info.ProjectFolder;
            saveDlg.Filter = "telsavo files (*.telsavo)|*.telsavo";
            saveDlg.FilterIndex = 1;
            saveDlg.RestoreDirectory = true;

            if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SaveProject(saveDlg.FileName);
            }
        }

        /// <summary>
        /// Writes the project's name, start URL, save time, page count and check flags into a
        /// [Project] section through IniControl. A later open reads these settings back; the tree
        /// itself is rebuilt from the folder.
        /// </summary>
        private void SaveProject(string strFileName)
        {
            IniControl.setIni(strFileName, @"Project", "ProjectName", strProjectName);
            IniControl.setIni(strFileName, @"Project", "ValidateURL", strCheckURI);
            // The timestamp is formatted with the current culture's settings.
            IniControl.setIni(strFileName, @"Project", "DateTime", System.DateTime.Now.ToString());
            IniControl.setIni(strFileName, @"Project", "CheckPage", nCheckPages.ToString());
            IniControl.setIni(strFileName, @"Project", "CheckHtml", bCheckHtml.ToString());
            IniControl.setIni(strFileName, @"Project", "CheckCss", bCheckCss.ToString());
        }

        /// <summary>
        /// Jumps from a grid row to its message position: it opens the row's file in a tab if
        /// needed, then passes the row's line and column to the editor's Select.
        /// </summary>
        private void c1FlexGrid1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Row 0 is the header, so a selection there, or no selection, does nothing.
            if (c1FlexGrid1.RowSel <= 0)
                return;

            C1.Win.C1FlexGrid.Row oRow = c1FlexGrid1.Rows[c1FlexGrid1.RowSel];
            // The FileName cell holds the display path that is also used as the tab title.
            string strFile = (string)oRow["FileName"];
            int r = (int)oRow["Row"];
            int c = (int)oRow["Col"];
            if (c1DockingTab1.SelectedTab == null || c1DockingTab1.SelectedTab.Text != strFile)
            {
                // Set before the tab opens, so the resulting editor reload keeps the grid and this
                // row instead of refilling it.
                bShowCssImsi = true;
                ShowTabPage(strFile);
            }
            // Runs after the tab switch, so the position applies to the newly loaded source.
            lineRichTextBoxSource.Select(r, c);
        }

        /// <summary>
        /// Opens the W3C validator web page named in the call in the default browser; any failure
        /// to start it is ignored.
        /// </summary>
        private void ribbonApplicationMenu1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://validator.w3.org");
            }
            catch (Exception)
            {
            }
        }

        private void ribbonButtonAbout_Click(object sender, System.EventArgs e)
        {
            AboutForm dlg = new AboutForm();
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// When the active tab changes, loads its file into the editor and grid and selects the
        /// matching tree node. When no tab is left, the views are cleared instead. Changes made
        /// while GetResultFile clears the tabs are ignored.
        /// </summary>
        private void c1DockingTab1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set only while GetResultFile is clearing the tabs.
            if(bIndexChangeNoAction) return;

            // Closing the last tab leaves no selection, so the editor, grid and tree selection are
            // cleared.
            if (c1DockingTab1.SelectedTab == null)
            {
                lineRichTextBoxSource.Text = "";
                ClearGrid();
                treeViewSource.SelectedNode = null;
            }
            else
            {
                // The tab title is relative to the project folder, so the project name is put in
                // front to form the path ShowSourceToEditor expects.
                ShowSourceToEditor(strProjectName + @"\" + c1DockingTab1.SelectedTab.Text);

                /// Tree node에서 찾아 선택해주기
                string strCurrNodePath = RemoveTrJumsu(treeViewSource.SelectedNode.FullPath);
                // The tree search is skipped when the selected node already matches this tab.
                if (strCurrNodePath != strProjectName + @"\" + c1DockingTab1.SelectedTab.Text)
                {
                    if (trRoot == null) return;
                    // Tab titles use backslashes, the same separator as the tree's FullPath.
                    string[] splTab = c1DockingTab1.SelectedTab.Text.Split('\\');
                    

                    TreeNode tempPos = trRoot.FirstNode;
                    int nPos = 0;

                    // Scans one tree level at a time. A matching folder leads down to its first
                    // child and the next path segment, a matching leaf ends the search, and a
                    // mismatch moves on to the next sibling.
                    while (tempPos != null)
                    {
                        if (splTab.Length <= nPos)
                            break;

                        string chkNode = tempPos.Text;
                        // Only leaf nodes carry score suffixes, so only their texts are trimmed
                        // before comparing.
                        if (tempPos.GetNodeCount(false) == 0)
                            chkNode = RemoveTrJumsu(chkNode);

                        // For example, tab "a\b.html" matches folder "a", descends, then matches
                        // "b.html(23/30)" after trimming and stops there.
                        if (chkNode == splTab[nPos])
                        {
                            if (tempPos.GetNodeCount(false) > 0)
                            {
                                tempPos = tempPos.FirstNode;
                                nPos++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            tempPos = tempPos.NextNode;
                        }
                    }
                    // If no node matched, the walk ends on null and the tree selection is left
                    // unchanged.
                    if (tempPos != null)
                    {
                        treeViewSource.SelectedNode = tempPos;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the score suffixes that GetSubFiles appends to file names. For example,
        /// "b.html(23/30)(18/20)" loses "(18/20)" first and then "(23/30)", leaving "b.html".
        /// </summary>
        public string RemoveTrJumsu(string strTrName)
        {
            // Both positions are found in the unchanged string; the CSS suffix is cut first, and
            // since it lies after the HTML suffix, the HTML position stays valid.
            int crop2 = strTrName.LastIndexOf(@"/30)");
            int crop1 = strTrName.LastIndexOf(@"/20)");
            if (crop1 != -1)
            {
                // The cut starts at the '(' that opens the suffix, so the name and everything
                // after it up to the end are removed together.
                crop1 = strTrName.LastIndexOf(@"(", crop1);
                if (crop1 != -1)
                    strTrName = strTrName.Remove(crop1);
            }
            if (crop2 != -1)
            {
                // Searching backward from "/30)" finds the '(' of the HTML score, which is the
                // last part left once any CSS suffix is gone.
                crop2 = strTrName.LastIndexOf(@"(", crop2);
                if (crop2 != -1)
                    strTrName = strTrName.Remove(crop2);
            }
            return strTrName;
        }
    }
}
