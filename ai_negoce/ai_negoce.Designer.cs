namespace ai_negoce
{
    partial class ai_negoce
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ai_negoce));
            this.msgLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.endingLabel = new System.Windows.Forms.Label();
            this.endingButton = new System.Windows.Forms.Button();
            this.percentLabel = new System.Windows.Forms.Label();
            this.netFrameworkCheck = new System.Windows.Forms.CheckBox();
            this.VisualCPPCheck = new System.Windows.Forms.CheckBox();
            this.pbRuntimeCheck = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // msgLabel
            // 
            this.msgLabel.AutoSize = true;
            this.msgLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msgLabel.Location = new System.Drawing.Point(227, 76);
            this.msgLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new System.Drawing.Size(369, 165);
            this.msgLabel.TabIndex = 5;
            this.msgLabel.Text = "Veuillez patienter,\r\n\"AI-Negoce\" se prépare à être utilisé.\r\n\r\n\r\n\r\n\r\n\r\n\r\n*Un mes" +
    "sage sera affiché avec un bouton \"Oui\" et \"Non\" \r\npour obtenir les droits d\'admin" +
    "istrateur.\r\nCliquez sur \"Oui\".";
            this.msgLabel.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(-1, 353);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Maximum = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(560, 19);
            this.progressBar1.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-33, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(317, 371);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // endingLabel
            // 
            this.endingLabel.AutoSize = true;
            this.endingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endingLabel.Location = new System.Drawing.Point(37, 313);
            this.endingLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.endingLabel.Name = "endingLabel";
            this.endingLabel.Size = new System.Drawing.Size(217, 30);
            this.endingLabel.TabIndex = 6;
            this.endingLabel.Text = "Merci pour votre patience,\r\nMise à jour terminé avec succès.";
            this.endingLabel.Visible = false;
            // 
            // endingButton
            // 
            this.endingButton.Enabled = false;
            this.endingButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endingButton.Location = new System.Drawing.Point(266, 328);
            this.endingButton.Margin = new System.Windows.Forms.Padding(2);
            this.endingButton.Name = "endingButton";
            this.endingButton.Size = new System.Drawing.Size(87, 23);
            this.endingButton.TabIndex = 7;
            this.endingButton.Text = "Terminer";
            this.endingButton.UseVisualStyleBackColor = true;
            this.endingButton.Click += new System.EventHandler(this.endingButton_Click);
            // 
            // percentLabel
            // 
            this.percentLabel.AutoSize = true;
            this.percentLabel.BackColor = System.Drawing.Color.Transparent;
            this.percentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.percentLabel.Location = new System.Drawing.Point(560, 353);
            this.percentLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.percentLabel.Name = "percentLabel";
            this.percentLabel.Size = new System.Drawing.Size(35, 15);
            this.percentLabel.TabIndex = 8;
            this.percentLabel.Text = " 0 %";
            // 
            // netFrameworkCheck
            // 
            this.netFrameworkCheck.AutoSize = true;
            this.netFrameworkCheck.Location = new System.Drawing.Point(280, 116);
            this.netFrameworkCheck.Margin = new System.Windows.Forms.Padding(2);
            this.netFrameworkCheck.Name = "netFrameworkCheck";
            this.netFrameworkCheck.Size = new System.Drawing.Size(164, 17);
            this.netFrameworkCheck.TabIndex = 9;
            this.netFrameworkCheck.Text = "Microsoft .NET Framework 4 ";
            this.netFrameworkCheck.UseVisualStyleBackColor = true;
            // 
            // VisualCPPCheck
            // 
            this.VisualCPPCheck.AutoSize = true;
            this.VisualCPPCheck.Location = new System.Drawing.Point(280, 142);
            this.VisualCPPCheck.Margin = new System.Windows.Forms.Padding(2);
            this.VisualCPPCheck.Name = "VisualCPPCheck";
            this.VisualCPPCheck.Size = new System.Drawing.Size(149, 17);
            this.VisualCPPCheck.TabIndex = 10;
            this.VisualCPPCheck.Text = "Microsoft Visual C++ 2010";
            this.VisualCPPCheck.UseVisualStyleBackColor = true;
            // 
            // pbRuntimeCheck
            // 
            this.pbRuntimeCheck.AutoSize = true;
            this.pbRuntimeCheck.Location = new System.Drawing.Point(280, 168);
            this.pbRuntimeCheck.Margin = new System.Windows.Forms.Padding(2);
            this.pbRuntimeCheck.Name = "pbRuntimeCheck";
            this.pbRuntimeCheck.Size = new System.Drawing.Size(156, 17);
            this.pbRuntimeCheck.TabIndex = 11;
            this.pbRuntimeCheck.Text = "Powerbuilder 2019 Runtime";
            this.pbRuntimeCheck.UseVisualStyleBackColor = true;
            // 
            // ai_negoce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 371);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.percentLabel);
            this.Controls.Add(this.pbRuntimeCheck);
            this.Controls.Add(this.VisualCPPCheck);
            this.Controls.Add(this.netFrameworkCheck);
            this.Controls.Add(this.endingButton);
            this.Controls.Add(this.endingLabel);
            this.Controls.Add(this.msgLabel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ai_negoce";
            this.Opacity = 0.9D;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ai-negoce";
            this.Load += new System.EventHandler(this.ai_negoce_Load);
            this.Shown += new System.EventHandler(this.ai_negoce_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label msgLabel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label endingLabel;
        private System.Windows.Forms.Button endingButton;
        private System.Windows.Forms.Label percentLabel;
        private System.Windows.Forms.CheckBox netFrameworkCheck;
        private System.Windows.Forms.CheckBox VisualCPPCheck;
        private System.Windows.Forms.CheckBox pbRuntimeCheck;
    }
}
