namespace ai_negoce
{
    partial class downloading_runtime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(downloading_runtime));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBarPlus1 = new ProgressBarPlus();
            this.sizeOfFile = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 244);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Téléchargement de \"RUNTIME19.rar\"";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-45, -19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(393, 302);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // progressBarPlus1
            // 
            this.progressBarPlus1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.progressBarPlus1.ChannelColor = System.Drawing.Color.LightSteelBlue;
            this.progressBarPlus1.ChannelHeight = 6;
            this.progressBarPlus1.ForeBackColor = System.Drawing.Color.Tomato;
            this.progressBarPlus1.ForeColor = System.Drawing.Color.AliceBlue;
            this.progressBarPlus1.Location = new System.Drawing.Point(-2, 277);
            this.progressBarPlus1.Name = "progressBarPlus1";
            this.progressBarPlus1.ShowMaximun = false;
            this.progressBarPlus1.ShowValue = TextPosition.Sliding;
            this.progressBarPlus1.Size = new System.Drawing.Size(302, 23);
            this.progressBarPlus1.SliderColor = System.Drawing.Color.RoyalBlue;
            this.progressBarPlus1.SliderHeight = 10;
            this.progressBarPlus1.Step = 1;
            this.progressBarPlus1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarPlus1.SymbolAfter = "%";
            this.progressBarPlus1.SymbolBefore = " ";
            this.progressBarPlus1.TabIndex = 4;
            // 
            // sizeOfFile
            // 
            this.sizeOfFile.AutoSize = true;
            this.sizeOfFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sizeOfFile.Location = new System.Drawing.Point(2, 264);
            this.sizeOfFile.Name = "sizeOfFile";
            this.sizeOfFile.Size = new System.Drawing.Size(0, 15);
            this.sizeOfFile.TabIndex = 5;
            // 
            // downloading_runtime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarPlus1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sizeOfFile);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "downloading_runtime";
            this.Opacity = 0.9D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "downloading_runtime";
            this.Load += new System.EventHandler(this.downloading_runtime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ProgressBarPlus progressBarPlus1;
        private System.Windows.Forms.Label sizeOfFile;
    }
}
