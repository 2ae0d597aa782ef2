namespace Light_Controller_2
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Open_Serial = new System.Windows.Forms.Button();
            this.Close_Serial = new System.Windows.Forms.Button();
            this.Wizards_In_Winter = new System.Windows.Forms.Button();
            this.Run_Patterns = new System.Windows.Forms.Button();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.WIW = new System.ComponentModel.BackgroundWorker();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.All_OFF_Button = new System.Windows.Forms.Button();
            this.All_ON_Button = new System.Windows.Forms.Button();
            this.Jingle_Bells_Remix = new System.Windows.Forms.Button();
            this.Let_It_Snow = new System.Windows.Forms.Button();
            this.Here_Comes_Santa_Clause = new System.Windows.Forms.Button();
            this.JBR = new System.ComponentModel.BackgroundWorker();
            this.LIS = new System.ComponentModel.BackgroundWorker();
            this.HCSC = new System.ComponentModel.BackgroundWorker();
            this.Run_Show = new System.Windows.Forms.Button();
            this.Stop_Show = new System.Windows.Forms.Button();
            this.WIW_Timer = new System.Windows.Forms.Timer(this.components);
            this.Let_It_Snow_Timer = new System.Windows.Forms.Timer(this.components);
            this.Here_Comes_Santa_Clause_Timer = new System.Windows.Forms.Timer(this.components);
            this.Jingle_Bells_Remix_Timer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.Run_Patterns_Thread = new System.ComponentModel.BackgroundWorker();
            this.Now_Playing_Reset = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // Open_Serial
            // 
            this.Open_Serial.Location = new System.Drawing.Point(13, 13);
            this.Open_Serial.Name = "Open_Serial";
            this.Open_Serial.Size = new System.Drawing.Size(75, 23);
            this.Open_Serial.TabIndex = 0;
            this.Open_Serial.Text = "Open Serial";
            this.Open_Serial.UseVisualStyleBackColor = true;
            this.Open_Serial.Click += new System.EventHandler(this.Open_Serial_Click);
            // 
            // Close_Serial
            // 
            this.Close_Serial.Location = new System.Drawing.Point(12, 42);
            this.Close_Serial.Name = "Close_Serial";
            this.Close_Serial.Size = new System.Drawing.Size(75, 23);
            this.Close_Serial.TabIndex = 1;
            this.Close_Serial.Text = "Close Serial";
            this.Close_Serial.UseVisualStyleBackColor = true;
            this.Close_Serial.Click += new System.EventHandler(this.Close_Serial_Click);
            // 
            // Wizards_In_Winter
            // 
            this.Wizards_In_Winter.Location = new System.Drawing.Point(12, 71);
            this.Wizards_In_Winter.Name = "Wizards_In_Winter";
            this.Wizards_In_Winter.Size = new System.Drawing.Size(156, 23);
            this.Wizards_In_Winter.TabIndex = 2;
            this.Wizards_In_Winter.Text = "Wizards In Winter";
            this.Wizards_In_Winter.UseVisualStyleBackColor = true;
            this.Wizards_In_Winter.Click += new System.EventHandler(this.Wizards_In_Winter_Click);
            // 
            // Run_Patterns
            // 
            this.Run_Patterns.Location = new System.Drawing.Point(12, 187);
            this.Run_Patterns.Name = "Run_Patterns";
            this.Run_Patterns.Size = new System.Drawing.Size(156, 23);
            this.Run_Patterns.TabIndex = 3;
            this.Run_Patterns.Text = "Run Patterns";
            this.Run_Patterns.UseVisualStyleBackColor = true;
            this.Run_Patterns.Click += new System.EventHandler(this.Run_Patterns_Click);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(183, 159);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(214, 48);
            this.axWindowsMediaPlayer1.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(148, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(184, 20);
            this.textBox1.TabIndex = 5;
            // 
            // WIW
            // 
            this.WIW.WorkerSupportsCancellation = true;
            this.WIW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WIW_DoWork);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 2400;
            this.serialPort1.PortName = "COM4";
            // 
            // All_OFF_Button
            // 
            this.All_OFF_Button.Location = new System.Drawing.Point(340, 71);
            this.All_OFF_Button.Name = "All_OFF_Button";
            this.All_OFF_Button.Size = new System.Drawing.Size(57, 23);
            this.All_OFF_Button.TabIndex = 6;
            this.All_OFF_Button.Text = "All OFF";
            this.All_OFF_Button.UseVisualStyleBackColor = true;
            this.All_OFF_Button.Click += new System.EventHandler(this.All_OFF_Button_Click);
            // 
            // All_ON_Button
            // 
            this.All_ON_Button.Location = new System.Drawing.Point(340, 100);
            this.All_ON_Button.Name = "All_ON_Button";
            this.All_ON_Button.Size = new System.Drawing.Size(57, 23);
            this.All_ON_Button.TabIndex = 7;
            this.All_ON_Button.Text = "All ON";
            this.All_ON_Button.UseVisualStyleBackColor = true;
            this.All_ON_Button.Click += new System.EventHandler(this.All_ON_Button_Click);
            // 
            // Jingle_Bells_Remix
            // 
            this.Jingle_Bells_Remix.Location = new System.Drawing.Point(12, 100);
            this.Jingle_Bells_Remix.Name = "Jingle_Bells_Remix";
            this.Jingle_Bells_Remix.Size = new System.Drawing.Size(156, 23);
            this.Jingle_Bells_Remix.TabIndex = 9;
            this.Jingle_Bells_Remix.Text = "Jingle Bells Remix";
            this.Jingle_Bells_Remix.UseVisualStyleBackColor = true;
            this.Jingle_Bells_Remix.Click += new System.EventHandler(this.Jingle_Bells_Remix_Click);
            // 
            // Let_It_Snow
            // 
            this.Let_It_Snow.Location = new System.Drawing.Point(12, 129);
            this.Let_It_Snow.Name = "Let_It_Snow";
            this.Let_It_Snow.Size = new System.Drawing.Size(156, 23);
            this.Let_It_Snow.TabIndex = 10;
            this.Let_It_Snow.Text = "Let It Snow";
            this.Let_It_Snow.UseVisualStyleBackColor = true;
            this.Let_It_Snow.Click += new System.EventHandler(this.Let_It_Snow_Click);
            // 
            // Here_Comes_Santa_Clause
            // 
            this.Here_Comes_Santa_Clause.Location = new System.Drawing.Point(12, 158);
            this.Here_Comes_Santa_Clause.Name = "Here_Comes_Santa_Clause";
            this.Here_Comes_Santa_Clause.Size = new System.Drawing.Size(156, 23);
            this.Here_Comes_Santa_Clause.TabIndex = 11;
            this.Here_Comes_Santa_Clause.Text = "Here Comes Santa Claus";
            this.Here_Comes_Santa_Clause.UseVisualStyleBackColor = true;
            this.Here_Comes_Santa_Clause.Click += new System.EventHandler(this.Here_Comes_Santa_Claus_Click);
            // 
            // JBR
            // 
            this.JBR.WorkerSupportsCancellation = true;
            this.JBR.DoWork += new System.ComponentModel.DoWorkEventHandler(this.JBR_DoWork);
            // 
            // LIS
            // 
            this.LIS.WorkerSupportsCancellation = true;
            this.LIS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LIS_DoWork);
            // 
            // HCSC
            // 
            this.HCSC.WorkerSupportsCancellation = true;
            this.HCSC.DoWork += new System.ComponentModel.DoWorkEventHandler(this.HCSC_DoWork);
            // 
            // Run_Show
            // 
            this.Run_Show.Location = new System.Drawing.Point(183, 71);
            this.Run_Show.Name = "Run_Show";
            this.Run_Show.Size = new System.Drawing.Size(151, 23);
            this.Run_Show.TabIndex = 12;
            this.Run_Show.Text = "Run Show";
            this.Run_Show.UseVisualStyleBackColor = true;
            this.Run_Show.Click += new System.EventHandler(this.Run_Show_Click);
            // 
            // Stop_Show
            // 
            this.Stop_Show.Location = new System.Drawing.Point(183, 100);
            this.Stop_Show.Name = "Stop_Show";
            this.Stop_Show.Size = new System.Drawing.Size(151, 23);
            this.Stop_Show.TabIndex = 13;
            this.Stop_Show.Text = "Stop";
            this.Stop_Show.UseVisualStyleBackColor = true;
            this.Stop_Show.Click += new System.EventHandler(this.Stop_Show_Click);
            // 
            // WIW_Timer
            // 
            this.WIW_Timer.Interval = 300000;
            this.WIW_Timer.Tick += new System.EventHandler(this.WIW_Timer_Tick);
            // 
            // Let_It_Snow_Timer
            // 
            this.Let_It_Snow_Timer.Interval = 300000;
            this.Let_It_Snow_Timer.Tick += new System.EventHandler(this.Let_It_Snow_Timer_Tick);
            // 
            // Here_Comes_Santa_Clause_Timer
            // 
            this.Here_Comes_Santa_Clause_Timer.Interval = 300000;
            this.Here_Comes_Santa_Clause_Timer.Tick += new System.EventHandler(this.Here_Comes_Santa_Clause_Timer_Tick);
            // 
            // Jingle_Bells_Remix_Timer
            // 
            this.Jingle_Bells_Remix_Timer.Interval = 300000;
            this.Jingle_Bells_Remix_Timer.Tick += new System.EventHandler(this.Jingle_Bells_Remix_Timer_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(148, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Now Playing";
            // 
            // Run_Patterns_Thread
            // 
            this.Run_Patterns_Thread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Run_Patterns_Thread_DoWork);
            // 
            // Now_Playing_Reset
            // 
            this.Now_Playing_Reset.Interval = 1000;
            this.Now_Playing_Reset.Tick += new System.EventHandler(this.Now_Playing_Reset_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 222);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Stop_Show);
            this.Controls.Add(this.Run_Show);
            this.Controls.Add(this.Here_Comes_Santa_Clause);
            this.Controls.Add(this.Let_It_Snow);
            this.Controls.Add(this.Jingle_Bells_Remix);
            this.Controls.Add(this.All_ON_Button);
            this.Controls.Add(this.All_OFF_Button);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.Run_Patterns);
            this.Controls.Add(this.Wizards_In_Winter);
            this.Controls.Add(this.Close_Serial);
            this.Controls.Add(this.Open_Serial);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Light Controller";
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button Open_Serial;
        private System.Windows.Forms.Button Close_Serial;
        private System.Windows.Forms.Button Wizards_In_Winter;
        private System.Windows.Forms.Button Run_Patterns;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.BackgroundWorker WIW;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button All_OFF_Button;
        private System.Windows.Forms.Button All_ON_Button;
        private System.Windows.Forms.Button Jingle_Bells_Remix;
        private System.Windows.Forms.Button Let_It_Snow;
        private System.Windows.Forms.Button Here_Comes_Santa_Clause;
        private System.ComponentModel.BackgroundWorker JBR;
        private System.ComponentModel.BackgroundWorker LIS;
        private System.ComponentModel.BackgroundWorker HCSC;
        private System.Windows.Forms.Button Run_Show;
        private System.Windows.Forms.Button Stop_Show;
        private System.Windows.Forms.Timer WIW_Timer;
        private System.Windows.Forms.Timer Let_It_Snow_Timer;
        private System.Windows.Forms.Timer Here_Comes_Santa_Clause_Timer;
        private System.Windows.Forms.Timer Jingle_Bells_Remix_Timer;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker Run_Patterns_Thread;
        private System.Windows.Forms.Timer Now_Playing_Reset;
    }
}
