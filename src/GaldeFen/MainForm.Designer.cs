namespace GaldeFen
{
    partial class MainForm
    {
        private System.Windows.Forms.Label label_loading;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Panel panel_gif;
        private System.Windows.Forms.Timer timer_gif;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer_close;
        private System.Windows.Forms.Label label_productname;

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
            this.label_loading = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.panel_gif = new System.Windows.Forms.Panel();
            this.timer_gif = new System.Windows.Forms.Timer(this.components);
            this.timer_close = new System.Windows.Forms.Timer(this.components);
            this.label_productname = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_loading
            // 
            this.label_loading.ForeColor = System.Drawing.Color.White;
            this.label_loading.Location = new System.Drawing.Point(12, 262);
            this.label_loading.Name = "label_loading";
            this.label_loading.Size = new System.Drawing.Size(124, 29);
            this.label_loading.TabIndex = 0;
            this.label_loading.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_version
            // 
            this.label_version.ForeColor = System.Drawing.Color.White;
            this.label_version.Location = new System.Drawing.Point(248, 262);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(340, 29);
            this.label_version.TabIndex = 1;
            this.label_version.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // panel_gif
            // 
            this.panel_gif.Location = new System.Drawing.Point(87, 106);
            this.panel_gif.Name = "panel_gif";
            this.panel_gif.Size = new System.Drawing.Size(87, 87);
            this.panel_gif.TabIndex = 6;
            this.panel_gif.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_gif_Paint);
            // 
            // timer_gif
            // 
            this.timer_gif.Interval = 50;
            this.timer_gif.Tick += new System.EventHandler(this.timer_gif_Tick);
            // 
            // timer_close
            // 
            this.timer_close.Enabled = true;
            this.timer_close.Interval = 60000;
            this.timer_close.Tick += new System.EventHandler(this.timer_close_Tick);
            // 
            // label_productname
            // 
            this.label_productname.Font = new System.Drawing.Font("Microsoft Sans Serif", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_productname.ForeColor = System.Drawing.Color.White;
            this.label_productname.Location = new System.Drawing.Point(192, 106);
            this.label_productname.Name = "label_productname";
            this.label_productname.Size = new System.Drawing.Size(377, 87);
            this.label_productname.TabIndex = 7;
            this.label_productname.Text = "Contoso RPA";
            this.label_productname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(219)))));
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.ControlBox = false;
            this.Controls.Add(this.label_productname);
            this.Controls.Add(this.panel_gif);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_loading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
        }
    }
}
