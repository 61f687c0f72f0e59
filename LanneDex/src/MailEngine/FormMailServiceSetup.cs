/*
 * A Windows Forms panel that installs, uninstalls, starts and stops a fixed Windows service, and
 * can kill a fixed desktop program. Each button handler runs its action and then calls
 * ServisdurumuGuncelle, which reads the service status and sets which buttons are enabled.
 * Installing and uninstalling run installutil through cmd.exe with ExecuteCommand. Start and stop
 * go through ServiceController and wait up to a given timeout for the target state.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanneDex.MailEngine
{
    public class FormMailServiceSetup : Form
    {
        private Button buttonBaslat;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Button buttonDurdur;
        private Button buttonKur;
        private Button buttonSil;
        /// <summary>
        /// When checked, ServisdurumuGuncelle shows the exception it gets when it cannot read the
        /// service status; otherwise that error is only reflected in the button states.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdithataraporlama;
        private Button buttonotomasyonkill;
        private System.ComponentModel.IContainer components = null;

        public FormMailServiceSetup()
        {
            InitializeComponent();
        }

        private void buttonBaslat_Click(object sender, EventArgs e)
        {
            StartService("Evrorel Otomasyon Sistemleri Mail Engine", 60000);
            ServisdurumuGuncelle();
        }

        /// <summary>
        /// Start throws if the service is already running or missing, and WaitForStatus throws
        /// TimeoutException once the timeout passes. Both land in the empty catch, so the caller
        /// gets no result and must re-read the status to learn the outcome.
        /// </summary>
        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Start();
                service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as StartService, waiting for Stopped; any exception, including a timeout,
        /// is caught and dropped.
        /// </summary>
        public static void StopService(string serviceName, int timeoutMilliseconds)
        {
            System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, timeout);
            }
            catch
            {
            }
        }

        /// <summary>
        /// One timeout budget covers both phases. For example, with 60000 ms and a stop taking
        /// 15000 ms of ticks, the start wait gets the remaining 45000 ms.
        /// </summary>
        public static void RestartService(string serviceName, int timeoutMilliseconds)
        {
            System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController(serviceName);
            try
            {
                int millisec1 = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, timeout);

                // count the rest of the timeout
                int millisec2 = Environment.TickCount;
                // If the stop wait had run out the budget, WaitForStatus would already have
                // thrown, so here the elapsed time is below the full timeout.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

                service.Start();
                service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        private void buttonDurdur_Click(object sender, EventArgs e)
        {
            StopService("Evrorel Otomasyon Sistemleri Mail Engine", 60000);
            ServisdurumuGuncelle();
        }

        private void buttonKur_Click(object sender, EventArgs e)
        {
            try
            {
                
                    String pathToInstallUtilExe = @"%SystemRoot%\Microsoft.NET\Framework\v4.0.30319\installutil.exe";

                    // ExecuteCommand passes the string to cmd.exe, which expands %SystemRoot%. The
                    // service executable is expected in a MailEngine folder beside the running
                    // application.
                    ExecuteCommand(pathToInstallUtilExe + " \"" + Application.StartupPath + "/MailEngine/Evrorel Mail Engine Service.exe\"", 9000);
                    // These two settings are provisional, because ServisdurumuGuncelle recomputes
                    // them from the status it reads.
                    buttonKur.Enabled = false;
                    buttonSil.Enabled = true;
                    ServisdurumuGuncelle();
                
            }
            catch (Exception exx)
            {
                FormMesaj.ShowBox("Hata Oluştu : " + exx.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
            }

        }

        private void buttonSil_Click(object sender, EventArgs e)
        {
            try
            {

                String pathToInstallUtilExe = @"%SystemRoot%\Microsoft.NET\Framework\v4.0.30319\installutil.exe";

                // The -u switch makes installutil uninstall the same executable that
                // buttonKur_Click installs.
                ExecuteCommand(pathToInstallUtilExe + " -u \"" + Application.StartupPath + "/MailEngine/Evrorel Mail Engine Service.exe\"", 9000);
                buttonSil.Enabled = false;
                ServisdurumuGuncelle();

            }
            catch (Exception exx)
            {
                FormMesaj.ShowBox("Hata Oluştu : " + exx.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
            }
        }

        /// <summary>
        /// Runs the command under cmd.exe /C and waits at most Timeout ms. If the process is still
        /// running then, reading ExitCode throws InvalidOperationException, which reaches the
        /// caller's catch.
        /// </summary>
        public static int ExecuteCommand(string Command, int Timeout)
        {
            int ExitCode;
            ProcessStartInfo ProcessInfo;
            Process process;

            ProcessInfo = new ProcessStartInfo("cmd.exe", "/C " + Command);
            ProcessInfo.UseShellExecute = false;
            ProcessInfo.WindowStyle = ProcessWindowStyle.Normal;

            process = Process.Start(ProcessInfo);
            process.WaitForExit(Timeout);
            ExitCode = process.ExitCode;
            process.Close();
            return ExitCode;
        }

        private void FormMailServiceSetup_Load(object sender, EventArgs e)
        {
            ServisdurumuGuncelle();
        }

        private void ServisdurumuGuncelle()
        {
            
                // Start, stop and install begin disabled. A status outside the three handled
                // below, such as a pending state, leaves them disabled and leaves buttonSil
                // unchanged.
                buttonBaslat.Enabled = false;
                buttonDurdur.Enabled = false;
                buttonKur.Enabled = false;
            try
            {
                System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController("Evrorel Otomasyon Sistemleri Mail Engine");
                // Reading Status on a service that is not installed throws
                // InvalidOperationException. The catch below treats that as "install possible".
                labelControl1.Text = "Servis Durumu : " + sc.Status.ToString();
                if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    buttonBaslat.Enabled = false;
                    buttonDurdur.Enabled = true;
                    buttonKur.Enabled = false;
                    buttonSil.Enabled = true;
                }
                else if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    buttonBaslat.Enabled = true;
                    buttonDurdur.Enabled = false;
                    buttonKur.Enabled = false;
                    buttonSil.Enabled = true;
                }
                else if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Paused)
                {
                    buttonBaslat.Enabled = true;
                    buttonDurdur.Enabled = false;
                    buttonKur.Enabled = false;
                    buttonSil.Enabled = true;
                }
            }
            catch(Exception ex)
            {
                // Any failure to read the status counts as an absent service, so only installing
                // is offered.
                buttonKur.Enabled = true;
                buttonSil.Enabled = false;
                if (checkEdithataraporlama.Checked)
                {
                    FormMesaj.ShowBox("Hata Oluştu : " + ex.ToString(), "Hata!", 999, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void buttonotomasyonkill_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process Proc in Processes)
            {
                // ProcessName normally lacks the .exe extension; both forms are compared, and
                // every matching process is killed.
                if (Proc.ProcessName == "EvroRel Otomasyon Sistemleri.exe" || Proc.ProcessName == "EvroRel Otomasyon Sistemleri")
                {
                    Proc.Kill();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is null unless the designer added components to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It creates the controls, places them in a 231 by 261 client
        /// area, wires each button's Click and the form's Load to the handlers above, and brackets
        /// the checkbox properties with BeginInit and EndInit so their values apply together.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonBaslat = new System.Windows.Forms.Button();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonDurdur = new System.Windows.Forms.Button();
            this.buttonKur = new System.Windows.Forms.Button();
            this.buttonSil = new System.Windows.Forms.Button();
            this.checkEdithataraporlama = new DevExpress.XtraEditors.CheckEdit();
            this.buttonotomasyonkill = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdithataraporlama.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonBaslat
            // 
            this.buttonBaslat.Location = new System.Drawing.Point(12, 64);
            this.buttonBaslat.Name = "buttonBaslat";
            this.buttonBaslat.Size = new System.Drawing.Size(93, 37);
            this.buttonBaslat.TabIndex = 0;
            this.buttonBaslat.Text = "Başlat";
            this.buttonBaslat.UseVisualStyleBackColor = true;
            this.buttonBaslat.Click += new System.EventHandler(this.buttonBaslat_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Servis Durumu";
            // 
            // buttonDurdur
            // 
            this.buttonDurdur.Location = new System.Drawing.Point(111, 64);
            this.buttonDurdur.Name = "buttonDurdur";
            this.buttonDurdur.Size = new System.Drawing.Size(93, 37);
            this.buttonDurdur.TabIndex = 0;
            this.buttonDurdur.Text = "Durdur";
            this.buttonDurdur.UseVisualStyleBackColor = true;
            this.buttonDurdur.Click += new System.EventHandler(this.buttonDurdur_Click);
            // 
            // buttonKur
            // 
            this.buttonKur.Location = new System.Drawing.Point(12, 121);
            this.buttonKur.Name = "buttonKur";
            this.buttonKur.Size = new System.Drawing.Size(93, 37);
            this.buttonKur.TabIndex = 0;
            this.buttonKur.Text = "Kur";
            this.buttonKur.UseVisualStyleBackColor = true;
            this.buttonKur.Click += new System.EventHandler(this.buttonKur_Click);
            // 
            // buttonSil
            // 
            this.buttonSil.Location = new System.Drawing.Point(111, 121);
            this.buttonSil.Name = "buttonSil";
            this.buttonSil.Size = new System.Drawing.Size(93, 37);
            this.buttonSil.TabIndex = 0;
            this.buttonSil.Text = "Sil";
            this.buttonSil.UseVisualStyleBackColor = true;
            this.buttonSil.Click += new System.EventHandler(this.buttonSil_Click);
            // 
            // checkEdithataraporlama
            // 
            this.checkEdithataraporlama.Location = new System.Drawing.Point(12, 184);
            this.checkEdithataraporlama.Name = "checkEdithataraporlama";
            this.checkEdithataraporlama.Properties.Caption = "Hata Rapor Gösterilsin";
            this.checkEdithataraporlama.Size = new System.Drawing.Size(143, 19);
            this.checkEdithataraporlama.TabIndex = 2;
            // 
            // buttonotomasyonkill
            // 
            this.buttonotomasyonkill.Location = new System.Drawing.Point(12, 212);
            this.buttonotomasyonkill.Name = "buttonotomasyonkill";
            this.buttonotomasyonkill.Size = new System.Drawing.Size(93, 37);
            this.buttonotomasyonkill.TabIndex = 0;
            this.buttonotomasyonkill.Text = "Tüm Programları Kapat";
            this.buttonotomasyonkill.UseVisualStyleBackColor = true;
            this.buttonotomasyonkill.Click += new System.EventHandler(this.buttonotomasyonkill_Click);
            // 
            // FormMailServiceSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 261);
            this.Controls.Add(this.checkEdithataraporlama);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.buttonSil);
            this.Controls.Add(this.buttonotomasyonkill);
            this.Controls.Add(this.buttonKur);
            this.Controls.Add(this.buttonDurdur);
            this.Controls.Add(this.buttonBaslat);
            this.Name = "FormMailServiceSetup";
            this.Text = "Mail Servis Setup";
            this.Load += new System.EventHandler(this.FormMailServiceSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdithataraporlama.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
