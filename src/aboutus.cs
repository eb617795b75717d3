/*
 * A fixed information panel that shows the app name, version, developer, contact and about text as
 * centered white labels stacked down a dark gray 240-wide control. The constructor builds the
 * labels, and Dispose releases the components container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace stomp
{
	/// Summary description for aboutus.
	public class aboutus : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Each label is created in InitializeComponent, spans the full 240 width, and sits at a
		/// fixed y offset from 15 to 165.
		/// </summary>
		private System.Windows.Forms.Label appName;
		private System.Windows.Forms.Label appVersion;
		private System.Windows.Forms.Label developerLabel;
		private System.Windows.Forms.Label developerName;
		private System.Windows.Forms.Label contactLabel;
		private System.Windows.Forms.Label contactWebsite;
		private System.Windows.Forms.Label contactEmail;
		private System.Windows.Forms.Label aboutLabel;
		private System.Windows.Forms.Label aboutText;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The shown code never assigns components, so this check keeps Dispose from
				// dereferencing null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base control always gets its cleanup.
			base.Dispose( disposing );
		}
		
		private System.ComponentModel.IContainer components = null;

		public aboutus()
		{
			// Until this runs, every label field is null.
			InitializeComponent();
		}
		
#region Component Designer generated code
		/// Required method for Designer support
		private void InitializeComponent()
		{
			this.appName = new System.Windows.Forms.Label();
			this.appVersion = new System.Windows.Forms.Label();
			this.developerLabel = new System.Windows.Forms.Label();
			this.developerName = new System.Windows.Forms.Label();
			this.contactLabel = new System.Windows.Forms.Label();
			this.contactWebsite = new System.Windows.Forms.Label();
			this.contactEmail = new System.Windows.Forms.Label();
			this.aboutLabel = new System.Windows.Forms.Label();
			this.aboutText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			
			// appName
			this.appName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.appName.ForeColor = System.Drawing.Color.White;
			this.appName.Location = new System.Drawing.Point(0, 15);
			this.appName.Name = "appName";
			this.appName.Size = new System.Drawing.Size(240, 20);
			this.appName.Text = "Stomp Mobile Version:";
			this.appName.TextAlign = ContentAlignment.TopCenter;
			
			// appVersion
			this.appVersion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.appVersion.ForeColor = System.Drawing.Color.White;
			this.appVersion.Location = new System.Drawing.Point(0, 30);
			this.appVersion.Name = "appVersion";
			this.appVersion.Size = new System.Drawing.Size(240, 20);
			this.appVersion.Text = "1.2";
			this.appVersion.TextAlign = ContentAlignment.TopCenter;
			
			// developerLabel
			this.developerLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.developerLabel.ForeColor = System.Drawing.Color.White;
			this.developerLabel.Location = new System.Drawing.Point(0, 55);
			this.developerLabel.Name = "developerLabel";
			this.developerLabel.Size = new System.Drawing.Size(240, 20);
			this.developerLabel.Text = "Developed by:";
			this.developerLabel.TextAlign = ContentAlignment.TopCenter;
			
			// developerName
			this.developerName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.developerName.ForeColor = System.Drawing.Color.White;
			this.developerName.Location = new System.Drawing.Point(0, 70);
			this.developerName.Name = "developerName";
			this.developerName.Size = new System.Drawing.Size(240, 20);
			this.developerName.Text = "Dev  (Coder@ExampleApps)";
			this.developerName.TextAlign = ContentAlignment.TopCenter;
			
			// contactLabel
			this.contactLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.contactLabel.ForeColor = System.Drawing.Color.White;
			this.contactLabel.Location = new System.Drawing.Point(0, 95);
			this.contactLabel.Name = "contactLabel";
			this.contactLabel.Size = new System.Drawing.Size(240, 20);
			this.contactLabel.Text = "Contact:";
			this.contactLabel.TextAlign = ContentAlignment.TopCenter;
			
			// contactWebsite
			this.contactWebsite.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.contactWebsite.ForeColor = System.Drawing.Color.White;
			this.contactWebsite.Location = new System.Drawing.Point(0, 110);
			this.contactWebsite.Name = "contactWebsite";
			this.contactWebsite.Size = new System.Drawing.Size(240, 20);
			this.contactWebsite.Text = "www.exampleapps.example/stomp";
			this.contactWebsite.TextAlign = ContentAlignment.TopCenter;
			
			// contactEmail
			this.contactEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.contactEmail.ForeColor = System.Drawing.Color.White;
			this.contactEmail.Location = new System.Drawing.Point(0, 125);
			this.contactEmail.Name = "contactEmail";
			this.contactEmail.Size = new System.Drawing.Size(240, 20);
			this.contactEmail.Text = "apps@exampleapps.example";
			this.contactEmail.TextAlign = ContentAlignment.TopCenter;
			
			// aboutLabel
			this.aboutLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.aboutLabel.ForeColor = System.Drawing.Color.White;
			this.aboutLabel.Location = new System.Drawing.Point(0, 150);
			this.aboutLabel.Name = "aboutLabel";
			this.aboutLabel.Size = new System.Drawing.Size(240, 20);
			this.aboutLabel.Text = "About:";
			this.aboutLabel.TextAlign = ContentAlignment.TopCenter;
			
			// aboutText
			this.aboutText.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.aboutText.ForeColor = System.Drawing.Color.White;
			this.aboutText.Location = new System.Drawing.Point(0, 165);
			this.aboutText.Name = "aboutText";
			this.aboutText.Size = new System.Drawing.Size(240, 61);
			this.aboutText.Text = "Sample Daily News Mobile Edition (STOMP), is Singapore's citizen-journalism website with user-generated material";
			this.aboutText.TextAlign = ContentAlignment.TopCenter;

			// aboutus
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.Controls.Add(this.aboutText);
			this.Controls.Add(this.aboutLabel);
			this.Controls.Add(this.contactEmail);
			this.Controls.Add(this.contactWebsite);
			this.Controls.Add(this.contactLabel);
			this.Controls.Add(this.developerName);
			this.Controls.Add(this.developerLabel);
			this.Controls.Add(this.appVersion);
			this.Controls.Add(this.appName);
			this.Name = "aboutus";
			this.Size = new System.Drawing.Size(240, 226);
			this.ResumeLayout(false);

		}
#endregion
	}
}
