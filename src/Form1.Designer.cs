namespace stomp
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        System.Windows.Forms.MainMenu mainMenu1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.panelIcons = new System.Windows.Forms.Panel();
            this.dockIcon5 = new System.Windows.Forms.PictureBox();
            this.dockIcon4 = new System.Windows.Forms.PictureBox();
            this.dockIcon3 = new System.Windows.Forms.PictureBox();
            this.dockIcon2 = new System.Windows.Forms.PictureBox();
            this.dockIcon1 = new System.Windows.Forms.PictureBox();
            this.settings1 = new stomp.Settings();
            this.more1 = new stomp.more();
            this.hottopics1 = new stomp.hottopics();
            this.justin1 = new stomp.justin();
            this.popular1 = new stomp.popular();
            this.commented1 = new stomp.commented();
            this.aboutus1 = new stomp.aboutus();
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.result1 = new stomp.result();
            this.panelIcons.SuspendLayout();
            this.panelScreen1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Exit";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.menuItem4);
            this.menuItem2.Text = "Menu";
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Settings";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Version";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // panelIcons
            // 
            this.panelIcons.Controls.Add(this.dockIcon5);
            this.panelIcons.Controls.Add(this.dockIcon4);
            this.panelIcons.Controls.Add(this.dockIcon3);
            this.panelIcons.Controls.Add(this.dockIcon2);
            this.panelIcons.Controls.Add(this.dockIcon1);
            this.panelIcons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelIcons.Location = new System.Drawing.Point(0, 226);
            this.panelIcons.Name = "panelIcons";
            this.panelIcons.Size = new System.Drawing.Size(240, 42);
            // 
            // dockIcon5
            // 
            this.dockIcon5.Location = new System.Drawing.Point(192, 0);
            this.dockIcon5.Name = "dockIcon5";
            this.dockIcon5.Size = new System.Drawing.Size(48, 42);
            this.dockIcon5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon5.Click += new System.EventHandler(this.dockIcon5_Click);
            // 
            // dockIcon4
            // 
            this.dockIcon4.Location = new System.Drawing.Point(144, 0);
            this.dockIcon4.Name = "dockIcon4";
            this.dockIcon4.Size = new System.Drawing.Size(48, 42);
            this.dockIcon4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon4.Click += new System.EventHandler(this.dockIcon4_Click);
            // 
            // dockIcon3
            // 
            this.dockIcon3.Location = new System.Drawing.Point(96, 0);
            this.dockIcon3.Name = "dockIcon3";
            this.dockIcon3.Size = new System.Drawing.Size(48, 42);
            this.dockIcon3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon3.Click += new System.EventHandler(this.dockIcon3_Click);
            // 
            // dockIcon2
            // 
            this.dockIcon2.Location = new System.Drawing.Point(48, 0);
            this.dockIcon2.Name = "dockIcon2";
            this.dockIcon2.Size = new System.Drawing.Size(48, 42);
            this.dockIcon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon2.Click += new System.EventHandler(this.dockIcon2_Click);
            // 
            // dockIcon1
            // 
            this.dockIcon1.Location = new System.Drawing.Point(0, 0);
            this.dockIcon1.Name = "dockIcon1";
            this.dockIcon1.Size = new System.Drawing.Size(48, 42);
            this.dockIcon1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dockIcon1.Click += new System.EventHandler(this.dockIcon1_Click);
            // 
            // settings1
            // 
            this.settings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settings1.Location = new System.Drawing.Point(0, 0);
            this.settings1.Name = "settings1";
            this.settings1.Size = new System.Drawing.Size(240, 268);
            this.settings1.TabIndex = 16;
            // 
            // more1
            // 
            this.more1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.more1.Location = new System.Drawing.Point(0, 0);
            this.more1.Name = "more1";
            this.more1.Size = new System.Drawing.Size(240, 226);
            this.more1.TabIndex = 5;
            // 
            // hottopics1
            // 
            this.hottopics1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hottopics1.Location = new System.Drawing.Point(0, 0);
            this.hottopics1.Name = "hottopics1";
            this.hottopics1.Size = new System.Drawing.Size(240, 226);
            this.hottopics1.TabIndex = 11;
            // 
            // justin1
            // 
            this.justin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.justin1.Location = new System.Drawing.Point(0, 0);
            this.justin1.Name = "justin1";
            this.justin1.Size = new System.Drawing.Size(240, 226);
            this.justin1.TabIndex = 12;
            // 
            // popular1
            // 
            this.popular1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popular1.Location = new System.Drawing.Point(0, 0);
            this.popular1.Name = "popular1";
            this.popular1.Size = new System.Drawing.Size(240, 226);
            this.popular1.TabIndex = 9;
            // 
            // commented1
            // 
            this.commented1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commented1.Location = new System.Drawing.Point(0, 0);
            this.commented1.Name = "commented1";
            this.commented1.Size = new System.Drawing.Size(240, 226);
            this.commented1.TabIndex = 13;
            // 
            // aboutus1
            // 
            this.aboutus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutus1.Location = new System.Drawing.Point(0, 0);
            this.aboutus1.Name = "aboutus1";
            this.aboutus1.Size = new System.Drawing.Size(240, 226);
            this.aboutus1.TabIndex = 19;
            // 
            // panelScreen1
            // 
            this.panelScreen1.Controls.Add(this.more1);
            this.panelScreen1.Controls.Add(this.commented1);
            this.panelScreen1.Controls.Add(this.popular1);
            this.panelScreen1.Controls.Add(this.justin1);
            this.panelScreen1.Controls.Add(this.hottopics1);
            this.panelScreen1.Controls.Add(this.aboutus1);
            this.panelScreen1.Controls.Add(this.panelIcons);
            this.panelScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 268);
            // 
            // result1
            // 
            this.result1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.result1.Location = new System.Drawing.Point(0, 0);
            this.result1.Name = "result1";
            this.result1.Size = new System.Drawing.Size(240, 268);
            this.result1.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.settings1);
            this.Controls.Add(this.panelScreen1);
            this.Controls.Add(this.result1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "stomp";
            this.panelIcons.ResumeLayout(false);
            this.panelScreen1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

  

 



        System.Windows.Forms.Panel panelIcons;
        System.Windows.Forms.PictureBox dockIcon5;
        System.Windows.Forms.PictureBox dockIcon4;
        System.Windows.Forms.PictureBox dockIcon3;
        System.Windows.Forms.PictureBox dockIcon2;
        System.Windows.Forms.PictureBox dockIcon1;
        private hottopics hottopics1;
        private justin justin1;
        private popular popular1;
        private commented commented1;
        private System.Windows.Forms.MenuItem menuItem1;
        private more more1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private Settings settings1;
        private aboutus aboutus1;
        private System.Windows.Forms.Panel panelScreen1;
        private result result1;
    }
}
