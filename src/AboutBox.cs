/*
 * Fixed-size About dialog that shows the program name above a label built from the third entry of
 * settings.loadedversion, which the tests read as "Version 4.0.0".
 */
using System;
using System.Windows.Forms;

namespace GammaControlv4
{
	/// <summary>
	/// Shows the program's name and the version that settings.loadversion() read from version.ini.
	/// </summary>
	public class AboutBox : Form
	{
		public AboutBox()
		{
			InitializeComponent();
			versionlabel.Text = "Version " + settings.loadedversion[2];
		}

		private System.Windows.Forms.Label namelabel;
		private System.Windows.Forms.Label versionlabel;

		private void InitializeComponent()
		{
			namelabel = new System.Windows.Forms.Label();
			versionlabel = new System.Windows.Forms.Label();
			SuspendLayout();
			namelabel.AutoSize = true;
			namelabel.Font = new System.Drawing.Font("Calibri", 14.25F);
			namelabel.Location = new System.Drawing.Point(12, 12);
			namelabel.Name = "namelabel";
			namelabel.Text = "Gamma Control v4";
			versionlabel.AutoSize = true;
			versionlabel.Location = new System.Drawing.Point(14, 45);
			versionlabel.Name = "versionlabel";
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			ClientSize = new System.Drawing.Size(240, 75);
			Controls.Add(versionlabel);
			Controls.Add(namelabel);
			Font = new System.Drawing.Font("Calibri", 8.25F);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AboutBox";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "About";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
