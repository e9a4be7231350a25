namespace OpenSource_LANLAFEN_A02
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.but_StartDevice = new System.Windows.Forms.Button();
            this.but_nail = new System.Windows.Forms.Button();
            this.butt_SaveFiles = new System.Windows.Forms.Button();
            this.label_Src = new System.Windows.Forms.Label();
            this.comboBox_Src = new System.Windows.Forms.ComboBox();
            this.label_X_Min = new System.Windows.Forms.Label();
            this.comboBox_X_Min = new System.Windows.Forms.ComboBox();
            this.label_X_Max = new System.Windows.Forms.Label();
            this.comboBox_X_Max = new System.Windows.Forms.ComboBox();
            this.label_Y_Min = new System.Windows.Forms.Label();
            this.comboBox_Y_Min = new System.Windows.Forms.ComboBox();
            this.label_Y_Max = new System.Windows.Forms.Label();
            this.comboBox_Y_Max = new System.Windows.Forms.ComboBox();
            this.pictureBox_chA = new System.Windows.Forms.PictureBox();
            this.pictureBox1_chB = new System.Windows.Forms.PictureBox();
            this.pictureBox_XY = new System.Windows.Forms.PictureBox();
            this.chart2_1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_chA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1_chB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_XY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2_1)).BeginInit();
            this.SuspendLayout();
            // 
            // but_StartDevice
            // 
            this.but_StartDevice.Location = new System.Drawing.Point(10, 10);
            this.but_StartDevice.Name = "but_StartDevice";
            this.but_StartDevice.Size = new System.Drawing.Size(80, 28);
            this.but_StartDevice.Click += new System.EventHandler(this.but_StartDevice_Click);
            // 
            // but_nail
            // 
            resources.ApplyResources(this.but_nail, "but_nail");
            this.but_nail.Enabled = false;
            this.but_nail.Location = new System.Drawing.Point(100, 10);
            this.but_nail.Name = "but_nail";
            this.but_nail.Size = new System.Drawing.Size(80, 28);
            this.but_nail.Click += new System.EventHandler(this.but_nail_Click);
            // 
            // butt_SaveFiles
            // 
            resources.ApplyResources(this.butt_SaveFiles, "butt_SaveFiles");
            this.butt_SaveFiles.Enabled = false;
            this.butt_SaveFiles.Location = new System.Drawing.Point(190, 10);
            this.butt_SaveFiles.Name = "butt_SaveFiles";
            this.butt_SaveFiles.Size = new System.Drawing.Size(80, 28);
            this.butt_SaveFiles.Click += new System.EventHandler(this.butt_SaveFiles_Click);
            // 
            // label_Src
            // 
            resources.ApplyResources(this.label_Src, "label_Src");
            this.label_Src.Location = new System.Drawing.Point(290, 15);
            this.label_Src.Name = "label_Src";
            this.label_Src.Size = new System.Drawing.Size(50, 20);
            // 
            // comboBox_Src
            // 
            this.comboBox_Src.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Src.Items.AddRange(new object[] {
            resources.GetString("comboBox_Src.Items"),
            resources.GetString("comboBox_Src.Items1")});
            this.comboBox_Src.Location = new System.Drawing.Point(340, 12);
            this.comboBox_Src.Name = "comboBox_Src";
            this.comboBox_Src.Size = new System.Drawing.Size(90, 21);
            this.comboBox_Src.SelectedIndex = 0;
            this.comboBox_Src.SelectedIndexChanged += new System.EventHandler(this.comboBox_Src_SelectedIndexChanged);
            // 
            // label_X_Min
            // 
            resources.ApplyResources(this.label_X_Min, "label_X_Min");
            this.label_X_Min.Location = new System.Drawing.Point(440, 15);
            this.label_X_Min.Name = "label_X_Min";
            this.label_X_Min.Size = new System.Drawing.Size(60, 20);
            // 
            // comboBox_X_Min
            // 
            this.comboBox_X_Min.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_X_Min.Items.AddRange(new object[] {
            resources.GetString("comboBox_Axis.Items"),
            resources.GetString("comboBox_Axis.Items1")});
            this.comboBox_X_Min.Location = new System.Drawing.Point(500, 12);
            this.comboBox_X_Min.Name = "comboBox_X_Min";
            this.comboBox_X_Min.Size = new System.Drawing.Size(65, 21);
            this.comboBox_X_Min.SelectedIndex = 1;
            this.comboBox_X_Min.SelectedIndexChanged += new System.EventHandler(this.comboBox_X_Min_SelectedIndexChanged);
            // 
            // label_X_Max
            // 
            resources.ApplyResources(this.label_X_Max, "label_X_Max");
            this.label_X_Max.Location = new System.Drawing.Point(570, 15);
            this.label_X_Max.Name = "label_X_Max";
            this.label_X_Max.Size = new System.Drawing.Size(60, 20);
            // 
            // comboBox_X_Max
            // 
            this.comboBox_X_Max.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_X_Max.Items.AddRange(new object[] {
            resources.GetString("comboBox_Axis.Items"),
            resources.GetString("comboBox_Axis.Items1")});
            this.comboBox_X_Max.Location = new System.Drawing.Point(630, 12);
            this.comboBox_X_Max.Name = "comboBox_X_Max";
            this.comboBox_X_Max.Size = new System.Drawing.Size(65, 21);
            this.comboBox_X_Max.SelectedIndex = 1;
            this.comboBox_X_Max.SelectedIndexChanged += new System.EventHandler(this.comboBox_X_Max_SelectedIndexChanged);
            // 
            // label_Y_Min
            // 
            resources.ApplyResources(this.label_Y_Min, "label_Y_Min");
            this.label_Y_Min.Location = new System.Drawing.Point(700, 15);
            this.label_Y_Min.Name = "label_Y_Min";
            this.label_Y_Min.Size = new System.Drawing.Size(60, 20);
            // 
            // comboBox_Y_Min
            // 
            this.comboBox_Y_Min.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Y_Min.Items.AddRange(new object[] {
            resources.GetString("comboBox_Axis.Items"),
            resources.GetString("comboBox_Axis.Items1")});
            this.comboBox_Y_Min.Location = new System.Drawing.Point(760, 12);
            this.comboBox_Y_Min.Name = "comboBox_Y_Min";
            this.comboBox_Y_Min.Size = new System.Drawing.Size(65, 21);
            this.comboBox_Y_Min.SelectedIndex = 1;
            this.comboBox_Y_Min.SelectedIndexChanged += new System.EventHandler(this.comboBox_Y_Min_SelectedIndexChanged);
            // 
            // label_Y_Max
            // 
            resources.ApplyResources(this.label_Y_Max, "label_Y_Max");
            this.label_Y_Max.Location = new System.Drawing.Point(830, 15);
            this.label_Y_Max.Name = "label_Y_Max";
            this.label_Y_Max.Size = new System.Drawing.Size(60, 20);
            // 
            // comboBox_Y_Max
            // 
            this.comboBox_Y_Max.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Y_Max.Items.AddRange(new object[] {
            resources.GetString("comboBox_Axis.Items"),
            resources.GetString("comboBox_Axis.Items1")});
            this.comboBox_Y_Max.Location = new System.Drawing.Point(890, 12);
            this.comboBox_Y_Max.Name = "comboBox_Y_Max";
            this.comboBox_Y_Max.Size = new System.Drawing.Size(65, 21);
            this.comboBox_Y_Max.SelectedIndex = 1;
            this.comboBox_Y_Max.SelectedIndexChanged += new System.EventHandler(this.comboBox_Y_Max_SelectedIndexChanged);
            // 
            // pictureBox_chA
            // 
            this.pictureBox_chA.BackColor = System.Drawing.Color.White;
            this.pictureBox_chA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_chA.Location = new System.Drawing.Point(10, 50);
            this.pictureBox_chA.Name = "pictureBox_chA";
            this.pictureBox_chA.Size = new System.Drawing.Size(380, 200);
            this.pictureBox_chA.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_chA_Paint);
            // 
            // pictureBox1_chB
            // 
            this.pictureBox1_chB.BackColor = System.Drawing.Color.White;
            this.pictureBox1_chB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1_chB.Location = new System.Drawing.Point(10, 260);
            this.pictureBox1_chB.Name = "pictureBox1_chB";
            this.pictureBox1_chB.Size = new System.Drawing.Size(380, 200);
            this.pictureBox1_chB.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_chB_Paint);
            // 
            // pictureBox_XY
            // 
            this.pictureBox_XY.BackColor = System.Drawing.Color.White;
            this.pictureBox_XY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_XY.Location = new System.Drawing.Point(400, 50);
            this.pictureBox_XY.Name = "pictureBox_XY";
            this.pictureBox_XY.Size = new System.Drawing.Size(590, 410);
            this.pictureBox_XY.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_XY_Paint);
            // 
            // chart2_1
            // 
            this.chart2_1.BackColor = System.Drawing.Color.White;
            this.chart2_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chart2_1.Location = new System.Drawing.Point(10, 470);
            this.chart2_1.Name = "chart2_1";
            this.chart2_1.Size = new System.Drawing.Size(980, 240);
            this.chart2_1.Paint += new System.Windows.Forms.PaintEventHandler(this.chart2_1_Paint);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.but_StartDevice);
            this.Controls.Add(this.but_nail);
            this.Controls.Add(this.butt_SaveFiles);
            this.Controls.Add(this.label_Src);
            this.Controls.Add(this.comboBox_Src);
            this.Controls.Add(this.label_X_Min);
            this.Controls.Add(this.comboBox_X_Min);
            this.Controls.Add(this.label_X_Max);
            this.Controls.Add(this.comboBox_X_Max);
            this.Controls.Add(this.label_Y_Min);
            this.Controls.Add(this.comboBox_Y_Min);
            this.Controls.Add(this.label_Y_Max);
            this.Controls.Add(this.comboBox_Y_Max);
            this.Controls.Add(this.pictureBox_chA);
            this.Controls.Add(this.pictureBox1_chB);
            this.Controls.Add(this.pictureBox_XY);
            this.Controls.Add(this.chart2_1);
            this.Name = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_chA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1_chB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_XY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2_1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button but_StartDevice;
        internal System.Windows.Forms.Button but_nail;
        internal System.Windows.Forms.Button butt_SaveFiles;
        private System.Windows.Forms.Label label_Src;
        internal System.Windows.Forms.ComboBox comboBox_Src;
        private System.Windows.Forms.Label label_X_Min;
        internal System.Windows.Forms.ComboBox comboBox_X_Min;
        private System.Windows.Forms.Label label_X_Max;
        internal System.Windows.Forms.ComboBox comboBox_X_Max;
        private System.Windows.Forms.Label label_Y_Min;
        internal System.Windows.Forms.ComboBox comboBox_Y_Min;
        private System.Windows.Forms.Label label_Y_Max;
        internal System.Windows.Forms.ComboBox comboBox_Y_Max;
        internal System.Windows.Forms.PictureBox pictureBox_chA;
        internal System.Windows.Forms.PictureBox pictureBox1_chB;
        internal System.Windows.Forms.PictureBox pictureBox_XY;
        internal System.Windows.Forms.PictureBox chart2_1;
    }
}
