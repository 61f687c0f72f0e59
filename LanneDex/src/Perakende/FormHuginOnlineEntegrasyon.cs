/*
 * Drives a Hugin compact fiscal printer over TCP from a WinForms form: it opens and matches the
 * device, then starts receipts, prints items, takes payments, closes or voids receipts and prints
 * Z reports. The public entry points SatisYap, SatisYapJson and ZRaporAl reuse the button handlers
 * through PerformClick, so they share the connection in Connection, the matched printer and the
 * Baglandi flag with the manual buttons. Printer calls go through bridge.Printer, and bridge is
 * set to the form only in the Load handler, so the form must be loaded before any command runs.
 * Each printer reply is wrapped in CPResponse and written to txtLog through Log. After an
 * automated sale or report the form can hide itself and start timerKapat, whose tick closes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kutuphanem;
using Hugin.POS.CompactPrinter.FP300;
using Hugin.Common;
using Newtonsoft.Json;

namespace LanneDex.Perakende {
    public partial class FormHuginOnlineEntegrasyon : Form , HuginIBridge {
        /// <summary>
        /// Code page 1254 is the Windows Turkish code page; being public and static, this value is
        /// shared by every instance.
        /// </summary>
        public static Encoding DefaultEncoding = Encoding.GetEncoding(1254);
        private const string LV_PROGRAM = "PROGRAM";
        private const string LV_SALE = "SALE";
        private const string LV_REPORT = "REPORTS";
        private const string LV_SERVICE = "SERVICE";
        private const string LV_REG_INFO = "CR INFO";
        private const string LV_STATUS = "STATUS CHECK";
        /// <summary>
        /// The entry points click Bağlan only while this is false; it is set to true right after
        /// that click and, after a closing click, recomputed from whether Connection is still set.
        /// </summary>
        private bool Baglandi=false;

        /// <summary>
        /// Null until MatchExDevice creates and matches a CompactPrinter; every command reaches the
        /// device through this property via bridge.
        /// </summary>
        public ICompactPrinter Printer{
            get{
                return printer;
            }
        }

        /// <summary>
        /// The two delegate types let the Log overloads re-enter themselves on the UI thread
        /// through Invoke when called from another thread.
        /// </summary>
        private delegate void LogDelegate(string log);
        private delegate void LogDelegate2();

        public enum FormLanguage{
            TR,
            EN
        }

        /// <summary>
        /// Read-only; the backing field is set to TR both at declaration and in the constructor.
        /// </summary>
        public FormLanguage Language{
            get{
                return language;
            }
        }

        /// <summary>
        /// Replaced by SetFiscalId with the text of txtFiscalId on each connect.
        /// </summary>
        private string fiscalId="FP12345678";
        /// <summary>
        /// Eight slots filled by index from LoadCreditData; a null slot 0 is what RefreshCredits
        /// takes to mean the credits are not loaded yet.
        /// </summary>
        private string[] credits = new string[8];
        /// <summary>
        /// Four slots filled by LoadCurrency; slot i holds the currency the printer returned for id
        /// i.
        /// </summary>
        private FCurrency[] currencies = new FCurrency[4];
        private FormLanguage language = FormLanguage.TR;
        private ICompactPrinter printer = null;
        /// <summary>
        /// Reference resolution that the Load handler divides the screen size by to get its scale
        /// factors.
        /// </summary>
        private int currentWidth = 1366;
        private int currentHeight = 768;
        private int seqNumber = 1;
        /// <summary>
        /// Once true, later connects only hand the new connection to the existing printer instead
        /// of creating and matching a new one.
        /// </summary>
        private bool isMatchedBefore = false;
        /// <summary>
        /// Set to the form itself in the Load handler; null before that, so any command that
        /// reaches bridge.Printer earlier fails.
        /// </summary>
        private HuginIBridge bridge = null;

        public string[] Credits {
            get {
                return this.credits;
            }
        }

        /// <summary>
        /// No bounds check here: an id outside 0 to 7 throws IndexOutOfRangeException from the
        /// array.
        /// </summary>
        public void SetCredit(int id, string creditName) {
            this.credits[id] = creditName;
        }

        public FCurrency[] Currencies {
            get {
                return this.currencies;
            }
        }

        /// <summary>
        /// Ids at or beyond the array length are ignored silently; a negative id still throws from
        /// the array.
        /// </summary>
        public void SetCurrency(int id, FCurrency currency) {
            if (id < currencies.Length) {
                this.currencies[id] = currency;
            }
        }

        public string FiscalId {
            get {
                return fiscalId;
            }
        }
        /// <summary>
        /// The first two characters are dropped and the rest parsed as an int, so "FP11028289"
        /// yields 11028289 and is accepted, while "FP00000000" yields 0 and is rejected. Strings
        /// shorter than two characters throw ArgumentOutOfRangeException and a non-numeric
        /// remainder throws FormatException. When a printer already exists, its FiscalRegisterNo is
        /// updated too.
        /// </summary>
        public void SetFiscalId(string strId)
        {
            int intId = int.Parse(strId.Substring(2));
            if (intId == 0 || intId > 99999999)
                throw new Exception("Geçersiz mali numara.");
            this.fiscalId = strId;
            if (this.printer != null) this.printer.FiscalRegisterNo = this.fiscalId;
        }
        public FormHuginOnlineEntegrasyon() {
            InitializeComponent();
            this.language = FormLanguage.TR;
            string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = string.Format("ECR TEST v{0}", ver.Substring(ver.Length - 3));
        }

        /// <summary>
        /// Connects first when Baglandi is false, waits half a second, then prints the Z report by
        /// clicking its button. Because Bağlan toggles, a second click with baglantikapat set
        /// closes the connection. The form is then hidden and the timer, whose designer interval is
        /// 20000 ms, closes it after about 20 seconds.
        /// </summary>
        public void ZRaporAl(bool baglantikapat)
        {
            if (!Baglandi)
            {
                simpleButtonBaglan.PerformClick();
                Baglandi = true;
            }
            System.Threading.Thread.Sleep(500);
            simpleButtonzReport.PerformClick();
            if (baglantikapat)
            {
                simpleButtonBaglan.PerformClick();
                Baglandi = this.Connection != null;
            }
            timerKapat.Enabled = true;
            timerKapat.Start();
            this.Hide();
        }

        /// <summary>
        /// Runs a whole receipt through the button handlers: connect if needed, start the document,
        /// print each item with PLU number 0, take payment, and close the receipt. KalemEkle,
        /// OdemeAlTamamla and the button handlers catch and log their own exceptions, so only
        /// failures outside them, such as connecting the list or selecting the payment index, reach
        /// the catch below, which shows a message box and voids the receipt.
        /// </summary>
        public void SatisYap(List<HuginUrun> Urunler,bool OdemeNakit,bool OdemeKart,decimal ToplamTutar, bool baglantikapat)
        {
   
            try
            {
                if (!Baglandi)
                {
                    simpleButtonBaglan.PerformClick();
                    Baglandi = true;
                }
                System.Threading.Thread.Sleep(500);
                simpleButtonTestBelgeBaslat.PerformClick();
                int urunsayisi = 1;
                foreach (HuginUrun u in Urunler.ToList())
                {
                    // Passing 0 as the PLU number makes KalemEkle take its branch that sends 1 as
                    // the first PrintItem argument.
                    this.KalemEkle(0, u.Miktar, u.Fiyat, u.UrunAdi, u.Barkod,u.DepartmanNo,u.TartiliUrun);
                }
                System.Threading.Thread.Sleep(500);
                if (OdemeNakit)
                {
                    // Indexes 0 and 1 refer to the entries of HuginCommon.Payments added in Load;
                    // setting the index also fires cbxPaymentType_SelectedIndexChanged before the
                    // payment is sent. When both flags are true, two payments are sent, each for
                    // the full total.
                    cbxPaymentType.SelectedIndex = 0;
                    this.OdemeAlTamamla(ToplamTutar);
                }
                if (OdemeKart)
                {
                    cbxPaymentType.SelectedIndex = 1;
                    this.OdemeAlTamamla(ToplamTutar);
                }

              
                System.Threading.Thread.Sleep(500);
                // The receipt is closed only after the payments, matching the order the printer
                // needs: header, items, payments, close.
                simpleButtonTestTamamla.PerformClick();
                if (baglantikapat)
                {
                    simpleButtonBaglan.PerformClick();
                    Baglandi = this.Connection != null;
                }
                timerKapat.Enabled = true;
                timerKapat.Start();
                this.Hide();

            }
            catch (Exception ex)
            {
                FormMesaj.ShowBox(ex.ToString(), "Hata Oluştu!", 20, FormMesaj.MesajTuru.Hata);
                simpleButtonTestBelgeIptal.PerformClick();
            }



        }

        /// <summary>
        /// Builds the whole receipt as one JSONDocument, with items, payments and footer notes, and
        /// sends it in a single PrintJSONDocumentDeptOnly call instead of separate header, item and
        /// payment commands. The close button is still clicked afterwards. The inner catch logs the
        /// message and rethrows, so the outer catch then shows the message box and clicks the void
        /// button. Hiding and the closing timer run only when Kapat is true.
        /// </summary>
        public void SatisYapJson(List<HuginUrun> Urunler, bool OdemeNakit, bool OdemeKart, decimal ToplamTutar,bool baglantikapat,bool Kapat)
        {

            try
            {
                if (!Baglandi)
                {
                    simpleButtonBaglan.PerformClick();
                    Baglandi = true;
                }
                System.Threading.Thread.Sleep(500);

                try
                {

                    JSONDocument echedocument = new JSONDocument();
                    CPResponse response = null;
                    int urunsayisi = 1;
                    foreach (HuginUrun u in Urunler.ToList())
                    {
                        JSONItem jsonitem = new JSONItem();
                        jsonitem.Barcode = u.Barkod;
                        jsonitem.DeptId = u.DepartmanNo;
                        jsonitem.Id = urunsayisi;
                        jsonitem.Name = stringislem.Soldan(u.UrunAdi + "                                               ", 36);
                        jsonitem.Price = u.Fiyat;
                        jsonitem.Quantity = u.Miktar;
                        // Weighed items get Status 1 and others 0 here, while KalemEkle passes 1
                        // and -1 for the same flag.
                        if (u.TartiliUrun)
                        {
                            jsonitem.Status = 1;
                        }
                        else
                        {
                            jsonitem.Status = 0;
                        }
                        echedocument.FiscalItems.Add(jsonitem);
                    }
                    if (OdemeNakit)
                    {
                        PaymentInfo paymentStyle = new PaymentInfo();
                        // Only the cash entry carries PaidTotal; the card entry sets type and
                        // index and leaves PaidTotal at its default.
                        paymentStyle.Type = PaymentType.CASH;
                        paymentStyle.Index = 0;
                        paymentStyle.PaidTotal = ToplamTutar;
                        echedocument.Payments.Add(paymentStyle);
                    }
                    if (OdemeKart)
                    {
                        PaymentInfo paymentStyle = new PaymentInfo();
                        paymentStyle.Type = PaymentType.CREDIT;
                        paymentStyle.Index = 0;
                        echedocument.Payments.Add(paymentStyle);
                    }
                    echedocument.FooterNotes.Add(" **** İYİ GÜNLER ****");
                    echedocument.FooterNotes.Add("www.ornekmagaza.example");
                    echedocument.FooterNotes.Add("info@ornekmagaza.example");
                    echedocument.FooterNotes.Add("MERSİS NO:0-0000-0000-0000000 ");

                    string json = "";
                    json = JsonConvert.SerializeObject(echedocument);
                    // The document is serialized with Json.NET using default settings, so the
                    // property names of JSONDocument become the JSON keys.
                    response = new CPResponse(bridge.Printer.PrintJSONDocumentDeptOnly(json));
                    System.Threading.Thread.Sleep(500);
                    simpleButtonTestTamamla.PerformClick();
                    if (baglantikapat)
                    {
                        simpleButtonBaglan.PerformClick();
                        Baglandi = this.Connection != null;
                    }
                    if (Kapat)
                    {
                        timerKapat.Enabled = true;
                        timerKapat.Start();
                        this.Hide();
                    }
                }
                catch (Exception ex)
                {
                    bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
                    throw;
                }

            }
            catch (Exception ex)
            {
                FormMesaj.ShowBox(ex.ToString(), "Hata Oluştu!", 20, FormMesaj.MesajTuru.Hata);
                simpleButtonTestBelgeIptal.PerformClick();
            }




        }


        #region OnLoad
        /// <summary>
        /// Scales the form by the ratio of the screen size to 1366x768; a 1920x1080 screen gives
        /// factors of about 1.406 in each direction.
        /// </summary>
        private void FormHuginOnlineEntegrasyon_Load(object sender, EventArgs e) {
            
            // DYNAMIC RESIZING
            Rectangle resolution = new Rectangle();
            resolution = Screen.GetBounds(resolution);
            float XWidth = (float)resolution.Width / (float)currentWidth;
            float YHeight = (float)resolution.Height / (float)currentHeight;
            SizeF scale = new SizeF(XWidth, YHeight);
            Scale(scale);
                
            // Must happen before any button or entry point runs, since every command reads
            // bridge.Printer.
            bridge = this;

            // Setting SelectedIndex to 0 fires the SelectedIndexChanged handler once, which sets
            // sub-payment visibility for the first entry.
            cbxPaymentType.Items.AddRange(HuginCommon.Payments);
            cbxPaymentType.SelectedIndex = 0;
        }
        #endregion
        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each line is prefixed with "# " and the view is scrolled to the end so the newest entry
        /// stays visible.
        /// </summary>
        public void Log(string log)
        {
            if (txtLog.InvokeRequired)
            {
                txtLog.Invoke(new LogDelegate(Log), new object[] { log });
            }
            else
            {
                txtLog.AppendText("# " + log + "\r\n");
                txtLog.SelectionStart = txtLog.Text.Length;
                txtLog.ScrollToCaret();
            }
        }
        /// <summary>
        /// Formats the printer's last log entry into colored lines. An entry without "|" is passed
        /// to the string overload as is; one that splits into exactly five parts is read as
        /// command, sequence, state, status and response; any other part count prints only the
        /// separator line.
        /// </summary>
        public void Log()
        {
            if (txtLog.InvokeRequired)
            {
                txtLog.Invoke(new LogDelegate2(Log));
            }
            else {
                if (printer != null) {
                    string strLastCmdResp = printer.GetLastLog();
                    // LOG COLOR ADDITIONS
                    txtLog.SelectionColor = Color.CornflowerBlue;
                    txtLog.AppendText("***************************************************" + Environment.NewLine);

                    if (!string.IsNullOrEmpty(strLastCmdResp)) {
                        if (!strLastCmdResp.Contains("|")) {
                            this.Log(strLastCmdResp);
                            // Returning here skips the parsing below, which only applies to
                            // pipe-separated entries.
                            return;
                        }

                        string[] parts = strLastCmdResp.Split('|');
                        if (parts.Length == 5) {

                            string command = parts[0];
                            string seq = parts[1];

                            string state = parts[2];
                            string status = parts[3];
                            string resp = parts[4];

                            // A command of "NULL" skips the command and state lines and prints
                            // only the response line.
                            if (command != "NULL") {
                                txtLog.SelectionColor = Color.White;
                                // The label padding shrinks as the sequence grows so the colon
                                // stays in one column: 1+1+12, 2+1+11 and 3+1+10 all give 14
                                // characters.
                                if (seq.Length == 1) txtLog.AppendText(string.Format("{0} {1}:", seq, "KOMUT".PadRight(12, ' ')));
                                else if (seq.Length == 2) txtLog.AppendText(string.Format("{0} {1}:", seq, "KOMUT".PadRight(11, ' ')));
                                else txtLog.AppendText(string.Format("{0} {1}:", seq, "KOMUT".PadRight(10, ' ')));
                                // LOG COLOR ADDITIONS
                                txtLog.SelectionColor = Color.Red;
                                txtLog.AppendText(command + "\t" + Environment.NewLine);
                                txtLog.SelectionColor = Color.White;
                                txtLog.AppendText("  " + "FPU DURUM".PadRight(12, ' ') + ":");
                                txtLog.SelectionColor = Color.LightSkyBlue;
                                txtLog.AppendText(state + "\t" + Environment.NewLine);
                            }

                            txtLog.SelectionColor = Color.White;
                            txtLog.AppendText("  " + "CEVAP".PadRight(12, ' ') + ":");

                            Color color = Color.LimeGreen;
                            // Status "0" prints green; any other status prints red, except yellow
                            // when the state is "SERVICE GEREKLİ" and the status is not "3".
                            if (status != "0") {
                                color = Color.Red;
                                if (state == "SERVICE GEREKLİ" && status != "3") {
                                    color = Color.Yellow;
                                }
                            }

                            txtLog.SelectionColor = color;
                            txtLog.AppendText(resp + Environment.NewLine);
                            txtLog.SelectionStart = txtLog.Text.Length;
                            txtLog.ScrollToCaret();
                            txtLog.SelectionColor = Color.White;
                        }
                    }
                }
            }          
        }

        /// <summary>
        /// A null value means no open connection; the Bağlan handler and the entry points decide
        /// whether to open or close from this.
        /// </summary>
        public IConnection Connection{
            get {
                return conn;
            }
            set{
                conn = value;
            }
        }
        private IConnection conn;
        public int SequenceNumber {
            get {
                return seqNumber;
            }
            set {
                seqNumber = value;
            }
        }
            #region "COMMAND METHODS"

            /// <summary>
            /// Toggles the connection: when Connection is null it opens TCP, matches the device and
            /// sets the fiscal id, otherwise it closes and clears Connection. errorType changes
            /// after the socket opens so the log says whether opening or matching failed.
            /// </summary>
            private void simpleButtonBaglan_Click(object sender, EventArgs e)
            {
                string errorType = "BAĞLANTI HATASI: ";
                try
                {
                    // open TCP Connection
                    if (this.Connection == null)
                    {
                      
                            // A non-numeric port throws FormatException here, before Connection is
                            // assigned, so it stays null and the next click tries to open again.
                            int tcpPort = Convert.ToInt32(txtTcpPort.Text);
                            this.Connection = new TCPConnection(txtTCPIP.Text, tcpPort);

                        this.Log("BAĞLANTI AÇILIYOR... (BEKLEYİNİZ)");
                        this.Connection.Open();

                        // match device
                        errorType = "EŞLEME HATASI: ";
                        this.MatchExDevice();
                        // MatchExDevice already calls SetFiscalId at its start; this call repeats
                        // it after matching, when the printer exists and receives the number too.
                        SetFiscalId(txtFiscalId.Text);

                        // update button name
                        simpleButtonBaglan.Text = "BAĞLANTIYI KAPAT";

                        this.Log("BAĞLANDI");
                    }
                    else
                    {
                        // close
                        this.Connection.Close();
                        this.Connection = null;
                        simpleButtonBaglan.Text = "BAĞLANTIYI AÇ";

                        this.Log("BAĞLANTI KAPATILDI");
                    }
                }
                catch (Exception ex)
                {
                    this.Log("İŞLEM BAŞARISIZ: " + errorType + ex.Message);
                    // When Connection was assigned before the failure, the button still shows the
                    // close caption, because the next click will take the closing branch.
                    if (this.conn != null)
                    {
                        simpleButtonBaglan.Text = "BAĞLANTIYI KAPAT";
                    }
                }
            }
        /// <summary>
        /// Returns the MD5 digest as 32 uppercase hex characters, two per byte via "X2". The input
        /// is encoded as ASCII, so characters outside ASCII are turned into "?" before hashing.
        /// </summary>
        public  string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hashBytes = md5.ComputeHash(inputBytes);

            // Convert the byte array to hexadecimal string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                sb.Append(hashBytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Queries WMI for Win32_BaseBoard and keeps the SerialNumber of the last object returned;
        /// with no objects the result is an empty string.
        /// </summary>
        private string GetMBId() {
            ManagementObjectSearcher mbs = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            var qCollection = mbs.Get();
            string strSerialNum = "";
            foreach (var item in qCollection) {
                strSerialNum = (string)item["SerialNumber"];
            }
            return strSerialNum;
        }

        /// <summary>
        /// Fills a DeviceInfo describing this terminal and, when the connection is open, either
        /// reattaches the existing printer to the new connection or creates a CompactPrinter and
        /// matches it with Connect. When the connection is not open, nothing past the DeviceInfo
        /// happens.
        /// </summary>
        private void MatchExDevice() {
            SetFiscalId(txtFiscalId.Text);
            DeviceInfo device = new DeviceInfo();
            device.IP = IPAddress.Parse(GetIPAddress());
            device.IPProtocol = IPProtocol.TCP;
            device.Brand = "HUGIN";
            device.Model = "HUGIN COMPACT";
            device.Port = Convert.ToInt32(txtTcpPort.Text);
            // PadLeft pads only shorter strings: "FP11028289" stays as it is, while "FP123"
            // becomes "000FP123".
            device.TerminalNo = txtFiscalId.Text.PadLeft(8,'0');
            // The version sent is the last write date of the running assembly file, formatted as a
            // short date string in the current culture.
            device.Version = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime.ToShortDateString();
            try {
                // Keeps the first 8 of the 32 hex characters; any failure in WMI or hashing falls
                // back to the fixed serial below.
                device.SerialNum = CreateMD5(this.GetMBId()).Substring(0,8);
            }
            catch {
                device.SerialNum = "ABCD1234";
            }
            if (conn.IsOpen)
            {
                if (isMatchedBefore)
                {
                    // A reconnect only hands the new connection to the printer matched earlier;
                    // Connect is not called again.
                    printer.SetCommObject(conn.ToObject());
                }
                else
                {
                    try
                    {
                            printer = new CompactPrinter();
                            printer.FiscalRegisterNo = fiscalId;
                        // Failures while setting the log directory or level are swallowed so they
                        // cannot block matching.
                        try
                        {
                            printer.LogDirectory = @"C:\logger";
                            printer.LogerLevel = 4;
                        }
                        catch (Exception e)
                        {
                        }

                        // Connect performs the matching; a false result becomes
                        // OperationCanceledException, which the Bağlan handler logs as a matching
                        // error.
                        if (!printer.Connect(conn.ToObject(), device)) throw new OperationCanceledException("EŞLEME YAPILAMADI");
                        // The connection's buffer size is aligned to the size the printer reports
                        // before the connection is attached.
                        if (!printer.PrinterBufferSize.Equals(conn.BufferSize))
                        {
                            conn.BufferSize = printer.PrinterBufferSize;
                        }

                        printer.SetCommObject(conn.ToObject());
                        isMatchedBefore = true;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // listenerı başlat
                    CPResponse.Bridge = this;
                }
            }
        }

        /// <summary>
        /// Returns the last IPv4 address of the local host, or "?" when none exists; in that case
        /// IPAddress.Parse in MatchExDevice throws FormatException, which the Bağlan handler logs
        /// as a matching error.
        /// </summary>
        private string GetIPAddress()
        {
            IPHostEntry Host;
            string ip="?";
            
                // Get the DNS host information.
                Host = Dns.GetHostEntry(Dns.GetHostName());
                // Get the DNS IP addresses associated with the host.
                foreach (IPAddress IPaddress in Host.AddressList)
                {
                    // We are only interested in IP4 addresses which are 
                    // 32 bit addresses of the form x.x.x.x
                    if (IPaddress.AddressFamily ==
                        AddressFamily.InterNetwork)
                    {
                        ip = IPaddress.ToString();
                    }
                }
            return ip;
            
        }
        #endregion

        #region FORM AREA
        #endregion

        #region "PASSTHROUGH SUPPORT FORM GENERAL PROCEEDURE"

        /// <summary>
        /// Disposing here also releases the components container through the designer's Dispose
        /// override.
        /// </summary>
        private void FormHuginOnlineEntegrasyon_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }
        #endregion

        #region "TEST UI METHODS"

        // start receipt
        private void simpleButtonTestBelgeBaslat_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a new receipt; on error code 0 the first reply parameter is logged as the
                // receipt number.
                CPResponse response = new CPResponse(bridge.Printer.PrintDocumentHeader());

                if (response.ErrorCode == 0)
                {
                    bridge.Log("FİŞ NO".PadRight(12, ' ') + ":" + response.GetNextParam());
                }
            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
            }
        }
        /// <summary>
        /// Prints one sale line. The weighed flag becomes 1, otherwise -1, and the name is
        /// upper-cased with Turkish rules. PLU number 0 sends 1 as the first PrintItem argument;
        /// any other value is passed through. Errors are logged and not rethrown, so callers
        /// continue with the next item.
        /// </summary>
        public void KalemEkle(int pluNo, decimal quantity, decimal price,string urunadi,string Barkod,int departmanno,bool TartiliUrun)
        {
            int tartilidurum = -1;
            if (TartiliUrun) tartilidurum = 1;
            try
            {
                CPResponse response = null;

                // SALE WITHOUT PLU NO
                if (0 == pluNo)
                {
                    response = new CPResponse(bridge.Printer.PrintItem(1, quantity, price, FixTurkishUpperCase(urunadi), Barkod,departmanno,tartilidurum));
                }
                // SALE WITH PLU NO
                else
                {
                    response = new CPResponse(bridge.Printer.PrintItem(pluNo, quantity, price, FixTurkishUpperCase(urunadi), Barkod, departmanno, tartilidurum));
                }
                if (response.ErrorCode == 0)
                {
                    bridge.Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", response.GetNextParam()));
                }
            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
            }
        }
        /// <summary>
        /// Prints one fixed test line: quantity 1 at 0.01 with a fixed barcode and name; here the
        /// department number goes first and the PLU number sixth in the PrintItem call.
        /// </summary>
        private void simpleButtonTestSatisYap_Click(object sender, EventArgs e)
        {
            bool barkodtartilimi = false;

            int departmanno = 1;
            decimal miktar = 1;
            decimal fiyat = -1;
            int tartilidurum = -1;
            fiyat =  0.01m;
            if (barkodtartilimi) tartilidurum = 1;
            string barkod = "8690000122812" ;
            string urun = "DENEME ÜRÜNÜ";
            int plunumarasi = 1;
            try
            {
                CPResponse response = null;

                response = new CPResponse(bridge.Printer.PrintItem(departmanno, miktar, fiyat, FixTurkishUpperCase(urun), barkod, plunumarasi, tartilidurum));
                if (response.ErrorCode == 0)
                {
                    bridge.Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", response.GetNextParam()));
                }
            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
            }
        }

        /// <summary>
        /// Upper-cases under tr-TR so dotted and dotless i map the Turkish way, for example "fiş"
        /// becomes "FİŞ", then restores the thread's previous culture.
        /// </summary>
        private string FixTurkishUpperCase(string text)
        {
            // TURKISH CHARS
            var currentThreadCulture = Thread.CurrentThread.CurrentCulture;
            var currentTurkish = new System.Globalization.CultureInfo("tr-TR");
            Thread.CurrentThread.CurrentCulture = currentTurkish;

            string result = text.ToUpper();

            Thread.CurrentThread.CurrentCulture = currentThreadCulture; //set back

            return result;
        }

        // void trx
        private void simpleButtonTestBelgeIptal_Click(object sender, EventArgs e)
        {
            try
            {
                // Voids the open receipt; on error code 0 the first reply parameter is logged as
                // the voided document number.
                CPResponse response = new CPResponse(bridge.Printer.VoidReceipt());

                if (response.ErrorCode == 0)
                {
                    bridge.Log("İPTAL BELGE NO".PadRight(12, ' ') + ":" + response.GetNextParam());
                }
            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
            }
        }

        // close receipt
        private void simpleButtonTestTamamla_Click(object sender, EventArgs e)
        {
            try
            {
                bool detailedreport = false;

                // Passing false closes the receipt without the detailed report; the first reply
                // parameter is logged as the receipt number.
                CPResponse response = new CPResponse(bridge.Printer.CloseReceipt(detailedreport));

                if (response.ErrorCode == 0)
                {
                    bridge.Log("FİŞ NO".PadRight(12, ' ') + ":" + response.GetNextParam());
                }
            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
            }
        }

        // make payment
        public void OdemeAlTamamla(decimal Tutar)
        {
            try
            {
                int paymentSubType = -1;
                CPResponse response = null;
                int paymentType = cbxPaymentType.SelectedIndex;
                if (cbxPaymentType.Text == "DÖVİZ" || cbxPaymentType.Text == "KREDİ") {
                    paymentSubType = cbxSubPayments.SelectedIndex;
                }
                response = new CPResponse(bridge.Printer.PrintPayment(paymentType, paymentSubType, Tutar));
    

                if (response.ErrorCode == 0)
                {
                    bridge.Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", response.GetNextParam()));
                    bridge.Log(string.Format("ÖDEME TOPLAMI".PadRight(12, ' ') + ":{0}", response.GetNextParam()));
                

                }
            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as OdemeAlTamamla but with a fixed amount of 0.01.
        /// </summary>
        private void simpleButtonTestOdemeAl_Click(object sender, EventArgs e)
        {
            try
            {
                int paymentSubType = -1;
                CPResponse response = null;
                int paymentType = cbxPaymentType.SelectedIndex;
                if (cbxPaymentType.Text == "DÖVİZ" || cbxPaymentType.Text == "KREDİ") {
                    paymentSubType = cbxSubPayments.SelectedIndex;
                }
                decimal toplamtutar = 0.01m;
                response = new CPResponse(bridge.Printer.PrintPayment(paymentType, paymentSubType, toplamtutar));

                if (response.ErrorCode == 0)
                {
                    bridge.Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", response.GetNextParam()));
                    bridge.Log(string.Format("ÖDEME TOPLAMI".PadRight(12, ' ') + ":{0}", response.GetNextParam()));
                }
            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ: " + ex.Message);
            }
        }
        #endregion

        #region "COMBO BOX UI METHODS"

        /// <summary>
        /// Hides the credit refresh button first, then shows or hides the sub-payment list by the
        /// selected payment text. For "KREDİ" the list is shown only when credits were loaded; if
        /// none were, its visibility is left as it was.
        /// </summary>
        private void cbxPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRefreshCredit.Visible = false;
            switch (cbxPaymentType.Text)
            {
                case "DÖVİZ":
                    this.RefreshCurrencyList();
                    cbxSubPayments.Visible = true;
                    break;
                case "KREDİ":

                    int deferredCount = 0;
                    btnRefreshCredit.Visible = true;
                    deferredCount = this.RefreshCredits();

                    if (deferredCount != 0 || this.Credits[0] != null)
                    {
                        cbxSubPayments.Visible = true;
                    }
                    break;
                default:
                    cbxSubPayments.Visible = false;
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Each combo position i is the currency id i, so OdemeAlTamamla can send SelectedIndex
        /// straight as the sub-type; entries read as "Name  Rate" with two spaces.
        /// </summary>
        private void RefreshCurrencyList()
        {
            cbxSubPayments.Items.Clear();
            lblPayIndx.Text = "DÖVİZLER";
            // Loading runs only while slot 0 is empty. A slot left null by a failed load is listed
            // as an empty entry so the indexes still match the currency ids.
            if (this.Currencies[0] == null)
            {
                this.LoadCurrency();
            }
            for (int i = 0; i < 4; i++) {
                if (Currencies[i] == null) { cbxSubPayments.Items.Add(string.Empty); continue; }
                cbxSubPayments.Items.Add(string.Format("{0}  {1}", Currencies[i].Name, Currencies[i].Rate));
            }
            cbxSubPayments.SelectedIndex = 0;
        }

        #region "COMBO BOX DATA LOADING"

        // loads the currency data and refresh cbx
        private int LoadCurrency()
        {
            int count = 0;
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    CPResponse response = new CPResponse(this.bridge.Printer.GetCurrencyInfo(i));

                    if (response.ErrorCode == 0)
                    {
                        FCurrency currency = new FCurrency();
                        currency.ID = i;
                        currency.Name = response.GetNextParam();
                        currency.Rate = decimal.Parse(response.GetNextParam());

                        this.SetCurrency(currency.ID, currency);
                    }
                }
                catch
                {
                    this.Log("İŞLEM BAŞARISIZ");
                }
            }

            return count;
        }

        // loads the credit data and refresh cbx
        private int LoadCreditData()
        {
            int count = 0;
            for (int i = 0; i < 8; i++)
            {
                try
                {
                    CPResponse response = new CPResponse(this.bridge.Printer.GetCreditInfo(i));

                    if (response.ErrorCode == 0)
                    {
                        string name = response.GetNextParam();

                        this.SetCredit(i, name);
                        count++;

                    }
                }
                catch (TimeoutException ex)
                {
                    // this is for unused deferred payments
                    this.Log("TIMEOUT HATASI");
                }
                catch
                {
                    this.Log("İŞLEM BAŞARISIZ");
                }
            }

            return count;
        }

        // first loads the credit data and then refresh cbx
        private int RefreshCredits()
        {
            int count = 0;
            if (this.Credits[0] == null)
            {
                this.Log("KREDİLER YÜKLENİYOR");
                count = this.LoadCreditData();
                this.Log("KREDİLER YÜKLENDİ");
            }
            else
            {
                count = this.Credits.Length;
            }
            if (count > 0)
            {
                try
                {
                    cbxSubPayments.Items.Clear();
                    lblPayIndx.Text = "KREDİLER";

                    // Only non-empty names are added, so combo positions match credit ids only
                    // while the filled slots run without gaps from 0.
                    for (int i = 0; i < this.Credits.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(Credits[i]))
                        {
                            cbxSubPayments.Items.Add(Credits[i]);
                        }
                    }
                    // With no names added, selecting index 0 throws ArgumentOutOfRangeException,
                    // which the catch below logs.
                    cbxSubPayments.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    this.Log("İŞLEM BAŞARISIZ");
                }
            }
            return count;
        }


        #endregion

        /// <summary>
        /// Fires once the entry points have hidden the form; closing it raises FormClosing, which
        /// disposes the form.
        /// </summary>
        private void timerKapat_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButtonzReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The reply is wrapped but not inspected, so only exceptions are logged; a
                // non-zero error code leaves no log line here.
                CPResponse response = new CPResponse(bridge.Printer.PrintZReport());


            }
            catch (Exception ex)
            {
                bridge.Log("İŞLEM BAŞARISIZ");
            }
        }

        private void simpleButtonJson_Click(object sender, EventArgs e)
        {

        }
    }
}
