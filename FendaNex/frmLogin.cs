/*
 * Shows a login screen laid over a full-window daily picture, with the credential panel hidden
 * until the form is embedded. The constructor downloads a portrait image and a landscape image
 * once, through an optional configured or system proxy, and ends the program if that fails.
 * Resizing the form then swaps between the two images as the width/height relation changes.
 * OnEmbed reloads saved credentials, reveals the panel and arms a one-shot focus timer, while a
 * debugger-only button flips the service URLs between two fixed sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using PelviRia;
using RalriRex;

namespace FendaNex
{
    public class frmLogin : frmEmbeddableForm
    {
        public cOrientableControls OrientableControls;

        /// <summary>
        /// Records which image is showing, so LoadDailyPicture reassigns the picture only when
        /// orientation actually changes; it is seeded from the form's starting shape.
        /// </summary>
        public bool using_portrait_image = false;

        /// <summary>
        /// Set once per instance by LoadCachedPictures, which skips the network when both images
        /// already exist.
        /// </summary>
        public Image portrait_image;

        public Image landscape_image;

        private IContainer components;

        private Timer tmrInitialFocus;

        private PictureBox picDaily;

        private Panel pnlLogin;

        private CheckBox chkRemember;

        private Button btnLogin;

        private TextBox txtPassword;

        private TextBox txtUsername;

        private Label lblPassword;

        private Label lblUsername;

        private Button btnToggle;

        public frmLogin(cGlobal global)
        {
            InitializeComponent();
            Global = global;
            Global.Add2Log(enumLogLevel.HighVerbosity, "Initializing frmLogin");
            non_resizing_controls.Add("PNLLOGIN");
            using_portrait_image = Width < Height;
            // Layout stays frozen through setup; the finally block pops it even when loading
            // throws, keeping the push/pop pair balanced.
            pushFreezeLayout();
            try
            {
                Global.Add2Log(enumLogLevel.HighVerbosity, "Getting Daily Picture");
                LoadCachedPictures();
                picDaily.SizeMode = PictureBoxSizeMode.StretchImage;
                // The default client size of 963×603 is wider than tall, so the landscape image is
                // normally chosen at startup.
                picDaily.Image = ((Width < Height) ? portrait_image : landscape_image);
                pnlLogin.Visible = false;
                // Parenting the panel to the picture box draws it over the stretched image; an
                // alpha of 220 lets the picture show faintly through the grey.
                picDaily.Controls.Add(pnlLogin);
                pnlLogin.BackColor = Color.FromArgb(220, 170, 170, 170);
                Global.Add2Log(enumLogLevel.HighVerbosity, "Loading Credentials");
                txtUsername.Text = cSharedConfiguration.TaldeTo_Username;
                txtPassword.Text = cSharedConfiguration.TaldeTo_Password;
                chkRemember.Checked = Convert.ToBoolean(cSharedConfiguration.TaldeTo_RememberMe);
            }
            catch (Exception ex)
            {
                // Any exception from loading or from parsing the remember-me setting is logged
                // with the internet-access message and rethrown to the caller.
                Global.Add2Log(enumLogLevel.None, "Exception : " + ex.Message);
                Global.Last_Error_Message = "Internet Access is required for this program to run correctly.";
                Global.Add2Log(enumLogLevel.None, Global.Last_Error_Message);
                throw ex;
            }
            finally
            {
                popFreezeLayout();
            }
        }

        private void LoadCachedPictures()
        {
            if (portrait_image != null && landscape_image != null)
            {
                return;
            }
            IWebProxy currentProxy = null;
            // Enables TLS 1.0, 1.1 and 1.2 process-wide before any request, so the HTTPS downloads
            // can negotiate one of them.
            ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
            bool good_net_access = false;
            try
            {
                try
                {
                    // With proxy_preconfig set, the system proxy is used; otherwise a proxy is
                    // built only when proxy_ip is non-blank, and if neither applies the WebClient
                    // gets a null proxy and connects directly.
                    if (!cSharedConfiguration.proxy_preconfig)
                    {
                        if (!string.IsNullOrWhiteSpace(cSharedConfiguration.proxy_ip))
                        {
                            WebProxy webProxy = new WebProxy();
                            webProxy.Address = ((cSharedConfiguration.proxy_port != 0) ? new UriBuilder("http", cSharedConfiguration.proxy_ip, cSharedConfiguration.proxy_port).Uri : new Uri(cSharedConfiguration.proxy_ip));
                            // A blank username falls back to the logged-on user's default
                            // credentials.
                            if (!string.IsNullOrWhiteSpace(cSharedConfiguration.proxy_username))
                            {
                                webProxy.UseDefaultCredentials = false;
                                webProxy.Credentials = new NetworkCredential(cSharedConfiguration.proxy_username, cSharedConfiguration.proxy_password);
                            }
                            else
                            {
                                webProxy.UseDefaultCredentials = true;
                            }
                            currentProxy = webProxy;
                        }
                    }
                    else
                    {
                        currentProxy = WebRequest.GetSystemWebProxy();
                    }
                }
                catch (Exception)
                {
                    // Here good_net_access set to true means the proxy could not be built: the
                    // download is skipped and the exit path below runs.
                    good_net_access = true;
                    currentProxy = null;
                }
                if (!good_net_access)
                {
                    WebClient downloader = new WebClient();
                    downloader.Proxy = currentProxy;
                    // A failed download, or bytes that Image.FromStream cannot decode, lands in
                    // the outer catch.
                    portrait_image = Image.FromStream(new MemoryStream(downloader.DownloadData(Global.TaldeTo_Stats_URL + "/dailyimage-portrait.asp")));
                    landscape_image = Image.FromStream(new MemoryStream(downloader.DownloadData(Global.TaldeTo_Stats_URL + "/dailyimage.asp")));
                }
            }
            catch (Exception ex2)
            {
                // This detailed text is only stored in Last_Error_Message; the dialog below shows
                // a short one.
                Global.Last_Error_Message = "Internet Access is required for this program to run correctly. " + ex2.Message + "\r\n\r\nCheck your cables and Internet access to be sure you are online.\r\n\r\nIf your system uses a proxy server, please configure it using the Proxy option below";
                picDaily.BackColor = Color.White;
                picDaily.InitialImage = null;
                good_net_access = true;
            }
            // Reached on either failure path. Application.Exit is used when a message loop is
            // running, and Environment.Exit(0) otherwise.
            if (good_net_access)
            {
                FlatDialog.MessageBoxShow("No internet access, exiting");
                Global.Add2Log(enumLogLevel.None, "Closing program - No Internet");
                if (Application.MessageLoop)
                {
                    Application.Exit();
                }
                else
                {
                    Environment.Exit(0);
                }
            }
        }

        public void refresh_imagesize()
        {
        }

        /// <summary>
        /// A square form counts as landscape. For example, resizing from 963×603 to 600×900
        /// switches to the portrait image and sets the flag, and later tall resizes change nothing.
        /// Until both images are loaded, nothing happens.
        /// </summary>
        private void LoadDailyPicture(bool OnStartup)
        {
            if (portrait_image != null && landscape_image != null)
            {
                if (using_portrait_image)
                {
                    if (Width >= Height)
                    {
                        using_portrait_image = false;
                        picDaily.Image = landscape_image;
                    }
                }
                else if (Width < Height)
                {
                    using_portrait_image = true;
                    picDaily.Image = portrait_image;
                }
            }
        }

        /// <summary>
        /// Wired to the form's Resize event in InitializeComponent.
        /// </summary>
        private void picDaily_Resize(object sender, EventArgs e)
        {
            LoadDailyPicture(OnStartup: false);
        }

        private string daily_image_name()
        {
            string[] dailyImages = new string[]
            {
                "bgd-girls", "bgd-tables", "bgd-girl", "bgd-gyros", "bgd-pool", "bgd-dining", "bgd-ski", "bgd-couple", "bgd-restaurantpainting", "bgd-family",
                "bgd-babe", "bgd-stand", "bgd-drinks", "bgd-sidewalk", "bgd-swing", "bgd-horse", "bgd-painting", "bgd-laptop", "bgd-snowmobile", "bgd-girlcard",
                "bgd-ipad", "bgd-card", "bgd-model", "bgd-baloon", "bgd-cruise", "bgd-tepee", "bgd-bbqshanty", "bgd-food", "bgd-ladyoncouch", "bgd-jetskis",
                "bgd-frontdesk", "bgd-ladyeating", "bgd-mobile", "clearbox"
            };
            return dailyImages[(int)cSharedUtilities.ConvertToJulian(DateTime.Today) % 33];
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            Global.Add2Log(enumLogLevel.HighVerbosity, "User Clicked Login Button");
            // On a failed login only the password is cleared, so the username stays for the next
            // attempt.
            if (!Global.Login(txtUsername.Text, txtPassword.Text, chkRemember.Checked))
            {
                txtPassword.Text = "";
            }
        }

        public void defineControlScaling(eOrientation orientation, int size)
        {
        }

        private void lblFontSmaller_Click(object sender, EventArgs e)
        {
        }

        private void lblFontLarger_Click(object sender, EventArgs e)
        {
        }

        private void picHorizontal_Click(object sender, EventArgs e)
        {
            pushFreezeLayout();
            Global.Current_Control_Orientation = eOrientation.horizontal;
            Global.Current_Control_Size = OrientableControls.Controls().Size;
            popFreezeLayout();
        }

        private void picVertical_Click(object sender, EventArgs e)
        {
            pushFreezeLayout();
            Global.Current_Control_Orientation = eOrientation.vertical;
            Global.Current_Control_Size = OrientableControls.Controls().Size;
            popFreezeLayout();
        }

        public override void OnEmbed()
        {
            base.OnEmbed();
            // Reloading first means credentials saved since construction are shown, not only those
            // read in the constructor.
            cSharedConfiguration.Load(true, "");
            pushFreezeLayout();
            txtUsername.Text = cSharedConfiguration.TaldeTo_Username;
            txtPassword.Text = cSharedConfiguration.TaldeTo_Password;
            chkRemember.Checked = Convert.ToBoolean(cSharedConfiguration.TaldeTo_RememberMe);
            // The label names the URL set a click would switch to, so matching the first constant
            // offers the other set.
            if (Global.TaldeTo_Trans_URL.ToLower() == "https://trans.gateway.example")
            {
                btnToggle.Text = "Toggle to Test Urls";
            }
            else
            {
                btnToggle.Text = "Toggle to Production Urls";
            }
            btnToggle.Visible = System.Diagnostics.Debugger.IsAttached;
            pnlLogin.Visible = true;
            // The timer starts only when no input already holds focus, so focus the user has
            // placed is not overridden.
            if (!txtUsername.Focused && !txtPassword.Focused && !chkRemember.Focused && !btnLogin.Focused)
            {
                tmrInitialFocus.Enabled = true;
            }
            popFreezeLayout();
        }

        private void tmrInitialFocus_Tick(object sender, EventArgs e)
        {
            // Disabling on the first tick makes the 500 ms timer a one-shot delay; an empty
            // username gets focus, otherwise the password.
            tmrInitialFocus.Enabled = false;
            if (string.IsNullOrEmpty(txtUsername.Text))
            {
                txtUsername.Focus();
            }
            else
            {
                txtPassword.Focus();
            }
        }

        private void btnToggle_Click(object sender, EventArgs e)
        {
            // The current URL is lowercased before comparing, so case differences still match.
            // Each chained assignment writes the new value into both cSharedConfiguration and
            // Global.
            if (Global.TaldeTo_Trans_URL.ToLower() == "https://trans.gateway.example")
            {
                Global.TaldeTo_Trans_URL = (cSharedConfiguration.TaldeTo_Trans_URL = "https://test.gateway.example");
                Global.TaldeTo_Stats_URL = (cSharedConfiguration.TaldeTo_Stats_URL = "https://test.gateway.example");
                Global.TaldeTo_QBServices_URL = (cSharedConfiguration.TaldeTo_Stats_URL = "https://test.gateway.example");
                btnToggle.Text = "Toggle to Production Urls";
            }
            else
            {
                Global.TaldeTo_Trans_URL = (cSharedConfiguration.TaldeTo_Trans_URL = "https://trans.gateway.example");
                Global.TaldeTo_Stats_URL = (cSharedConfiguration.TaldeTo_Stats_URL = "https://stats.gateway.example");
                Global.TaldeTo_QBServices_URL = (cSharedConfiguration.TaldeTo_Stats_URL = "https://stats.gateway.example");
                btnToggle.Text = "Toggle to Test Urls";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the timer, so disposing it stops the timer before the base form
            // is torn down.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs username, password, remember-me, login, and AcceptButton makes Enter
        /// press Login.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrInitialFocus = new System.Windows.Forms.Timer(this.components);
            this.picDaily = new System.Windows.Forms.PictureBox();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.chkRemember = new System.Windows.Forms.CheckBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.btnToggle = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picDaily)).BeginInit();
            this.pnlLogin.SuspendLayout();
            this.SuspendLayout();
            this.tmrInitialFocus.Interval = 500;
            this.tmrInitialFocus.Tick += new System.EventHandler(this.tmrInitialFocus_Tick);
            this.picDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDaily.Location = new System.Drawing.Point(0, 0);
            this.picDaily.Name = "picDaily";
            this.picDaily.Size = new System.Drawing.Size(963, 603);
            this.picDaily.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDaily.TabIndex = 13;
            this.picDaily.TabStop = false;
            this.pnlLogin.BackColor = System.Drawing.Color.LightGray;
            this.pnlLogin.Controls.Add(this.chkRemember);
            this.pnlLogin.Controls.Add(this.btnLogin);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Controls.Add(this.txtUsername);
            this.pnlLogin.Controls.Add(this.lblPassword);
            this.pnlLogin.Controls.Add(this.lblUsername);
            this.pnlLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlLogin.Location = new System.Drawing.Point(41, 47);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(362, 184);
            this.pnlLogin.TabIndex = 14;
            this.chkRemember.AutoSize = true;
            this.chkRemember.BackColor = System.Drawing.Color.Transparent;
            this.chkRemember.Font = new System.Drawing.Font("Segoe UI", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkRemember.Location = new System.Drawing.Point(25, 125);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Size = new System.Drawing.Size(154, 29);
            this.chkRemember.TabIndex = 2;
            this.chkRemember.Text = "Remember Me";
            this.chkRemember.UseVisualStyleBackColor = false;
            this.btnLogin.BackColor = System.Drawing.SystemColors.Control;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLogin.Location = new System.Drawing.Point(228, 121);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(105, 35);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Login";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(btnLogin_Click);
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPassword.Location = new System.Drawing.Point(124, 73);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(209, 33);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtUsername.Font = new System.Drawing.Font("Segoe UI", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtUsername.Location = new System.Drawing.Point(124, 25);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(209, 33);
            this.txtUsername.TabIndex = 0;
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPassword.Location = new System.Drawing.Point(21, 76);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(92, 25);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Password";
            this.lblUsername.AutoSize = true;
            this.lblUsername.BackColor = System.Drawing.Color.Transparent;
            this.lblUsername.Font = new System.Drawing.Font("Segoe UI", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblUsername.Location = new System.Drawing.Point(21, 28);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(97, 25);
            this.lblUsername.TabIndex = 5;
            this.lblUsername.Text = "Username";
            this.btnToggle.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnToggle.Location = new System.Drawing.Point(55, 550);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(220, 23);
            this.btnToggle.TabIndex = 15;
            this.btnToggle.Text = "Toggle Test/Production URLs";
            this.btnToggle.UseVisualStyleBackColor = true;
            this.btnToggle.Click += new System.EventHandler(btnToggle_Click);
            base.AcceptButton = this.btnLogin;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(963, 603);
            base.Controls.Add(this.btnToggle);
            base.Controls.Add(this.pnlLogin);
            base.Controls.Add(this.picDaily);
            base.DoubleBuffered = true;
            base.Name = "frmLogin";
            this.Text = "frmLogin";
            base.Resize += new System.EventHandler(picDaily_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picDaily)).EndInit();
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
