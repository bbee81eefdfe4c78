namespace SolneRix
{
    partial class frmMain
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picStatusPartenza = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picStatusArrivo = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMO = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bStartProva = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.bOpenTabSettings = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.picMoto = new System.Windows.Forms.PictureBox();
            this.pnlArrivo = new System.Windows.Forms.Panel();
            this.lblA = new System.Windows.Forms.Label();
            this.pnlPartenza = new System.Windows.Forms.Panel();
            this.lblP = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTempoTotale = new System.Windows.Forms.Label();
            this.bStampaProva = new System.Windows.Forms.Button();
            this.lstStoricoProve = new System.Windows.Forms.ListView();
            this.label6 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bOpenProve = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cmbSelezioneProva = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblManuale = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblConnessione = new System.Windows.Forms.Label();
            this.lblTipoConnessione = new System.Windows.Forms.Label();
            this.lbllicenseexpiredate = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusPartenza)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusArrivo)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMoto)).BeginInit();
            this.pnlArrivo.SuspendLayout();
            this.pnlPartenza.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNome
            // 
            this.txtNome.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.txtNome.Location = new System.Drawing.Point(185, 38);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(301, 35);
            this.txtNome.TabIndex = 0;
            // 
            // txtCognome
            // 
            this.txtCognome.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.txtCognome.Location = new System.Drawing.Point(185, 79);
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(301, 35);
            this.txtCognome.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(23, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 58);
            this.label1.TabIndex = 3;
            this.label1.Text = "Postazione\r\nPartenza";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(23, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 58);
            this.label2.TabIndex = 5;
            this.label2.Text = "Postazione \r\nArrivo";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.picStatusPartenza);
            this.panel1.Location = new System.Drawing.Point(12, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(246, 77);
            this.panel1.TabIndex = 6;
            // 
            // picStatusPartenza
            // 
            this.picStatusPartenza.Image = ((System.Drawing.Image)(resources.GetObject("picStatusPartenza.Image")));
            this.picStatusPartenza.Location = new System.Drawing.Point(174, 13);
            this.picStatusPartenza.Name = "picStatusPartenza";
            this.picStatusPartenza.Size = new System.Drawing.Size(50, 50);
            this.picStatusPartenza.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatusPartenza.TabIndex = 2;
            this.picStatusPartenza.TabStop = false;
            this.toolTip1.SetToolTip(this.picStatusPartenza, "Stato di connessione della postazione di partenza");
            this.picStatusPartenza.Click += new System.EventHandler(this.picStatusPartenza_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.picStatusArrivo);
            this.panel2.Location = new System.Drawing.Point(12, 176);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 77);
            this.panel2.TabIndex = 7;
            // 
            // picStatusArrivo
            // 
            this.picStatusArrivo.Image = global::SolneRix.Properties.Resources.warning;
            this.picStatusArrivo.Location = new System.Drawing.Point(174, 13);
            this.picStatusArrivo.Name = "picStatusArrivo";
            this.picStatusArrivo.Size = new System.Drawing.Size(50, 50);
            this.picStatusArrivo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatusArrivo.TabIndex = 4;
            this.picStatusArrivo.TabStop = false;
            this.toolTip1.SetToolTip(this.picStatusArrivo, "Stato di connessione della postazione di arrivo");
            this.picStatusArrivo.Click += new System.EventHandler(this.picStatusPartenza_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(104)))), ((int)(((byte)(125)))));
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtMO);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtNome);
            this.panel3.Controls.Add(this.txtCognome);
            this.panel3.Location = new System.Drawing.Point(269, 91);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(508, 166);
            this.panel3.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(36, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(143, 29);
            this.label7.TabIndex = 8;
            this.label7.Text = "M.O.";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMO
            // 
            this.txtMO.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.txtMO.Location = new System.Drawing.Point(185, 120);
            this.txtMO.Name = "txtMO";
            this.txtMO.Size = new System.Drawing.Size(301, 35);
            this.txtMO.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(36, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(143, 29);
            this.label5.TabIndex = 6;
            this.label5.Text = "Cognome";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(36, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 29);
            this.label4.TabIndex = 5;
            this.label4.Text = "Nome";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(23, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 29);
            this.label3.TabIndex = 4;
            this.label3.Text = "Dati anagrafici";
            // 
            // bStartProva
            // 
            this.bStartProva.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bStartProva.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(174)))), ((int)(((byte)(136)))));
            this.bStartProva.Enabled = false;
            this.bStartProva.FlatAppearance.BorderSize = 0;
            this.bStartProva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bStartProva.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bStartProva.ForeColor = System.Drawing.Color.Transparent;
            this.bStartProva.Location = new System.Drawing.Point(12, 458);
            this.bStartProva.Name = "bStartProva";
            this.bStartProva.Size = new System.Drawing.Size(765, 51);
            this.bStartProva.TabIndex = 9;
            this.bStartProva.Text = "START PROVA";
            this.bStartProva.UseVisualStyleBackColor = false;
            this.bStartProva.Click += new System.EventHandler(this.bStartProva_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.panel4.Controls.Add(this.bOpenTabSettings);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Location = new System.Drawing.Point(12, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(765, 79);
            this.panel4.TabIndex = 11;
            // 
            // bOpenTabSettings
            // 
            this.bOpenTabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOpenTabSettings.BackColor = System.Drawing.Color.Transparent;
            this.bOpenTabSettings.BackgroundImage = global::SolneRix.Properties.Resources.settings_white;
            this.bOpenTabSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bOpenTabSettings.FlatAppearance.BorderSize = 0;
            this.bOpenTabSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOpenTabSettings.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bOpenTabSettings.ForeColor = System.Drawing.Color.Transparent;
            this.bOpenTabSettings.Location = new System.Drawing.Point(737, 3);
            this.bOpenTabSettings.Name = "bOpenTabSettings";
            this.bOpenTabSettings.Size = new System.Drawing.Size(25, 25);
            this.bOpenTabSettings.TabIndex = 17;
            this.toolTip1.SetToolTip(this.bOpenTabSettings, "Apri settaggi ");
            this.bOpenTabSettings.UseVisualStyleBackColor = false;
            this.bOpenTabSettings.Click += new System.EventHandler(this.bOpenTabSettings_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.pictureBox2.Image = global::SolneRix.Properties.Resources.logo_scritta_chiara;
            this.pictureBox2.Location = new System.Drawing.Point(26, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(339, 79);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.picMoto);
            this.panel5.Controls.Add(this.pnlArrivo);
            this.panel5.Controls.Add(this.pnlPartenza);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.lblTempoTotale);
            this.panel5.Location = new System.Drawing.Point(12, 311);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(765, 141);
            this.panel5.TabIndex = 12;
            // 
            // picMoto
            // 
            this.picMoto.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picMoto.Image = ((System.Drawing.Image)(resources.GetObject("picMoto.Image")));
            this.picMoto.Location = new System.Drawing.Point(250, 9);
            this.picMoto.Name = "picMoto";
            this.picMoto.Size = new System.Drawing.Size(258, 32);
            this.picMoto.TabIndex = 20;
            this.picMoto.TabStop = false;
            this.picMoto.Visible = false;
            // 
            // pnlArrivo
            // 
            this.pnlArrivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlArrivo.BackColor = System.Drawing.Color.White;
            this.pnlArrivo.BackgroundImage = global::SolneRix.Properties.Resources.round_red;
            this.pnlArrivo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlArrivo.Controls.Add(this.lblA);
            this.pnlArrivo.Location = new System.Drawing.Point(618, 15);
            this.pnlArrivo.Name = "pnlArrivo";
            this.pnlArrivo.Size = new System.Drawing.Size(120, 120);
            this.pnlArrivo.TabIndex = 19;
            this.toolTip1.SetToolTip(this.pnlArrivo, "Premi per stop manuale");
            this.pnlArrivo.Click += new System.EventHandler(this.pnlArrivo_Click);
            // 
            // lblA
            // 
            this.lblA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblA.BackColor = System.Drawing.Color.Transparent;
            this.lblA.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA.ForeColor = System.Drawing.Color.White;
            this.lblA.Location = new System.Drawing.Point(3, 48);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(114, 29);
            this.lblA.TabIndex = 14;
            this.lblA.Text = "ARRIVO";
            this.lblA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblA, "Premi per stop manuale");
            this.lblA.Click += new System.EventHandler(this.pnlArrivo_Click);
            // 
            // pnlPartenza
            // 
            this.pnlPartenza.BackColor = System.Drawing.Color.White;
            this.pnlPartenza.BackgroundImage = global::SolneRix.Properties.Resources.round_red;
            this.pnlPartenza.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlPartenza.Controls.Add(this.lblP);
            this.pnlPartenza.Location = new System.Drawing.Point(26, 15);
            this.pnlPartenza.Name = "pnlPartenza";
            this.pnlPartenza.Size = new System.Drawing.Size(120, 120);
            this.pnlPartenza.TabIndex = 18;
            this.pnlPartenza.Click += new System.EventHandler(this.pnlPartenza_Click);
            // 
            // lblP
            // 
            this.lblP.BackColor = System.Drawing.Color.Transparent;
            this.lblP.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblP.ForeColor = System.Drawing.Color.White;
            this.lblP.Location = new System.Drawing.Point(3, 46);
            this.lblP.Name = "lblP";
            this.lblP.Size = new System.Drawing.Size(114, 29);
            this.lblP.TabIndex = 12;
            this.lblP.Text = "PARTENZA";
            this.lblP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblP.Click += new System.EventHandler(this.pnlPartenza_Click);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(290, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(185, 29);
            this.label9.TabIndex = 17;
            this.label9.Text = "TEMPO TRASCORSO";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTempoTotale
            // 
            this.lblTempoTotale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTempoTotale.Font = new System.Drawing.Font("Arial", 68.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempoTotale.ForeColor = System.Drawing.Color.Black;
            this.lblTempoTotale.Location = new System.Drawing.Point(176, 48);
            this.lblTempoTotale.Name = "lblTempoTotale";
            this.lblTempoTotale.Size = new System.Drawing.Size(426, 92);
            this.lblTempoTotale.TabIndex = 15;
            this.lblTempoTotale.Text = "00.00";
            this.lblTempoTotale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bStampaProva
            // 
            this.bStampaProva.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bStampaProva.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(104)))), ((int)(((byte)(125)))));
            this.bStampaProva.FlatAppearance.BorderSize = 0;
            this.bStampaProva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bStampaProva.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bStampaProva.ForeColor = System.Drawing.Color.Transparent;
            this.bStampaProva.Location = new System.Drawing.Point(11, 661);
            this.bStampaProva.Name = "bStampaProva";
            this.bStampaProva.Size = new System.Drawing.Size(765, 51);
            this.bStampaProva.TabIndex = 13;
            this.bStampaProva.Text = "STAMPA RISULTATI";
            this.bStampaProva.UseVisualStyleBackColor = false;
            this.bStampaProva.Click += new System.EventHandler(this.bStampaProva_Click);
            // 
            // lstStoricoProve
            // 
            this.lstStoricoProve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstStoricoProve.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstStoricoProve.HideSelection = false;
            this.lstStoricoProve.Location = new System.Drawing.Point(12, 545);
            this.lstStoricoProve.Name = "lstStoricoProve";
            this.lstStoricoProve.Size = new System.Drawing.Size(765, 110);
            this.lstStoricoProve.TabIndex = 14;
            this.lstStoricoProve.UseCompatibleStateImageBehavior = false;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(13, 514);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 29);
            this.label6.TabIndex = 15;
            this.label6.Text = "ELENCO PROVE";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bOpenProve
            // 
            this.bOpenProve.BackColor = System.Drawing.Color.Transparent;
            this.bOpenProve.BackgroundImage = global::SolneRix.Properties.Resources.folder;
            this.bOpenProve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bOpenProve.FlatAppearance.BorderSize = 0;
            this.bOpenProve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOpenProve.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bOpenProve.ForeColor = System.Drawing.Color.Transparent;
            this.bOpenProve.Location = new System.Drawing.Point(170, 513);
            this.bOpenProve.Name = "bOpenProve";
            this.bOpenProve.Size = new System.Drawing.Size(34, 29);
            this.bOpenProve.TabIndex = 16;
            this.toolTip1.SetToolTip(this.bOpenProve, "Apri directory pdf");
            this.bOpenProve.UseVisualStyleBackColor = false;
            this.bOpenProve.Click += new System.EventHandler(this.bOpenProve_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(676, 716);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(100, 13);
            this.lblVersion.TabIndex = 17;
            this.lblVersion.Text = "V. 2.0.0.1";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSelezioneProva
            // 
            this.cmbSelezioneProva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSelezioneProva.BackColor = System.Drawing.Color.White;
            this.cmbSelezioneProva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelezioneProva.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelezioneProva.FormattingEnabled = true;
            this.cmbSelezioneProva.Items.AddRange(new object[] {
            "PROVA 1",
            "PROVA 2"});
            this.cmbSelezioneProva.Location = new System.Drawing.Point(531, 4);
            this.cmbSelezioneProva.Name = "cmbSelezioneProva";
            this.cmbSelezioneProva.Size = new System.Drawing.Size(212, 42);
            this.cmbSelezioneProva.TabIndex = 18;
            this.cmbSelezioneProva.SelectedIndexChanged += new System.EventHandler(this.cmbSelezioneProva_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label8.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(313, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(212, 29);
            this.label8.TabIndex = 19;
            this.label8.Text = "Selezione prova:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(104)))), ((int)(((byte)(125)))));
            this.panel6.Controls.Add(this.lblManuale);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.cmbSelezioneProva);
            this.panel6.Location = new System.Drawing.Point(11, 259);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(766, 50);
            this.panel6.TabIndex = 20;
            // 
            // lblManuale
            // 
            this.lblManuale.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.lblManuale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(182)))), ((int)(((byte)(15)))));
            this.lblManuale.Location = new System.Drawing.Point(8, 11);
            this.lblManuale.Name = "lblManuale";
            this.lblManuale.Size = new System.Drawing.Size(272, 29);
            this.lblManuale.TabIndex = 20;
            this.lblManuale.Text = "MODALITA\' MANUALE";
            this.lblManuale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Location = new System.Drawing.Point(8, 715);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "www.timing-vendor.example";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConnessione
            // 
            this.lblConnessione.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConnessione.ForeColor = System.Drawing.Color.Black;
            this.lblConnessione.Location = new System.Drawing.Point(417, 716);
            this.lblConnessione.Name = "lblConnessione";
            this.lblConnessione.Size = new System.Drawing.Size(134, 13);
            this.lblConnessione.TabIndex = 22;
            this.lblConnessione.Text = "Tipo di collegamento:";
            this.lblConnessione.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTipoConnessione
            // 
            this.lblTipoConnessione.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTipoConnessione.ForeColor = System.Drawing.Color.Black;
            this.lblTipoConnessione.Location = new System.Drawing.Point(552, 716);
            this.lblTipoConnessione.Name = "lblTipoConnessione";
            this.lblTipoConnessione.Size = new System.Drawing.Size(88, 13);
            this.lblTipoConnessione.TabIndex = 23;
            this.lblTipoConnessione.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbllicenseexpiredate
            // 
            this.lbllicenseexpiredate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbllicenseexpiredate.ForeColor = System.Drawing.Color.DimGray;
            this.lbllicenseexpiredate.Location = new System.Drawing.Point(141, 715);
            this.lbllicenseexpiredate.Name = "lbllicenseexpiredate";
            this.lbllicenseexpiredate.Size = new System.Drawing.Size(205, 13);
            this.lbllicenseexpiredate.TabIndex = 24;
            this.lbllicenseexpiredate.Text = "Scadenza licenza:";
            this.lbllicenseexpiredate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(788, 731);
            this.Controls.Add(this.lbllicenseexpiredate);
            this.Controls.Add(this.lblTipoConnessione);
            this.Controls.Add(this.lblConnessione);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.bOpenProve);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lstStoricoProve);
            this.Controls.Add(this.bStampaProva);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.bStartProva);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(804, 768);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelmeTra Opti Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusPartenza)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusArrivo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMoto)).EndInit();
            this.pnlArrivo.ResumeLayout(false);
            this.pnlPartenza.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.PictureBox picStatusPartenza;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picStatusArrivo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bStartProva;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblTempoTotale;
        private System.Windows.Forms.Button bStampaProva;
        private System.Windows.Forms.ListView lstStoricoProve;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button bOpenProve;
        public System.Windows.Forms.Label lblA;
        public System.Windows.Forms.Label lblP;
        private System.Windows.Forms.Panel pnlPartenza;
        private System.Windows.Forms.Panel pnlArrivo;
        private System.Windows.Forms.PictureBox picMoto;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMO;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.ComboBox cmbSelezioneProva;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button bOpenTabSettings;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblManuale;
        private System.Windows.Forms.Label lblConnessione;
        private System.Windows.Forms.Label lblTipoConnessione;
        private System.Windows.Forms.Label lbllicenseexpiredate;
    }
}
