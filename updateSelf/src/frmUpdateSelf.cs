/*
 * Replaces this program's own files with a package from PackageFilePath\self under the install
 * folder and then relaunches updateRalsazo.exe. Main allows only one running instance. Load kills
 * any updateRalsazo process and copies the installed files that will be replaced into Temp. Load
 * also starts a timer, and its first tick deletes those files, copies the package in, updates the
 * version in config.xml, deletes Temp and launches the exe. A failed tick is logged and the whole
 * sequence is retried on the next tick, until a nominal 20 seconds pass and the install folder is
 * restored from Temp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net.Config;
using System.IO;
using log4net;
using System.Reflection;
using System.Threading;
using System.Text.RegularExpressions;
using System.Xml;
using System.Diagnostics;

namespace updateSelf
{
    public class frmUpdateSelf : Form
    {
        private ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Every path in this class is built by appending to this value, so it relies on
        /// ApplicationBase ending in a separator.
        /// </summary>
        string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        public frmUpdateSelf()
        {
            InitializeComponent();
            // Logging is configured from log4netSelf.config in the install folder.
            LogHelper(path + "log4netSelf.config");
        }

        [STAThread]
        static void Main()
        {
            bool startMutex;
            //建立互斥对象，名为updateSelf，以互斥体名称是否存在判断软件是否启动
            Mutex m = new Mutex(true, "updateSelf", out startMutex);
            // startMutex is false when another process already created the named mutex, so this
            // second instance exits without showing a form.
            if (startMutex == false)
            {
                return;
            }
            else
            Application.Run(new frmUpdateSelf());
        }

        private void frmUpdateSelf_Load(object sender, EventArgs e)
        {
            try
            {
                log.Info("升级系统自动更新---------UpdateSelf is loading");
                label1.Text = "升级系统自我更新中，请等待。。。。。。";
                    if (Directory.Exists(path + @"PackageFilePath\self"))
                    {
                        // Tick runs on the UI thread, so no tick can fire until Load returns,
                        // which means KillExe and the backup always finish before the first copy
                        // attempt.
                        timer1.Start();
                        timer1.Interval = 20;

                        KillExe();
                        if (!Directory.Exists(path + "Temp"))
                        {
                            Directory.CreateDirectory(path + "Temp");
                            // Both branches back up. A Temp folder left from an earlier run is
                            // reused, and same-named files in it are overwritten.
                            BackupInstalledFiles();
                           
                        }
                        else
                        {
                            BackupInstalledFiles();
                        }
                    }
                    else
                    {
                        // The timer is not started, so the form stays open with this message until
                        // the label is clicked.
                        label1.Text = "升级系统自我更新失败，没有找到对应的文件夹";
                        log.Error("升级系统自动更新---------没有找到对应的文件夹self");
                    }

                
            }
            catch (Exception ex)
            {
                log.Error("升级系统自动更新---------UpdateSelf is failed" + ex.Message);
                label1.Text = "更新失败，请查看日志文件";
            }
        }

        private void StartExe()
        {
            try
            {
                string pathExe = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "updateRalsazo.exe";
                if (File.Exists(pathExe))
                {
                    Process.Start(pathExe);
                }
            }
            catch (Exception ex)
            {
                log.Error("升级系统自动更新---------StartExe is failed" + ex.Message);
            }
        }

        /// <summary>
        /// Only top-level package files that already exist in the install folder are copied. A file
        /// that is new in the package has no copy in Temp.
        /// </summary>
        private void BackupInstalledFiles()
        {
            foreach (string str in Directory.GetFiles(path + @"PackageFilePath\self"))
            {
                string fileName = Path.GetFileName(str);
                if (File.Exists(path + fileName))
                {
                    File.Copy(path + fileName, path + @"Temp\" + fileName, true);
                }
            }
        }

        private string GetFileName(string FullName)
        {
            Regex r = new Regex(@"\\[^\\]*$");
            Match m = r.Match(FullName);
            if (m.Success) { return m.Value.Substring(1); }
            else { return ""; }
        }
        private void KillExe()
        {
            try
            {
                Process[] p = Process.GetProcesses();
                string filepathupdatesipo = "";
                // Any exception inside the loop skips the remaining processes and is only logged.
                for (int a = 0; a < p.Length; a++)
                {
                    string pname = p[a].ProcessName;

                     //存在监控的exe，遍历所有的进程   
                    pname += ".exe";
                    filepathupdatesipo = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "updateRalsazo.exe";
                    // This matches by file name only, case-sensitive, so any running
                    // updateRalsazo process is killed whatever folder it runs from. Nothing is
                    // killed if the exe is absent from the install folder.
                    if (File.Exists(filepathupdatesipo) == true && pname.Equals(GetFileName(filepathupdatesipo)))
                    {
                        if (!p[a].HasExited)//关闭updatesipoEXE
                        {
                            p[a].Kill(); //关闭进程   
                            // Close releases the process handle after Kill.
                            p[a].Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("升级系统自动更新---------KillExe is failed" + ex.Message);
            }
        }

        private void LogHelper(string path)
        {
            FileInfo fileInfo = new FileInfo(path);
            XmlConfigurator.Configure(fileInfo);
        }
        private void WriteNewVersion()
        {
            try
            {
              
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops the loader from fetching external resources that
                    // either XML file references.
                    doc.XmlResolver = null;
                    doc.Load(path + "config.xml");

                    XmlDocument docNew = new XmlDocument();
                    docNew.XmlResolver = null;
                    docNew.Load(path + "Serverconfig.xml");
                    XmlNode nodeNew = docNew.SelectSingleNode(@"config/register/application[@name='升级系统']/component");
                    XmlNode nodeNewVersion = docNew.SelectSingleNode(@"config/version/component[@id='ExecutorSelf']");
                    XmlNode node = doc.SelectSingleNode(@"config/version/component[@id='ExecutorSelf']");
                    // If a node or attribute is missing, the exception is only logged. The calling
                    // tick still goes on to report success.
                    node.Attributes["version"].InnerText = nodeNewVersion.Attributes["version"].InnerText;
                    doc.Save(path + "config.xml");

               

            }
            catch (Exception ex)
            {
                log.Error("更新版本失败---------UpdateSelfVersion is failed" + ex.Message);
            }
            finally
            {
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // The label fills the whole borderless form, so a click anywhere on it ends the
            // program.
            this.Close();
            Application.Exit();
        }
        /// <summary>
        /// Counts nominal milliseconds as 20 per tick, not measured time, so the timeout comes
        /// after 1000 ticks.
        /// </summary>
        int interval = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            interval = interval + 20;
            string[] srcFileNamelist = Directory.GetFiles(path + @"PackageFilePath\self");
            string fileName = "";
            try
            {
                foreach (string str in srcFileNamelist)
                {

                   
                    // Replacing a slash with a backslash keeps the length the same, so the index
                    // is valid in the original string. For example,
                    // "D:\app\PackageFilePath\self\a.dll" gives "a.dll".
                    fileName = str.Substring(str.Replace('/', '\\').LastIndexOf('\\') + 1);//分离文件名
                    // File.Delete does not throw when the file is absent, so files that are new in
                    // the package pass through.
                    File.Delete(path + @"\" + fileName);
                }
                    
                XCopyHelper.Copy(path + @"PackageFilePath\self", path, true);
                WriteNewVersion();

                label1.Text = "更新成功，启动升级系统";
                log.Info("升级系统自动更新---------Succeed");

                // Temp is deleted only after the copy and the version write, so a failure earlier
                // in the tick leaves the backup in place for the timeout restore.
                Directory.Delete(path + "Temp", true);
                StartExe();
                timer1.Stop();
            }
            catch (Exception ex)
            {
                // The timer keeps running after a failure, so the next tick retries the deletes
                // and the copy from the start.
                log.Error("升级系统自动更新---------KillExe is failed" + ex.Message);
            }
            // On timeout the install folder is overwritten from Temp, which holds the original
            // installed files copied at load.
            if (interval >= 20000) {
                label1.Text = "更新失败，请查看日志文件";
                log.Error("升级系统自动更新---------UpdateSelf is failed自我升级超时");
                XCopyHelper.Copy(path + "Temp", path, true);
                timer1.Stop();
                Directory.Delete(path + "Temp", true);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

    

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(502, 40);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmUpdateSelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(502, 40);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUpdateSelf";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmUpdateSelf";
            this.Load += new System.EventHandler(this.frmUpdateSelf_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This container owns timer1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        /// <summary>
        /// This is a Windows Forms timer, so ticks are raised on the UI thread one at a time and
        /// never overlap.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
    }
}
