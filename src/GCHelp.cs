/*
 * Fixed-size dialog with one label explaining the slider, checkboxes, Options bindings, hotkeys
 * and tray icon.
 */
using System;
using System.Windows.Forms;

namespace GammaControlv4
{
	/// <summary>
	/// Tells how to use the main window, the Options dialog and the hotkeys.
	/// </summary>
	public class GCHelp : Form
	{
		public GCHelp()
		{
			InitializeComponent();
		}

		private System.Windows.Forms.Label helptext;

		private void InitializeComponent()
		{
			helptext = new System.Windows.Forms.Label();
			SuspendLayout();
			helptext.Location = new System.Drawing.Point(12, 12);
			helptext.Name = "helptext";
			helptext.Size = new System.Drawing.Size(376, 316);
			helptext.Text = "Gamma slider: move it to the left for a brighter screen, to the right for a darker one. " +
				"Closing the program sets the screen back to its default gamma.\n\n" +
				"Monitor sleep: turns the monitor off until the mouse or keyboard is used.\n\n" +
				"Run at Windows startup starts the program with Windows; Save gamma setting puts the slider " +
				"back where it was at the next start; Start minimized starts it in the tray. These take effect when the program closes.\n\n" +
				"Options: binds each action to a key with up to three modifiers (Control, Shift, Alt), or, with " +
				"Use mouse ticked, to a mouse button or a turn of the wheel. Closing the dialog asks whether to save changes.\n\n" +
				"Hotkeys work while the program runs: gamma up and gamma down move the slider one step to the left or right, " +
				"default gamma and quick switch (default) set the default gamma, quick switch (last gamma setting) goes " +
				"back to the gamma that gamma up or down last set, and monitor sleep turns the monitor off.\n\n" +
				"Tray icon: double-click it, or pick Open Gamma Control, to bring the window back; Exit closes the program.";
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			ClientSize = new System.Drawing.Size(400, 340);
			Controls.Add(helptext);
			Font = new System.Drawing.Font("Calibri", 8.25F);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "GCHelp";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Help";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
