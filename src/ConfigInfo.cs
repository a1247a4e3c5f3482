using System;

namespace TELSAVO
{
    public enum eCheckType { None, CheckTypeURI, CheckTypeFile, CheckTypeDirect };
    public enum eTypeDocument { DocumentAutoDetect, DocumentXHTML1, DocumentHTML401, DocumentXHTML11, DocumentHTML32, DocumnetHTML2 };
    public enum eTypeCssProfile { ProfileNo, ProfileCss1, ProfileCss2, ProfileCss21, ProfileCss3, ProfileSvg, ProfileSvgBasic, ProfileSvgTiny, ProfileMobile, ProfileAtsc, ProfileTv };
    public enum eTypeEncoding { EncodingAuto, EncodingUtf8, EncodingUtf16, EncodingEuckr, EncodingKsc5601 };


    public class ConfigInfo
    {
        string projectFolder = "C:\\TELSAVOProject";           
        bool checkLink = true;                              // 외부 자원 유효성 검사
        int maxDepth = 5;                                  // 외부 자원 재귀 검색 레벨
        int maxPages = 100;                                 // 외부 자원 최대 검색 페이지
        int downloadTTL = 20;                               // 외부 자원 다운로드에 대한 제한 시간


        // Singleton
        private static ConfigInfo instance;
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build the object in Load.
        /// </summary>
        public ConfigInfo() { }
        public ConfigInfo(bool load)
        {
            if (!load)
                Reset();
        }

        public string ProjectFolder { get { return projectFolder; } set { projectFolder = value; } }

        public bool CheckLink { get { return checkLink; } set { checkLink = value; } }
       
        public int MaxDepth { get { return maxDepth; } set { maxDepth = value; } }
        public int MaxPages { get { return maxPages; } set { maxPages = value; } }
        public int DownloadTTL { get { return downloadTTL; } set { downloadTTL = value; } }


        public static ConfigInfo Load()
        {
            System.IO.FileStream fs = null;

            ConfigInfo t = null;
            try
            {
                string nowPath = System.AppDomain.CurrentDomain.BaseDirectory;
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(ConfigInfo));
                // BaseDirectory ends with a path separator, so plain concatenation gives a file
                // inside the program folder.
                fs = new System.IO.FileStream(nowPath + "Configuration.xml", System.IO.FileMode.Open);
                t = (ConfigInfo)xs.Deserialize(fs);

                fs.Close();
                return t;
            }
            catch (Exception)
            {
                if (fs != null) fs.Close();

                // Any failure, whether a missing file or unreadable XML, falls back to defaults.
                // Passing true skips Reset, but the field initializers already hold the same
                // values.
                t = new ConfigInfo(true);

            }

            return t;
        }
        public static void Save()
        {
            System.IO.TextWriter writer = null;
            try
            {
                string nowPath = System.AppDomain.CurrentDomain.BaseDirectory;
                System.Xml.Serialization.XmlSerializer ser =
                    new System.Xml.Serialization.XmlSerializer(typeof(ConfigInfo));
                writer = new System.IO.StreamWriter(nowPath + "Configuration.xml");
                // Serializes whatever instance holds at the moment, so it depends on Instance
                // having been read first.
                ser.Serialize(writer, instance);
                writer.Close();
            }
            catch(Exception e)
            {
                // Errors are shown to the user and not rethrown, so callers carry on with the
                // settings in memory.
                System.Windows.Forms.MessageBox.Show(e.Message);
                if (writer != null) writer.Close();
            }
        }

        // 초기 설정값으로 변경
        public void Reset()
        {
            projectFolder = "C:\\TELSAVOProject";
            checkLink = true;            
            maxDepth = 5;
            maxPages = 100;
            downloadTTL = 20;
        }

        /// <summary>
        /// Whether a path joined with "\", as the program joins them, lies inside the folder and
        /// is not the folder itself: a name with "..", a rooted path or an empty name leads out.
        /// </summary>
        public static bool IsInsideFolder(string path, string folder)
        {
            try
            {
                char sep = System.IO.Path.DirectorySeparatorChar;
                string full = System.IO.Path.GetFullPath(path.Replace('\\', sep));
                string root = System.IO.Path.GetFullPath(folder.Replace('\\', sep)).TrimEnd(sep) + sep;
                return full.TrimEnd(sep).StartsWith(root, StringComparison.Ordinal);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static ConfigInfo Instance
        {
            get
            {
                if (instance == null)
                {
                    // Save writes the static instance, so it must run after this assignment; on
                    // first access it creates the file with defaults when none was there, and
                    // leaves a file that could not be read as it is.
                    instance = Load();
                    if (!System.IO.File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "Configuration.xml"))
                        Save();
                }
                
                return instance;
                
            }
        }

    }
}
