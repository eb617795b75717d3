/*
 * Settings screen that shows a text size choice and saves it to config.dat beside the running
 * program. The constructor loads the stored value into the combo box. Save overwrites the file
 * with the selected label, and Back drops unsaved changes by reloading; both then hide the
 * control.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace stomp
{
    public class Settings : UserControl
    {
        /// <summary>
        /// Built from the folder of the executing assembly's first module, so the path does not
        /// depend on the current working directory.
        /// </summary>
        private string configFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\config.dat";
        private Panel panelScreen1;
        private PictureBox headerScreen1;
        private PictureBox iconBack;
        private PictureBox iconSave;
        private Label textSize;
        private ComboBox textSizeCombo;

        public bool isVGA = true;
        public bool loaded = false;

        public Settings()
        {
            InitializeComponent();

            // Set Images
            headerScreen1.Image = images.header_big_settings;
            iconBack.Image = images.button_back;
            iconSave.Image = images.button_save;

            loadSettings();
        }

        private void loadSettings()
        {
            // int.Parse throws if getSettings returns text that is not a whole number. Values
            // other than 8, 9 and 11 leave the selection as it was, which is none on first load.
            int textSizeValue = int.Parse(utilities.getSettings());

            switch (textSizeValue)
            {
                case 8: 
                    textSizeCombo.SelectedIndex = 0;
                    break;
                case 9:
                    textSizeCombo.SelectedIndex = 1;
                    break;
                case 11:
                    textSizeCombo.SelectedIndex = 2;
                    break;
            }
        }

        private void iconBack_Click(object sender, EventArgs e)
        {
            // Reloading before hiding puts the combo back to the stored value, so an unsaved
            // change is gone the next time the screen is shown.
            loadSettings();
            this.Hide();
        }

        private void iconSave_Click(object sender, EventArgs e)
        {
            // Write to file
            StreamWriter config = File.CreateText(configFile);
            // File.CreateText truncates any existing file, so it ends up holding one line such as
            // "Text Size: Medium".
            config.WriteLine("Text Size: " + textSizeCombo.Text);
            config.Close();

            // Settings
            loadSettings();

            // Hide User Control
            this.Hide();
        }

        private void iconSave_MouseDown(object sender, MouseEventArgs e)
        {
            iconSave.Image = images.button_save_on;
        }

        private void iconSave_MouseUp(object sender, MouseEventArgs e)
        {
            iconSave.Image = images.button_save;
        }

        private void iconBack_MouseDown(object sender, MouseEventArgs e)
        {
            iconBack.Image = images.button_back_on;
        }

        private void iconBack_MouseUp(object sender, MouseEventArgs e)
        {
            iconBack.Image = images.button_back;
        }

        #region Designer Code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items are added as Small, Medium, Large, which is the index order 0, 1, 2 that
        /// loadSettings selects for 8, 9 and 11.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.textSizeCombo = new System.Windows.Forms.ComboBox();
            this.textSize = new System.Windows.Forms.Label();
            this.iconSave = new System.Windows.Forms.PictureBox();
            this.iconBack = new System.Windows.Forms.PictureBox();
            this.headerScreen1 = new System.Windows.Forms.PictureBox();
            this.panelScreen1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScreen1
            // 
            this.panelScreen1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelScreen1.BackColor = System.Drawing.Color.Transparent;
            this.panelScreen1.Controls.Add(this.textSizeCombo);
            this.panelScreen1.Controls.Add(this.textSize);
            this.panelScreen1.Controls.Add(this.iconSave);
            this.panelScreen1.Controls.Add(this.iconBack);
            this.panelScreen1.Controls.Add(this.headerScreen1);
            this.panelScreen1.Location = new System.Drawing.Point(0, 0);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(240, 226);
            // 
            // textSizeCombo
            // 
            this.textSizeCombo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.textSizeCombo.Items.Add("Small");
            this.textSizeCombo.Items.Add("Medium");
            this.textSizeCombo.Items.Add("Large");

            this.textSizeCombo.Location = new System.Drawing.Point(119, 48);
            this.textSizeCombo.Name = "textSizeCombo";
            this.textSizeCombo.Size = new System.Drawing.Size(110, 24);
            this.textSizeCombo.TabIndex = 4;
            // 
            // textSize
            // 
            this.textSize.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.textSize.Location = new System.Drawing.Point(15, 50);
            this.textSize.Name = "textSize";
            this.textSize.Size = new System.Drawing.Size(90, 20);
            this.textSize.Text = "Text Size    :";
            // 
            // iconSave
            // 
            this.iconSave.Location = new System.Drawing.Point(175, 0);
            this.iconSave.Name = "iconSave";
            this.iconSave.Size = new System.Drawing.Size(65, 30);
            this.iconSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconSave.Click += new System.EventHandler(this.iconSave_Click);
            this.iconSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconSave_MouseDown);
            this.iconSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconSave_MouseUp);
            // 
            // iconBack
            // 
            this.iconBack.Location = new System.Drawing.Point(0, 0);
            this.iconBack.Name = "iconBack";
            this.iconBack.Size = new System.Drawing.Size(65, 30);
            this.iconBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconBack.Click += new System.EventHandler(this.iconBack_Click);
            this.iconBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconBack_MouseDown);
            this.iconBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconBack_MouseUp);

            // 
            // headerScreen1
            // 
            this.headerScreen1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerScreen1.Location = new System.Drawing.Point(0, 0);
            this.headerScreen1.Name = "headerScreen1";
            this.headerScreen1.Size = new System.Drawing.Size(240, 30);
            this.headerScreen1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelScreen1);
            this.Name = "Settings";
            this.Size = new System.Drawing.Size(240, 226);
            this.panelScreen1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
