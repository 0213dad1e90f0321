namespace MKE
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox Young;
        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.TextBox nu;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox density;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Young = new System.Windows.Forms.TextBox();
            this.Start = new System.Windows.Forms.Button();
            this.nu = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.density = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Young
            // 
            this.Young.Location = new System.Drawing.Point(23, 24);
            this.Young.Name = "Young";
            this.Young.Size = new System.Drawing.Size(127, 20);
            this.Young.TabIndex = 0;
            this.Young.Tag = "";
            this.Young.Text = "модуль Юнга";
            this.Young.TextChanged += new System.EventHandler(this.Young_TextChanged);
            // 
            // Start
            // 
            this.Start.BackColor = System.Drawing.Color.Lime;
            this.Start.Location = new System.Drawing.Point(23, 189);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(75, 23);
            this.Start.TabIndex = 1;
            this.Start.Text = "Start";
            this.Start.UseVisualStyleBackColor = false;
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // nu
            // 
            this.nu.Location = new System.Drawing.Point(23, 69);
            this.nu.Name = "nu";
            this.nu.Size = new System.Drawing.Size(127, 20);
            this.nu.TabIndex = 2;
            this.nu.Text = "коэффициент Пуассона";
            this.nu.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pictureBox1.Location = new System.Drawing.Point(184, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 500);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // density
            // 
            this.density.Location = new System.Drawing.Point(23, 123);
            this.density.Name = "density";
            this.density.Size = new System.Drawing.Size(127, 20);
            this.density.TabIndex = 4;
            this.density.Text = "Плотность";
            this.density.TextChanged += new System.EventHandler(this.textBox1_TextChanged_1);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 571);
            this.Controls.Add(this.density);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.nu);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.Young);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
