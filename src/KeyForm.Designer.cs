namespace KeyTest
{
    partial class KeyForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_Key = new System.Windows.Forms.TextBox();
            this.button_Fail = new System.Windows.Forms.Button();
            this.label_Result = new System.Windows.Forms.Label();
            this.label_Notice = new System.Windows.Forms.Label();
            this.timer_Timeout = new System.Windows.Forms.Timer(this.components);
            this.pictureBox_VDOWN = new System.Windows.Forms.PictureBox();
            this.pictureBox_VUP = new System.Windows.Forms.PictureBox();
            this.pictureBox_HOME = new System.Windows.Forms.PictureBox();
            this.pictureBox_Show = new System.Windows.Forms.PictureBox();
            this.progressBar_HOME = new System.Windows.Forms.ProgressBar();
            this.progressBar_VUP = new System.Windows.Forms.ProgressBar();
            this.progressBar_VDOWN = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VDOWN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HOME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Show)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Enabled = false;
            this.button_Cancel.Font = new System.Drawing.Font("SimHei", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Cancel.Location = new System.Drawing.Point(859, 633);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(200, 80);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.TabStop = false;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Visible = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // textBox_Key
            // 
            this.textBox_Key.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_Key.Location = new System.Drawing.Point(58, 332);
            this.textBox_Key.Multiline = true;
            this.textBox_Key.Name = "textBox_Key";
            this.textBox_Key.Size = new System.Drawing.Size(137, 52);
            this.textBox_Key.TabIndex = 0;
            this.textBox_Key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Key_KeyDown);
            // 
            // button_Fail
            // 
            this.button_Fail.Enabled = false;
            this.button_Fail.Font = new System.Drawing.Font("SimHei", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Fail.ForeColor = System.Drawing.Color.Red;
            this.button_Fail.Location = new System.Drawing.Point(653, 633);
            this.button_Fail.Name = "button_Fail";
            this.button_Fail.Size = new System.Drawing.Size(200, 80);
            this.button_Fail.TabIndex = 2;
            this.button_Fail.Text = "Fail";
            this.button_Fail.UseVisualStyleBackColor = true;
            this.button_Fail.Visible = false;
            this.button_Fail.Click += new System.EventHandler(this.button_Fail_Click);
            // 
            // label_Result
            // 
            this.label_Result.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Result.Enabled = false;
            this.label_Result.Font = new System.Drawing.Font("SimHei", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Result.ForeColor = System.Drawing.Color.White;
            this.label_Result.Location = new System.Drawing.Point(447, 633);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(200, 80);
            this.label_Result.TabIndex = 3;
            this.label_Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Result.Visible = false;
            // 
            // label_Notice
            // 
            this.label_Notice.AutoSize = true;
            this.label_Notice.Enabled = false;
            this.label_Notice.Font = new System.Drawing.Font("SimHei", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Notice.Location = new System.Drawing.Point(35, 653);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new System.Drawing.Size(211, 60);
            this.label_Notice.TabIndex = 4;
            this.label_Notice.Text = "Notice";
            this.label_Notice.Visible = false;
            // 
            // timer_Timeout
            // 
            this.timer_Timeout.Tick += new System.EventHandler(this.timer_Timeout_Tick);
            // 
            // pictureBox_VDOWN
            // 
            this.pictureBox_VDOWN.Image = global::KeyTest.Properties.Resources.volumedown;
            this.pictureBox_VDOWN.Location = new System.Drawing.Point(58, 274);
            this.pictureBox_VDOWN.Name = "pictureBox_VDOWN";
            this.pictureBox_VDOWN.Size = new System.Drawing.Size(137, 110);
            this.pictureBox_VDOWN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_VDOWN.TabIndex = 8;
            this.pictureBox_VDOWN.TabStop = false;
            // 
            // pictureBox_VUP
            // 
            this.pictureBox_VUP.Image = global::KeyTest.Properties.Resources.volumeup;
            this.pictureBox_VUP.Location = new System.Drawing.Point(58, 158);
            this.pictureBox_VUP.Name = "pictureBox_VUP";
            this.pictureBox_VUP.Size = new System.Drawing.Size(137, 110);
            this.pictureBox_VUP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_VUP.TabIndex = 7;
            this.pictureBox_VUP.TabStop = false;
            // 
            // pictureBox_HOME
            // 
            this.pictureBox_HOME.Image = global::KeyTest.Properties.Resources.Home1;
            this.pictureBox_HOME.Location = new System.Drawing.Point(58, 42);
            this.pictureBox_HOME.Name = "pictureBox_HOME";
            this.pictureBox_HOME.Size = new System.Drawing.Size(137, 110);
            this.pictureBox_HOME.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_HOME.TabIndex = 6;
            this.pictureBox_HOME.TabStop = false;
            // 
            // pictureBox_Show
            // 
            this.pictureBox_Show.Enabled = false;
            this.pictureBox_Show.Image = global::KeyTest.Properties.Resources.Home;
            this.pictureBox_Show.Location = new System.Drawing.Point(272, 564);
            this.pictureBox_Show.Name = "pictureBox_Show";
            this.pictureBox_Show.Size = new System.Drawing.Size(169, 149);
            this.pictureBox_Show.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Show.TabIndex = 5;
            this.pictureBox_Show.TabStop = false;
            this.pictureBox_Show.Visible = false;
            // 
            // progressBar_HOME
            // 
            this.progressBar_HOME.Location = new System.Drawing.Point(220, 89);
            this.progressBar_HOME.Name = "progressBar_HOME";
            this.progressBar_HOME.Size = new System.Drawing.Size(427, 30);
            this.progressBar_HOME.TabIndex = 9;
            // 
            // progressBar_VUP
            // 
            this.progressBar_VUP.Location = new System.Drawing.Point(220, 205);
            this.progressBar_VUP.Name = "progressBar_VUP";
            this.progressBar_VUP.Size = new System.Drawing.Size(427, 30);
            this.progressBar_VUP.TabIndex = 10;
            // 
            // progressBar_VDOWN
            // 
            this.progressBar_VDOWN.Location = new System.Drawing.Point(220, 320);
            this.progressBar_VDOWN.Name = "progressBar_VDOWN";
            this.progressBar_VDOWN.Size = new System.Drawing.Size(427, 30);
            this.progressBar_VDOWN.TabIndex = 11;
            // 
            // KeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1125, 733);
            this.Controls.Add(this.progressBar_VDOWN);
            this.Controls.Add(this.progressBar_VUP);
            this.Controls.Add(this.progressBar_HOME);
            this.Controls.Add(this.pictureBox_VDOWN);
            this.Controls.Add(this.pictureBox_VUP);
            this.Controls.Add(this.pictureBox_HOME);
            this.Controls.Add(this.pictureBox_Show);
            this.Controls.Add(this.label_Notice);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.button_Fail);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBox_Key);
            this.Name = "KeyForm";
            this.Text = "Key Test";
            this.Load += new System.EventHandler(this.KeyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VDOWN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HOME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Show)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_Key;
        private System.Windows.Forms.Button button_Fail;
        private System.Windows.Forms.Label label_Result;
        private System.Windows.Forms.Label label_Notice;
        private System.Windows.Forms.Timer timer_Timeout;
        private System.Windows.Forms.PictureBox pictureBox_Show;
        private System.Windows.Forms.PictureBox pictureBox_HOME;
        private System.Windows.Forms.PictureBox pictureBox_VUP;
        private System.Windows.Forms.PictureBox pictureBox_VDOWN;
        private System.Windows.Forms.ProgressBar progressBar_HOME;
        private System.Windows.Forms.ProgressBar progressBar_VUP;
        private System.Windows.Forms.ProgressBar progressBar_VDOWN;
    }
}
