/*
 * Updates a set of files listed on a web server, then starts the configured program. On load it
 * stops any running copy of that program, opens a text log and builds the table of files. When the
 * form is shown it downloads the comma-separated list into that table, then downloads each listed
 * file whose local version or size differs. Downloads run one at a time: each waits in a DoEvents
 * loop until a shared completion flag is set, and the status the handlers leave in shared fields
 * is copied into the file's row. Closing the form writes the table to an HTML report and launches
 * the program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using JalriTix.Properties;
using System.Net;





namespace JalriTix
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Local paths of downloaded files whose list entry has Compress "Y". They are only started
        /// after every file in the table has been handled.
        /// </summary>
        System.Collections.Queue que = new System.Collections.Queue();


        /// <summary>
        /// One row per file in the downloaded list, keyed by FileID. UpdateFile fills in the timing
        /// and status columns, and LogWriteToHtml reports them.
        /// </summary>
        DataTable dtVerInfo = new DataTable();
        
        StreamWriter swLog = null;


        /// <summary>
        /// Base address: the list and each file are fetched from this value plus "/" plus the name.
        /// </summary>
        string DownloadUrl = "";

        string RunAP = "";

        WebClient wcli = new WebClient();

        /// <summary>
        /// Polled by the DoEvents wait loops. It is set by the completion handler for async
        /// downloads, and directly for sync downloads and for failures that throw.
        /// </summary>
        bool DownloadComplete = false;

        /// <summary>
        /// Result text of the current file, written by the completion handler or NeedUpdate and
        /// copied into the row by UpdateFile.
        /// </summary>
        string DownloadStatus = "";

        string DownloadErrMsg = "";

        string DownloadList = "";

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The handlers are attached once, before any download starts; every download shares
            // this one WebClient.
            wcli.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wcli_DownloadProgressChanged);
            wcli.DownloadFileCompleted += new AsyncCompletedEventHandler(wcli_DownloadFileCompleted);

            DownloadList = Settings.Default.DownloadFileListName;

            DownloadUrl = Settings.Default.UpdateURL;

            RunAP = Settings.Default.RunAP;


             
            String ApPath = Application.StartupPath + "\\" + RunAP;
            System.IO.FileInfo ApFileInfo = new System.IO.FileInfo(ApPath);
            // Strips the extension to get the process name, e.g. "Main.exe": Name length 8 minus
            // Extension ".exe" length 4 leaves Remove(4) = "Main".
            string ApFileName = ApFileInfo.Name.Remove(ApFileInfo.Name.Length - ApFileInfo.Extension.Length);

            //檢查是否已有此 程式再跑，默認存在則 Kill；
            if (System.Diagnostics.Process.GetProcessesByName(ApFileName).Length > 0)
            {
                DateTime StartTime = DateTime.Now;
                foreach (Process p in System.Diagnostics.Process.GetProcessesByName(ApFileName))
                {
                    p.CloseMainWindow();
                    // Every running process with that name is killed, whether or not
                    // CloseMainWindow succeeded.
                    p.Kill();
                }

            }




            if (! System.IO.Directory.Exists(Application.StartupPath + "\\log"))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\log");
            }

            // Append is false, so each run overwrites the previous log. AutoFlush writes each line
            // straight away.
            swLog = new StreamWriter(Application.StartupPath + "\\log\\Download.log", false, Encoding.Default);
            swLog.AutoFlush = true;


            dtVerInfo.Columns.Add("FileID", System.Type.GetType("System.String"));
            dtVerInfo.Columns.Add("FilePath", System.Type.GetType("System.String"));
            dtVerInfo.Columns.Add("Ver", System.Type.GetType("System.String"));
            dtVerInfo.Columns.Add("Size", System.Type.GetType("System.Int64"));
            dtVerInfo.Columns.Add("Date", System.Type.GetType("System.Int32"));

            dtVerInfo.Columns.Add("StartTime", System.Type.GetType("System.Double"));
            dtVerInfo.Columns.Add("CompleteTime", System.Type.GetType("System.Double"));
            dtVerInfo.Columns.Add("SpendSec", System.Type.GetType("System.Double"));
            dtVerInfo.Columns.Add("Status", System.Type.GetType("System.String"));
            dtVerInfo.Columns.Add("Compress", System.Type.GetType("System.String"));


            // With FileID as the key, a duplicate FileID in the list makes Rows.Add throw. The
            // catch in LoadCheckFile then stops reading, and rows added before it stay in the
            // table.
            dtVerInfo.PrimaryKey = new DataColumn[] { dtVerInfo.Columns["FileID"] };

            dtVerInfo.TableName = "DownloadList";

           
        }



        void wcli_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {

            // The label holds the name set by DownLoadFromHttp for the download in progress.
            // Downloads run one at a time, so this identifies the file that finished.
            string FileID = labFileID.Text;

            //表示未发生错误
            if (e.Error == null)
            {
                DownloadStatus = "成功";
                swLog.WriteLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + ":Download Success:" + FileID);
                
            }
            else
            {
                // The full exception text, stack trace included, goes into the status and later
                // into the HTML report.
                DownloadStatus = "失敗:" + e.Error.ToString();
                swLog.WriteLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + ":Download Fail   :" + FileID + ":" + e.Error);
            }





            DownloadComplete = true;


        }

        #region LoadCheckFile
        /// <summary>
        /// Downloads the list synchronously into the startup folder, parses it into dtVerInfo and
        /// deletes the local copy. Any exception is shown in a message box, and the table keeps
        /// whatever rows were added.
        /// </summary>
        private void LoadCheckFile()
        {
            try
            {
            string CheckFile = System.Windows.Forms.Application.StartupPath + "\\" + DownloadList;
            // Async is false, so DownLoadFromHttp returns with DownloadComplete already true and
            // the loop below ends at once.
            DownLoadFromHttp(DownloadUrl + "/" + DownloadList, CheckFile, false, false);

                while (DownloadComplete == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                }


                if (File.Exists(CheckFile))
                {
                    StreamReader sr = new StreamReader(CheckFile,Encoding.Default);
                    while (sr.Peek() >= 0)
                    {
                        string text = sr.ReadLine();
                        // Peek >= 0 guarantees ReadLine returns a string, so only blank lines need
                        // skipping.
                        if (text.Length <= 0)
                        {
                            continue;
                        }

                        string[] line  = text.Split(',');

                        //回來所使用的csv 為 FileID , location , Ver , Size , Compress;
                        if (line.Length >= 4)
                        {
                            DataRow row = dtVerInfo.NewRow();
                            row["FileID"] = line[0];
                            row["FilePath"] = line[1];
                            // A blank version becomes "-". That differs from any usual version
                            // string, so NeedUpdate downloads the file.
                            row["Ver"] = line[2].Trim() == "" ? "-" : line[2].Trim();
                            // Size is stored in an Int64 column, so a non-numeric value throws and
                            // ends the parse through the catch.
                            row["Size"] = line[3];

                            row["Compress"] = line.Length > 4 ? line[4] : "";

                            row["Date"] = 0;
                            row["StartTime"] = 0;
                            row["CompleteTime"] = 0;
                            row["SpendSec"] = 0;
                            row["Status"] = "-";

                            dtVerInfo.Rows.Add(row);
                        }

                    }
                    sr.Close();
                    sr.Dispose();

                    // Deleted only on a full parse; when parsing throws, the list file stays on
                    // disk.
                    File.Delete(CheckFile);

                }
                

                
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(this, ee.Message, System.Windows.Forms.Application.ProductName);
            }


        }

        #endregion

        #region DownLoadFromHttp
        /// <param name="Async">True:非同步 False:同步(需等下載完成才會回來)</param>
        /// <param name="Compress">True:要解壓縮 False:不要解壓縮</param>
        private void DownLoadFromHttp(string HttpUrl, string Localpath, bool Async, bool Compress)
        {
            // When Async is true the download is started, and the method still blocks in the
            // DoEvents loop below until wcli_DownloadFileCompleted sets the flag. So callers
            // always return after the file is finished or has failed.
            try
            {
                string anonymous = Settings.Default.Anonymous;
                NetworkCredential networkCredential = null;

                // Credentials are attached only when the Anonymous setting is "Y". They stay on
                // the shared WebClient for all later downloads.
                if (anonymous == "Y") //需要驗證

                {

                    string uid = Settings.Default.DLUID;

                    string pwd = Settings.Default.DLPWD;

                    if (uid == "")

                    {

                        uid = "DOWNLOAD_USER";

                        pwd = "DOWNLOAD_PASSWORD";

                    }


                    networkCredential = new NetworkCredential(uid, pwd);

                    wcli.Credentials = networkCredential;



                }

      

                //取得檔名
                try
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(Localpath);
                    labFileID.Text = fi.Name;
                }
                catch { }

                if (Async==true)
                {
                    // The flag is reset before the async start, so the wait loop below blocks
                    // until the completion event fires.
                    DownloadComplete = false;
                    swLog.WriteLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + ":Download Start:" + Localpath);
                    wcli.DownloadFileAsync(new Uri(HttpUrl), Localpath);
                }
                else
                {
                    wcli.DownloadFile(HttpUrl, Localpath);
                    DownloadComplete = true;

                    swLog.WriteLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + ":Download Success:" + Localpath);
                }
            }
            catch (Exception e)
            {
                // Setting the flag on failure keeps the wait loop below from spinning forever. For
                // an async start that throws, DownloadStatus is not set here.
                DownloadComplete = true;
                swLog.WriteLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + ":Download Error:" + Localpath +";"+ e.Message );
            }




            try
            {
                while (DownloadComplete == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // The path is queued whether or not the download succeeded; UpdateFile checks that
                // the file exists before starting it.
                if (Compress==true)
                {
                    que.Enqueue(Localpath);
                }
            }
            catch (Exception e)
            {
                swLog.WriteLine(DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + ":解壓縮 Error:" + Localpath + ";" + e.Message);
            }

        }

        #endregion

        #region webClient DownloadProgressChanged
        /// <summary>
        /// Failures while setting the bar are swallowed, e.g. when Convert.ToInt32 overflows or
        /// TotalBytesToReceive is -1 and cannot be a Maximum.
        /// </summary>
        void wcli_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Minimum = 0;
                progressBar1.Maximum = Convert.ToInt32(e.TotalBytesToReceive);
                progressBar1.Value = Convert.ToInt32(e.BytesReceived);
            }
            catch { }
        }
        #endregion

        #region UpdateFile
        /// <summary>
        /// Processes the rows in table order, timing each, then starts the queued files and closes
        /// the form. Closing triggers the report and the program launch in frmMain_FormClosing.
        /// </summary>
        private void UpdateFile()
        {
            foreach (DataRow drFileInfo in dtVerInfo.Rows)
            {
                // The clock is read as HHmmss.fff digits, e.g. 14:03:07.250 gives 140307.25.
                // Within one minute, an end of 140309.5 gives SpendSec 2.25.
                double Today = Convert.ToDouble( DateTime.Now.ToString("HHmmss.fff"));
                // The yyyyMMdd text is stored in the Int32 Date column as an eight-digit number.
                drFileInfo["Date"] = DateTime.Today.ToString("yyyyMMdd");
                drFileInfo["StartTime"] = Today;
                // Reset per row, so a row whose download throws before starting records an empty
                // status rather than the previous file's.
                DownloadStatus = "";
                NeedUpdate(drFileInfo);
                double EndTime = Convert.ToDouble(DateTime.Now.ToString("HHmmss.fff"));
                drFileInfo["CompleteTime"] = EndTime;
                drFileInfo["SpendSec"] =Math.Round(EndTime -Today,3);
                drFileInfo["Status"] = DownloadStatus;
            }

            while (que.Count > 0)
            {
                try
                {
                    string TargetFile = que.Dequeue().ToString();
                    // Each queued file that exists is started through the shell with the argument
                    // "-y". Start failures are ignored, so the remaining files are still started.
                    if (System.IO.File.Exists(TargetFile))
                    {
                        System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(TargetFile, "-y");
                        processInfo.UseShellExecute = true;
                        processInfo.CreateNoWindow = true;
                        System.Diagnostics.Process.Start(processInfo);
                    }
                }
                catch (Exception)
                { }


            }

        //結束
            this.Close();
            

        }
        #endregion

        /// <summary>
        /// Runs after the form is visible, so the progress bar and file label can update while the
        /// DoEvents loops wait.
        /// </summary>
        void frmMain_Shown(object sender, EventArgs e)
        {
            LoadCheckFile();

            UpdateFile();
        }

        #region NeedUpdate
        /// <summary>
        /// Maps FilePath to a local folder and compares the list's Ver and Size with the local
        /// file. It downloads the file over the local path when they differ; otherwise it records
        /// that no download was needed.
        /// </summary>
        private bool NeedUpdate(DataRow drFileInfo)
        {
            bool Active = false;

            if (drFileInfo != null)
            {
                string FileID = drFileInfo["Ver"].ToString();
                System.Int64 FileSIZ = Convert.ToInt64( drFileInfo["Size"]);

                string FileDir = drFileInfo["FileID"].ToString();
                string FilePath = drFileInfo["FilePath"].ToString();

                string localPath = "";

                // ToUpper makes the three keywords case-insensitive. Any other value is used as a
                // directory path itself.
                switch (FilePath.ToUpper())
                {
                    case "APP":
                        localPath = Application.StartupPath + "\\" + FileDir;
                        break;
                    case "DOCUMENT":
                        localPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + FileDir;
                        break;
                    case "SYSTEM":
                        localPath = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + FileDir;
                        break;
                    default:
                        localPath = FilePath + "\\" + FileDir;
                        break;
                }


                string LocalFileID = "";
                System.Int64 LocalFileSIZ = 0;
                if (File.Exists(localPath))
                {
                    FileInfo fi = new FileInfo(localPath);

                    System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(localPath);
                    //产品版本号 
                    LocalFileID = versionInfo.ProductVersion == null ? "" : versionInfo.FileVersion;
                    LocalFileSIZ = fi.Length;

                }

                if (LocalFileID != FileID || LocalFileSIZ != FileSIZ || LocalFileID=="")
                {
                    string  compress = drFileInfo["Compress"].ToString();

                    // Compress is treated as true only for exactly "Y".
                    DownLoadFromHttp(DownloadUrl + "/" + FileDir, localPath, true, compress == "Y" ? true : false);

                }
                else
                {
                    DownloadStatus = "版本相同,不需下載"; 
                }
            }


            return Active;



        }
        #endregion

        #region frmMain_FormClosing

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The text log is closed before launching so the file is complete; nothing may write
            // to swLog after this.
            swLog.Close();
            swLog.Dispose();

            string GO = Path.Combine(Application.StartupPath, RunAP);



            // The report is written before the program starts, from the row statuses UpdateFile
            // recorded.
            LogWriteToHtml();



            if (File.Exists(GO)==true)
            {
                System.Diagnostics.Process.Start(GO);
            }
        }

        #endregion

        #region LogWriteToHtml
        /// <summary>
        /// 將下載紀錄彙整在 Html 裡面檢視
        /// </summary>
        private void LogWriteToHtml()
        {

            // Overwrites the report each run. It writes a title row and a nine-column header, then
            // one row per table entry in the same column order.
            StreamWriter swHtml = new StreamWriter(Application.StartupPath + "\\log\\Download.htm", false, Encoding.Default);

            swHtml.WriteLine("<Html>");
            swHtml.WriteLine("<Head>");
            swHtml.WriteLine("<meta charset=Big5>");
            swHtml.WriteLine("<Body  bgcolor='mistyrose'>");
            swHtml.WriteLine("<Table border=3 bgcolor='lightyellow'>");
            swHtml.WriteLine("<tr bgcolor='lightblue' style='color:navy'><td colspan=9>下載紀錄(" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + ")</td></tr>");
            swHtml.WriteLine("<tr bgcolor='lightgreen' style='color:navy'><td>檔名</td><td>路徑</td><td>版本</td><td>檔案大小</td><td>下載日期</td><td>開始時間</td><td>完成時間</td><td>花費時間</td><td>狀態</td></tr>");

            foreach (DataRow drFileInfo in dtVerInfo.Rows)
            {

                StringBuilder logtemp = new StringBuilder();

                logtemp.Append("<tr>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["FileID"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["FilePath"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["Ver"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["Size"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["Date"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["StartTime"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["CompleteTime"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["SpendSec"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("<td>");
                logtemp.Append(drFileInfo["Status"].ToString());
                logtemp.Append("</td>");
                logtemp.Append("</tr>");

                swHtml.WriteLine(logtemp.ToString());


            }


            swHtml.WriteLine("</Table>");
            swHtml.WriteLine("</Body>");
            swHtml.WriteLine("</Head>");
            swHtml.WriteLine("</Html>");

            swHtml.Close();
            swHtml.Dispose();




        }

        #endregion



    }
}
