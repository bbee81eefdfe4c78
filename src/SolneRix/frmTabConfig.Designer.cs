namespace SolneRix
{
    partial class frmTabConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTabConfig));
            this.bSalva = new System.Windows.Forms.Button();
            this.cboPorts = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nUpDownLimite1 = new System.Windows.Forms.NumericUpDown();
            this.nUpDownLimite2 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bRefresh = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbVisualizzaOrari = new System.Windows.Forms.ComboBox();
            this.bConfigDevices = new System.Windows.Forms.Button();
            this.chkModManuale = new System.Windows.Forms.CheckBox();
            this.txtIPclock = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkLedPresent = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTipoLED = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbTipoConnessione = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkSingleFtc = new System.Windows.Forms.CheckBox();
            this.chkHideGif = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkSaveStop = new System.Windows.Forms.CheckBox();
            this.bLicenseManager = new System.Windows.Forms.Button();
            this.bCheckUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownLimite1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownLimite2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bSalva
            // 
            this.bSalva.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bSalva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalva.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSalva.ForeColor = System.Drawing.Color.White;
            this.bSalva.Location = new System.Drawing.Point(11, 363);
            this.bSalva.Name = "bSalva";
            this.bSalva.Size = new System.Drawing.Size(481, 35);
            this.bSalva.TabIndex = 17;
            this.bSalva.Text = "Salva";
            this.bSalva.UseVisualStyleBackColor = false;
            this.bSalva.Click += new System.EventHandler(this.bSalva_Click);
            // 
            // cboPorts
            // 
            this.cboPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPorts.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPorts.FormattingEnabled = true;
            this.cboPorts.Location = new System.Drawing.Point(87, 54);
            this.cboPorts.Name = "cboPorts";
            this.cboPorts.Size = new System.Drawing.Size(80, 26);
            this.cboPorts.TabIndex = 16;
            this.cboPorts.SelectedIndexChanged += new System.EventHandler(this.cboPorts_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(10, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 41);
            this.label4.TabIndex = 19;
            this.label4.Text = "Tempo MIN prova 1 [Sec]:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nUpDownLimite1
            // 
            this.nUpDownLimite1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nUpDownLimite1.Location = new System.Drawing.Point(12, 70);
            this.nUpDownLimite1.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nUpDownLimite1.Name = "nUpDownLimite1";
            this.nUpDownLimite1.Size = new System.Drawing.Size(88, 26);
            this.nUpDownLimite1.TabIndex = 20;
            this.toolTip1.SetToolTip(this.nUpDownLimite1, "Se i limiti sono impostati a 0\r\nnon verranno segnalati gli esiti\r\n");
            // 
            // nUpDownLimite2
            // 
            this.nUpDownLimite2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nUpDownLimite2.Location = new System.Drawing.Point(133, 70);
            this.nUpDownLimite2.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nUpDownLimite2.Name = "nUpDownLimite2";
            this.nUpDownLimite2.Size = new System.Drawing.Size(88, 26);
            this.nUpDownLimite2.TabIndex = 22;
            this.toolTip1.SetToolTip(this.nUpDownLimite2, "Se i limiti sono impostati a 0\r\nnon verranno segnalati gli esiti\r\n");
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(130, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 40);
            this.label1.TabIndex = 21;
            this.label1.Text = "Tempo MAX prova 2 [Sec]:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(11, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 19);
            this.label2.TabIndex = 23;
            this.label2.Text = "Porta COM:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bRefresh
            // 
            this.bRefresh.BackgroundImage = global::SolneRix.Properties.Resources.reset_icon;
            this.bRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bRefresh.FlatAppearance.BorderSize = 0;
            this.bRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bRefresh.Location = new System.Drawing.Point(185, 51);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(29, 29);
            this.bRefresh.TabIndex = 18;
            this.toolTip1.SetToolTip(this.bRefresh, "Aggiorna la lista delle porte COM\r\ndisponibili sul PC");
            this.bRefresh.UseVisualStyleBackColor = true;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(41, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 29);
            this.label3.TabIndex = 25;
            this.label3.Text = "Visualizza orari:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbVisualizzaOrari
            // 
            this.cmbVisualizzaOrari.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVisualizzaOrari.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVisualizzaOrari.FormattingEnabled = true;
            this.cmbVisualizzaOrari.Items.AddRange(new object[] {
            "NO",
            "SI"});
            this.cmbVisualizzaOrari.Location = new System.Drawing.Point(155, 16);
            this.cmbVisualizzaOrari.Name = "cmbVisualizzaOrari";
            this.cmbVisualizzaOrari.Size = new System.Drawing.Size(62, 26);
            this.cmbVisualizzaOrari.TabIndex = 24;
            // 
            // bConfigDevices
            // 
            this.bConfigDevices.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.bConfigDevices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConfigDevices.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bConfigDevices.ForeColor = System.Drawing.Color.White;
            this.bConfigDevices.Location = new System.Drawing.Point(263, 190);
            this.bConfigDevices.Name = "bConfigDevices";
            this.bConfigDevices.Size = new System.Drawing.Size(230, 35);
            this.bConfigDevices.TabIndex = 26;
            this.bConfigDevices.Text = "Configura kit prove";
            this.bConfigDevices.UseVisualStyleBackColor = false;
            this.bConfigDevices.Click += new System.EventHandler(this.bConfigDevices_Click);
            // 
            // chkModManuale
            // 
            this.chkModManuale.AutoSize = true;
            this.chkModManuale.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkModManuale.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkModManuale.Location = new System.Drawing.Point(30, 57);
            this.chkModManuale.Name = "chkModManuale";
            this.chkModManuale.Size = new System.Drawing.Size(187, 20);
            this.chkModManuale.TabIndex = 27;
            this.chkModManuale.Text = "Software modalità manuale:";
            this.chkModManuale.UseVisualStyleBackColor = true;
            // 
            // txtIPclock
            // 
            this.txtIPclock.Font = new System.Drawing.Font("Arial", 12F);
            this.txtIPclock.Location = new System.Drawing.Point(87, 92);
            this.txtIPclock.Name = "txtIPclock";
            this.txtIPclock.Size = new System.Drawing.Size(127, 26);
            this.txtIPclock.TabIndex = 28;
            this.txtIPclock.Text = "255.255.255.255";
            this.txtIPclock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(11, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 19);
            this.label5.TabIndex = 29;
            this.label5.Text = "Indirizzo IP:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkLedPresent);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbTipoLED);
            this.groupBox1.Controls.Add(this.txtIPclock);
            this.groupBox1.Controls.Add(this.bRefresh);
            this.groupBox1.Controls.Add(this.cboPorts);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(262, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 162);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tabellone LED";
            // 
            // chkLedPresent
            // 
            this.chkLedPresent.AutoSize = true;
            this.chkLedPresent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkLedPresent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLedPresent.Location = new System.Drawing.Point(91, 20);
            this.chkLedPresent.Name = "chkLedPresent";
            this.chkLedPresent.Size = new System.Drawing.Size(123, 20);
            this.chkLedPresent.TabIndex = 35;
            this.chkLedPresent.Text = "Abilita tabellone:";
            this.chkLedPresent.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(11, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 19);
            this.label7.TabIndex = 31;
            this.label7.Text = "Tipologia:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTipoLED
            // 
            this.cmbTipoLED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoLED.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoLED.FormattingEnabled = true;
            this.cmbTipoLED.Items.AddRange(new object[] {
            "4 Cifre",
            "6 Cifre"});
            this.cmbTipoLED.Location = new System.Drawing.Point(87, 126);
            this.cmbTipoLED.Name = "cmbTipoLED";
            this.cmbTipoLED.Size = new System.Drawing.Size(127, 26);
            this.cmbTipoLED.TabIndex = 30;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nUpDownLimite2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.nUpDownLimite1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(11, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 112);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Prove";
            // 
            // cmbTipoConnessione
            // 
            this.cmbTipoConnessione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoConnessione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoConnessione.FormattingEnabled = true;
            this.cmbTipoConnessione.Items.AddRange(new object[] {
            "Wi-Fi",
            "Cavo Ethernet"});
            this.cmbTipoConnessione.Location = new System.Drawing.Point(12, 28);
            this.cmbTipoConnessione.Name = "cmbTipoConnessione";
            this.cmbTipoConnessione.Size = new System.Drawing.Size(196, 26);
            this.cmbTipoConnessione.TabIndex = 32;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(198, 29);
            this.label6.TabIndex = 33;
            this.label6.Text = "Metodo di connessione apparati:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkSingleFtc
            // 
            this.chkSingleFtc.AutoSize = true;
            this.chkSingleFtc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSingleFtc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSingleFtc.Location = new System.Drawing.Point(23, 83);
            this.chkSingleFtc.Name = "chkSingleFtc";
            this.chkSingleFtc.Size = new System.Drawing.Size(194, 20);
            this.chkSingleFtc.TabIndex = 34;
            this.chkSingleFtc.Text = "Pertenza e arrivo coincidenti:";
            this.toolTip1.SetToolTip(this.chkSingleFtc, "Se abilitato la prova 1 diventa con partenza e arrivo coincidenti.\r\nLa fotocellula di riferimento rimane la numero 2.");
            this.chkSingleFtc.UseVisualStyleBackColor = true;
            // 
            // chkHideGif
            // 
            this.chkHideGif.AutoSize = true;
            this.chkHideGif.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHideGif.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHideGif.Location = new System.Drawing.Point(57, 109);
            this.chkHideGif.Name = "chkHideGif";
            this.chkHideGif.Size = new System.Drawing.Size(160, 20);
            this.chkHideGif.TabIndex = 35;
            this.chkHideGif.Text = "Nascondi GIF animata:";
            this.chkHideGif.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkSaveStop);
            this.groupBox3.Controls.Add(this.chkHideGif);
            this.groupBox3.Controls.Add(this.chkSingleFtc);
            this.groupBox3.Controls.Add(this.chkModManuale);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cmbVisualizzaOrari);
            this.groupBox3.Location = new System.Drawing.Point(11, 183);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(229, 174);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Generali";
            // 
            // chkSaveStop
            // 
            this.chkSaveStop.AutoSize = true;
            this.chkSaveStop.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSaveStop.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSaveStop.Location = new System.Drawing.Point(102, 135);
            this.chkSaveStop.Name = "chkSaveStop";
            this.chkSaveStop.Size = new System.Drawing.Size(115, 20);
            this.chkSaveStop.TabIndex = 36;
            this.chkSaveStop.Text = "Salva allo stop:";
            this.toolTip1.SetToolTip(this.chkSaveStop, "Interrompe immediatamente la sessione alla pressione dello stop");
            this.chkSaveStop.UseVisualStyleBackColor = true;
            // 
            // bLicenseManager
            // 
            this.bLicenseManager.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.bLicenseManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLicenseManager.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bLicenseManager.ForeColor = System.Drawing.Color.White;
            this.bLicenseManager.Location = new System.Drawing.Point(263, 241);
            this.bLicenseManager.Name = "bLicenseManager";
            this.bLicenseManager.Size = new System.Drawing.Size(230, 35);
            this.bLicenseManager.TabIndex = 37;
            this.bLicenseManager.Text = "Gestione licenza";
            this.bLicenseManager.UseVisualStyleBackColor = false;
            this.bLicenseManager.Click += new System.EventHandler(this.bLicenseManager_Click);
            // 
            // bCheckUpdate
            // 
            this.bCheckUpdate.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.bCheckUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCheckUpdate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCheckUpdate.ForeColor = System.Drawing.Color.White;
            this.bCheckUpdate.Location = new System.Drawing.Point(263, 292);
            this.bCheckUpdate.Name = "bCheckUpdate";
            this.bCheckUpdate.Size = new System.Drawing.Size(230, 35);
            this.bCheckUpdate.TabIndex = 38;
            this.bCheckUpdate.Text = "Controlla aggiornamenti";
            this.bCheckUpdate.UseVisualStyleBackColor = false;
            this.bCheckUpdate.Click += new System.EventHandler(this.bCheckUpdate_Click);
            // 
            // frmTabConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(505, 410);
            this.Controls.Add(this.bCheckUpdate);
            this.Controls.Add(this.bLicenseManager);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmbTipoConnessione);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bConfigDevices);
            this.Controls.Add(this.bSalva);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTabConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settaggi";
            this.Load += new System.EventHandler(this.frmTabConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownLimite1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownLimite2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button bRefresh;
        private System.Windows.Forms.Button bSalva;
        private System.Windows.Forms.ComboBox cboPorts;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nUpDownLimite1;
        private System.Windows.Forms.NumericUpDown nUpDownLimite2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbVisualizzaOrari;
        private System.Windows.Forms.Button bConfigDevices;
        private System.Windows.Forms.CheckBox chkModManuale;
        private System.Windows.Forms.TextBox txtIPclock;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbTipoConnessione;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkSingleFtc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbTipoLED;
        private System.Windows.Forms.CheckBox chkHideGif;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkLedPresent;
        private System.Windows.Forms.CheckBox chkSaveStop;
        private System.Windows.Forms.Button bLicenseManager;
        private System.Windows.Forms.Button bCheckUpdate;
    }
}
