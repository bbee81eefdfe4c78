namespace SolneRix
{
    partial class frmLicenseRequestLoad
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTabConfig));
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodiceRichiesta = new System.Windows.Forms.TextBox();
            this.bCaricaLicenza = new System.Windows.Forms.Button();
            this.lblEsito = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(481, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Codice di richiesta licenza di questo PC:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCodiceRichiesta
            // 
            this.txtCodiceRichiesta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodiceRichiesta.Location = new System.Drawing.Point(11, 38);
            this.txtCodiceRichiesta.Name = "txtCodiceRichiesta";
            this.txtCodiceRichiesta.ReadOnly = true;
            this.txtCodiceRichiesta.Size = new System.Drawing.Size(481, 26);
            this.txtCodiceRichiesta.TabIndex = 1;
            // 
            // bCaricaLicenza
            // 
            this.bCaricaLicenza.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bCaricaLicenza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCaricaLicenza.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCaricaLicenza.ForeColor = System.Drawing.Color.White;
            this.bCaricaLicenza.Location = new System.Drawing.Point(11, 80);
            this.bCaricaLicenza.Name = "bCaricaLicenza";
            this.bCaricaLicenza.Size = new System.Drawing.Size(481, 35);
            this.bCaricaLicenza.TabIndex = 2;
            this.bCaricaLicenza.Text = "Carica file licenza";
            this.bCaricaLicenza.UseVisualStyleBackColor = false;
            this.bCaricaLicenza.Click += new System.EventHandler(this.bCaricaLicenza_Click);
            // 
            // lblEsito
            // 
            this.lblEsito.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEsito.ForeColor = System.Drawing.Color.Black;
            this.lblEsito.Location = new System.Drawing.Point(11, 125);
            this.lblEsito.Name = "lblEsito";
            this.lblEsito.Size = new System.Drawing.Size(481, 20);
            this.lblEsito.TabIndex = 3;
            this.lblEsito.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmLicenseRequestLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(505, 155);
            this.Controls.Add(this.lblEsito);
            this.Controls.Add(this.bCaricaLicenza);
            this.Controls.Add(this.txtCodiceRichiesta);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseRequestLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione licenza";
            this.Load += new System.EventHandler(this.frmLicenseRequestLoad_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodiceRichiesta;
        private System.Windows.Forms.Button bCaricaLicenza;
        private System.Windows.Forms.Label lblEsito;
    }
}
