/*
 * An options dialog that binds six actions to a key or mouse input plus up to three modifiers:
 * turn gamma up, turn gamma down, set default gamma, monitor sleep, and two quick switches. It
 * reads and writes the shared settings.loadedsettings array. Each action's block starts at slot 9,
 * 16, 23, 30, 37 or 44, holding the key there, three modifiers in the next three slots and a
 * "yes"/"no" mouse flag in the fifth. Load fills the boxes from keyreference lists and selects the
 * stored values. On close, IsEqual compares boxes with slots, and the user may save through
 * savingprocedure, discard, or cancel the close.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GammaControlv4
{
	/// <summary>
	/// Summary description for GCOptions.
	/// </summary>
	public class GCOptions : Form
	{
		/// <summary>
		/// The designer builds the controls first, so the binding contexts below can only be
		/// replaced after InitializeComponent has run.
		/// </summary>
		public GCOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// All modifier boxes are bound to the same keyreference.keymodifiers list, and the key
			// boxes share keycombinations or mousecombinations. Within one BindingContext a shared
			// list has one CurrencyManager, so choosing an item in one box would move every box
			// bound to that list. A separate context per box keeps each selection independent.
			gammaupkey1.BindingContext = new BindingContext();
			gammaupmodifier2.BindingContext = new BindingContext();
			gammaupmodifier3.BindingContext = new BindingContext();
			gammaupmodifier4.BindingContext = new BindingContext();
			gammadownkey1.BindingContext = new BindingContext();
			gammadownmodifier2.BindingContext = new BindingContext();
			gammadownmodifier3.BindingContext = new BindingContext();
			gammadownmodifier4.BindingContext = new BindingContext();
			gammadefaultkey1.BindingContext = new BindingContext();
			gammadefaultmodifier2.BindingContext = new BindingContext();
			gammadefaultmodifier3.BindingContext = new BindingContext();
			gammadefaultmodifier4.BindingContext = new BindingContext();
			monitorsleepkey1.BindingContext = new BindingContext();
			monitorsleepmodifier2.BindingContext = new BindingContext();
			monitorsleepmodifier3.BindingContext = new BindingContext();
			monitorsleepmodifier4.BindingContext = new BindingContext();
			qsdefaultkey1.BindingContext = new BindingContext();
			qsdefaultmodifier2.BindingContext = new BindingContext();
			qsdefaultmodifier3.BindingContext = new BindingContext();
			qsdefaultmodifier4.BindingContext = new BindingContext();
			qslastgammakey1.BindingContext = new BindingContext();
			qslastgammamodifier2.BindingContext = new BindingContext();
			qslastgammamodifier3.BindingContext = new BindingContext();
			qslastgammamodifier4.BindingContext = new BindingContext();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Per action there is one key box (the …key1 field) and three modifier boxes (…modifier2
		/// to …modifier4); the digit only orders them and matches the slot offset 0 to 3 within the
		/// action's block.
		/// </summary>
		public System.Windows.Forms.ComboBox gammaupkey1;
		public System.Windows.Forms.ComboBox gammaupmodifier2;
		public System.Windows.Forms.ComboBox gammaupmodifier3;
		public System.Windows.Forms.ComboBox gammaupmodifier4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox gammadownmodifier4;
		public System.Windows.Forms.ComboBox gammadownmodifier3;
		public System.Windows.Forms.ComboBox gammadownmodifier2;
		public System.Windows.Forms.ComboBox gammadownkey1;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox gammadefaultmodifier4;
		public System.Windows.Forms.ComboBox gammadefaultmodifier3;
		public System.Windows.Forms.ComboBox gammadefaultmodifier2;
		public System.Windows.Forms.ComboBox gammadefaultkey1;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox monitorsleepmodifier4;
		public System.Windows.Forms.ComboBox monitorsleepmodifier3;
		public System.Windows.Forms.ComboBox monitorsleepmodifier2;
		public System.Windows.Forms.ComboBox monitorsleepkey1;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.ComboBox qsdefaultmodifier4;
		public System.Windows.Forms.ComboBox qsdefaultmodifier3;
		public System.Windows.Forms.ComboBox qsdefaultmodifier2;
		public System.Windows.Forms.ComboBox qsdefaultkey1;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.ComboBox qslastgammamodifier4;
		public System.Windows.Forms.ComboBox qslastgammamodifier3;
		public System.Windows.Forms.ComboBox qslastgammamodifier2;
		public System.Windows.Forms.ComboBox qslastgammakey1;
		/// <summary>
		/// One "Use mouse" box per action; its state picks which keyreference list feeds that
		/// action's key box and is stored as "yes"/"no" in the fifth slot of the block.
		/// </summary>
		private System.Windows.Forms.CheckBox gammaupusemouse;
		private System.Windows.Forms.CheckBox gammadownusemouse;
		private System.Windows.Forms.CheckBox defaultgammausemouse;
		private System.Windows.Forms.CheckBox monitorsleepusemouse;
		private System.Windows.Forms.CheckBox qsdefaultusemouse;
		private System.Windows.Forms.CheckBox qslastknownusemouse;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The six blocks below follow one pattern with different slot numbers. Each block chooses
		/// the key list from the flag, binds the modifiers, then sets Text. DataSource must be set
		/// before Text, since binding a list resets the selection and would overwrite the chosen
		/// value.
		/// </summary>
		private void GCOptions_Load(object sender, System.EventArgs e)
		{
			// Slot 13 is the gamma-up mouse flag; only the exact string "yes" counts as set, and
			// anything else, including an empty slot, falls back to the keyboard list.
			if (settings.loadedsettings[13] == "yes")
			{
				gammaupkey1.DataSource = keyreference.mousecombinations;
				// Setting Checked to true also raises gammaupusemouse_CheckedChanged, which
				// assigns the same list again before the Text assignment below; the same happens
				// in each later block.
				gammaupusemouse.Checked = true;
			}
			else
			{
				gammaupkey1.DataSource = keyreference.keycombinations;
				gammaupusemouse.Checked = false;
			}
			// All three modifier boxes share one list; the separate binding contexts from the
			// constructor stop them from mirroring each other.
			gammaupmodifier2.DataSource = keyreference.keymodifiers;
			gammaupmodifier3.DataSource = keyreference.keymodifiers;
			gammaupmodifier4.DataSource = keyreference.keymodifiers;
			// The settings store a wheel binding as the raw wheel delta: 120 is one notch away
			// from the user, -120 one notch toward. The box shows "Scroll up"/"Scroll down"
			// instead. While the dialog is open the slot holds that same text so IsEqual compares
			// display text to display text; otherwise a loaded wheel binding would always count as
			// changed. Closing puts the delta back (savingprocedure on Yes, FormClosing otherwise).
			if (settings.loadedsettings[9] == "120")
			{
				gammaupkey1.Text = "Scroll up";
				settings.loadedsettings[9] = "Scroll up";
			}
			else if (settings.loadedsettings[9] == "-120")
			{
				gammaupkey1.Text = "Scroll down";
				settings.loadedsettings[9] = "Scroll down";
			}
			else
			{
				// A keyboard key or a mouse entry is shown exactly as stored; because the boxes
				// are DropDownList, this text can only select an item already in the bound list.
				gammaupkey1.Text = settings.loadedsettings[9];
			}
			// Slots 10 to 12 hold the modifiers in box order 2, 3, 4; these slots are never
			// translated.
			gammaupmodifier2.Text = settings.loadedsettings[10];
			gammaupmodifier3.Text = settings.loadedsettings[11];
			gammaupmodifier4.Text = settings.loadedsettings[12];

			// The gamma-down block: key in 16, modifiers 17 to 19, flag 20.
			if (settings.loadedsettings[20] == "yes")
			{
				gammadownkey1.DataSource = keyreference.mousecombinations;
				gammadownusemouse.Checked = true;
			}
			else
			{
				gammadownkey1.DataSource = keyreference.keycombinations;
				gammadownusemouse.Checked = false;
			}
			gammadownmodifier2.DataSource = keyreference.keymodifiers;
			gammadownmodifier3.DataSource = keyreference.keymodifiers;
			gammadownmodifier4.DataSource = keyreference.keymodifiers;
			if (settings.loadedsettings[16] == "120")
			{
				gammadownkey1.Text = "Scroll up";
				settings.loadedsettings[16] = "Scroll up";
			}
			else if (settings.loadedsettings[16] == "-120")
			{
				gammadownkey1.Text = "Scroll down";
				settings.loadedsettings[16] = "Scroll down";
			}
			else
			{
				gammadownkey1.Text = settings.loadedsettings[16];
			}
			gammadownmodifier2.Text = settings.loadedsettings[17];
			gammadownmodifier3.Text = settings.loadedsettings[18];
			gammadownmodifier4.Text = settings.loadedsettings[19];

			// The default-gamma block: key in 23, modifiers 24 to 26, flag 27.
			if (settings.loadedsettings[27] == "yes")
			{
				gammadefaultkey1.DataSource = keyreference.mousecombinations;
				defaultgammausemouse.Checked = true;
			}
			else
			{
				gammadefaultkey1.DataSource = keyreference.keycombinations;
				defaultgammausemouse.Checked = false;
			}
			gammadefaultmodifier2.DataSource = keyreference.keymodifiers;
			gammadefaultmodifier3.DataSource = keyreference.keymodifiers;
			gammadefaultmodifier4.DataSource = keyreference.keymodifiers;
			if (settings.loadedsettings[23] == "120")
			{
				gammadefaultkey1.Text = "Scroll up";
				settings.loadedsettings[23] = "Scroll up";
			}
			else if (settings.loadedsettings[23] == "-120")
			{
				gammadefaultkey1.Text = "Scroll down";
				settings.loadedsettings[23] = "Scroll down";
			}
			else
			{
				gammadefaultkey1.Text = settings.loadedsettings[23];
			}
			gammadefaultmodifier2.Text = settings.loadedsettings[24];
			gammadefaultmodifier3.Text = settings.loadedsettings[25];
			gammadefaultmodifier4.Text = settings.loadedsettings[26];

			// The monitor-sleep block: key in 30, modifiers 31 to 33, flag 34.
			if (settings.loadedsettings[34] == "yes")
			{
				monitorsleepkey1.DataSource = keyreference.mousecombinations;
				monitorsleepusemouse.Checked = true;
			}
			else
			{
				monitorsleepkey1.DataSource = keyreference.keycombinations;
				monitorsleepusemouse.Checked = false;
			}
			monitorsleepmodifier2.DataSource = keyreference.keymodifiers;
			monitorsleepmodifier3.DataSource = keyreference.keymodifiers;
			monitorsleepmodifier4.DataSource = keyreference.keymodifiers;
			if (settings.loadedsettings[30] == "120")
			{
				monitorsleepkey1.Text = "Scroll up";
				settings.loadedsettings[30] = "Scroll up";
			}
			else if (settings.loadedsettings[30] == "-120")
			{
				monitorsleepkey1.Text = "Scroll down";
				settings.loadedsettings[30] = "Scroll down";
			}
			else
			{
				monitorsleepkey1.Text = settings.loadedsettings[30];
			}
			monitorsleepmodifier2.Text = settings.loadedsettings[31];
			monitorsleepmodifier3.Text = settings.loadedsettings[32];
			monitorsleepmodifier4.Text = settings.loadedsettings[33];

			// The quick-switch default block: key in 37, modifiers 38 to 40, flag 41.
			if (settings.loadedsettings[41] == "yes")
			{
				qsdefaultkey1.DataSource = keyreference.mousecombinations;
				qsdefaultusemouse.Checked = true;
			}
			else
			{
				qsdefaultkey1.DataSource = keyreference.keycombinations;
				qsdefaultusemouse.Checked = false;
			}
			qsdefaultmodifier2.DataSource = keyreference.keymodifiers;
			qsdefaultmodifier3.DataSource = keyreference.keymodifiers;
			qsdefaultmodifier4.DataSource = keyreference.keymodifiers;
			if (settings.loadedsettings[37] == "120")
			{
				qsdefaultkey1.Text = "Scroll up";
				settings.loadedsettings[37] = "Scroll up";
			}
			else if (settings.loadedsettings[37] == "-120")
			{
				qsdefaultkey1.Text = "Scroll down";
				settings.loadedsettings[37] = "Scroll down";
			}
			else
			{
				qsdefaultkey1.Text = settings.loadedsettings[37];
			}
			qsdefaultmodifier2.Text = settings.loadedsettings[38];
			qsdefaultmodifier3.Text = settings.loadedsettings[39];
			qsdefaultmodifier4.Text = settings.loadedsettings[40];

			// The quick-switch last-gamma block: key in 44, modifiers 45 to 47, flag 48.
			if (settings.loadedsettings[48] == "yes")
			{
				qslastgammakey1.DataSource = keyreference.mousecombinations;
				qslastknownusemouse.Checked = true;
			}
			else
			{
				qslastgammakey1.DataSource = keyreference.keycombinations;
				qslastknownusemouse.Checked = false;
			}
			qslastgammamodifier2.DataSource = keyreference.keymodifiers;
			qslastgammamodifier3.DataSource = keyreference.keymodifiers;
			qslastgammamodifier4.DataSource = keyreference.keymodifiers;
			if (settings.loadedsettings[44] == "120")
			{
				qslastgammakey1.Text = "Scroll up";
				settings.loadedsettings[44] = "Scroll up";
			}
			else if (settings.loadedsettings[44] == "-120")
			{
				qslastgammakey1.Text = "Scroll down";
				settings.loadedsettings[44] = "Scroll down";
			}
			else
			{
				qslastgammakey1.Text = settings.loadedsettings[44];
			}
			qslastgammamodifier2.Text = settings.loadedsettings[45];
			qslastgammamodifier3.Text = settings.loadedsettings[46];
			qslastgammamodifier4.Text = settings.loadedsettings[47];
		}

		/// <summary>
		/// Runs on every close attempt. IsEqual is checked before the wheel slots are turned back
		/// into deltas. If the loop ran first, a slot holding "120" would be compared with a box
		/// showing "Scroll up" and always count as changed.
		/// </summary>
		private void GCOptions_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (IsEqual())	//Ako nema promena, samo izadji
			{

			}
			else
			{
				// The prompt appears only when at least one key or modifier box differs from its
				// slot.
				DialogResult dialog = MessageBox.Show("Do you wish to save changes?", "Changes not saved!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dialog == DialogResult.Yes)
				{
					// After saving, the wheel slots already hold "120"/"-120", so the loop below
					// finds nothing to convert.
					savingprocedure();
				}
				else if (dialog == DialogResult.No)
				{
					// No discards the edits: the boxes are simply dropped and the slots keep their
					// loaded values.
					e.Cancel = false;
				}
				else if (dialog == DialogResult.Cancel)
				{
					// Cancel keeps the dialog open and skips the loop below, so the wheel slots
					// stay as display text and the next IsEqual still compares like with like.
					e.Cancel = true;
				}
			}
			// The loop visits 9, 16, 23, 30, 37 and 44, the key slot of each of the six blocks;
			// slots holding other text are left alone.
			if (!e.Cancel)
			{
				// Closing without saving puts the wheel slots back to the deltas GCMain compares.
				for (int n = 9; n <= 44; n += 7)
				{
					if (settings.loadedsettings[n] == "Scroll up")
					{
						settings.loadedsettings[n] = "120";
					}
					else if (settings.loadedsettings[n] == "Scroll down")
					{
						settings.loadedsettings[n] = "-120";
					}
				}
			}
		}

		/// <summary>
		/// Swapping the DataSource replaces the whole item list and resets the selection, so the
		/// key box then shows an entry from the new list. IsEqual will report a change if that
		/// differs from the stored key. The other five handlers do the same for their own action.
		/// </summary>
		private void gammaupusemouse_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gammaupusemouse.Checked == true)
			{
				gammaupkey1.DataSource = keyreference.mousecombinations;
			}
			else
			{
				gammaupkey1.DataSource = keyreference.keycombinations;
			}
		}

		private void gammadownusemouse_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gammadownusemouse.Checked == true)
			{
				gammadownkey1.DataSource = keyreference.mousecombinations;
			}
			else
			{
				gammadownkey1.DataSource = keyreference.keycombinations;
			}
		}

		private void defaultgammausemouse_CheckedChanged(object sender, System.EventArgs e)
		{
			if (defaultgammausemouse.Checked == true)
			{
				gammadefaultkey1.DataSource = keyreference.mousecombinations;
			}
			else
			{
				gammadefaultkey1.DataSource = keyreference.keycombinations;
			}
		}

		private void monitorsleepusemouse_CheckedChanged(object sender, System.EventArgs e)
		{
			if (monitorsleepusemouse.Checked == true)
			{
				monitorsleepkey1.DataSource = keyreference.mousecombinations;
			}
			else
			{
				monitorsleepkey1.DataSource = keyreference.keycombinations;
			}
		}

		private void qsdefaultusemouse_CheckedChanged(object sender, EventArgs e)
		{
			if (qsdefaultusemouse.Checked == true)
			{
				qsdefaultkey1.DataSource = keyreference.mousecombinations;
			}
			else
			{
				qsdefaultkey1.DataSource = keyreference.keycombinations;
			}
		}

		private void qslastknownusemouse_CheckedChanged(object sender, EventArgs e)
		{
			if (qslastknownusemouse.Checked == true)
			{
				qslastgammakey1.DataSource = keyreference.mousecombinations;
			}
			else
			{
				qslastgammakey1.DataSource = keyreference.keycombinations;
			}
		}

		/// <summary>
		/// Writes every box back into its slot, block by block with the same slot numbers Load
		/// reads, then persists the whole array. Wheel texts are turned back into deltas: for
		/// example, "Scroll down" in gammadownkey1 becomes "-120" in slot 16.
		/// </summary>
		public void savingprocedure()
		{
			// Only the two wheel texts are translated; any other key text is stored as shown.
			if (gammaupkey1.Text == "Scroll up")
			{
				settings.loadedsettings[9] = "120";
			}
			else if (gammaupkey1.Text == "Scroll down")
			{
				settings.loadedsettings[9] = "-120";
			}
			else
			{
				settings.loadedsettings[9] = gammaupkey1.Text;
			}
			settings.loadedsettings[10] = gammaupmodifier2.Text;
			settings.loadedsettings[11] = gammaupmodifier3.Text;
			settings.loadedsettings[12] = gammaupmodifier4.Text;
			// Unlike IsEqual, saving also records the mouse flag, as "yes" or "no" and never
			// empty.
			if (gammaupusemouse.Checked)
			{
				settings.loadedsettings[13] = "yes";
			}
			else
			{
				settings.loadedsettings[13] = "no";
			}

			if (gammadownkey1.Text == "Scroll up")
			{
				settings.loadedsettings[16] = "120";
			}
			else if (gammadownkey1.Text == "Scroll down")
			{
				settings.loadedsettings[16] = "-120";
			}
			else
			{
				settings.loadedsettings[16] = gammadownkey1.Text;
			}
			settings.loadedsettings[17] = gammadownmodifier2.Text;
			settings.loadedsettings[18] = gammadownmodifier3.Text;
			settings.loadedsettings[19] = gammadownmodifier4.Text;
			if (gammadownusemouse.Checked)
			{
				settings.loadedsettings[20] = "yes";
			}
			else
			{
				settings.loadedsettings[20] = "no";
			}

			if (gammadefaultkey1.Text == "Scroll up")
			{
				settings.loadedsettings[23] = "120";
			}
			else if (gammadefaultkey1.Text == "Scroll down")
			{
				settings.loadedsettings[23] = "-120";
			}
			else
			{
				settings.loadedsettings[23] = gammadefaultkey1.Text;
			}
			settings.loadedsettings[24] = gammadefaultmodifier2.Text;
			settings.loadedsettings[25] = gammadefaultmodifier3.Text;
			settings.loadedsettings[26] = gammadefaultmodifier4.Text;
			if (defaultgammausemouse.Checked)
			{
				settings.loadedsettings[27] = "yes";
			}
			else
			{
				settings.loadedsettings[27] = "no";
			}

			if (monitorsleepkey1.Text == "Scroll up")
			{
				settings.loadedsettings[30] = "120";
			}
			else if (monitorsleepkey1.Text == "Scroll down")
			{
				settings.loadedsettings[30] = "-120";
			}
			else
			{
				settings.loadedsettings[30] = monitorsleepkey1.Text;
			}
			settings.loadedsettings[31] = monitorsleepmodifier2.Text;
			settings.loadedsettings[32] = monitorsleepmodifier3.Text;
			settings.loadedsettings[33] = monitorsleepmodifier4.Text;
			if (monitorsleepusemouse.Checked)
			{
				settings.loadedsettings[34] = "yes";
			}
			else
			{
				settings.loadedsettings[34] = "no";
			}

			if (qsdefaultkey1.Text == "Scroll up")
			{
				settings.loadedsettings[37] = "120";
			}
			else if (qsdefaultkey1.Text == "Scroll down")
			{
				settings.loadedsettings[37] = "-120";
			}
			else
			{
				settings.loadedsettings[37] = qsdefaultkey1.Text;
			}
			settings.loadedsettings[38] = qsdefaultmodifier2.Text;
			settings.loadedsettings[39] = qsdefaultmodifier3.Text;
			settings.loadedsettings[40] = qsdefaultmodifier4.Text;
			if (qsdefaultusemouse.Checked)
			{
				settings.loadedsettings[41] = "yes";
			}
			else
			{
				settings.loadedsettings[41] = "no";
			}

			if (qslastgammakey1.Text == "Scroll up")
			{
				settings.loadedsettings[44] = "120";
			}
			else if (qslastgammakey1.Text == "Scroll down")
			{
				settings.loadedsettings[44] = "-120";
			}
			else
			{
				settings.loadedsettings[44] = qslastgammakey1.Text;
			}
			settings.loadedsettings[45] = qslastgammamodifier2.Text;
			settings.loadedsettings[46] = qslastgammamodifier3.Text;
			settings.loadedsettings[47] = qslastgammamodifier4.Text;
			if (qslastknownusemouse.Checked)
			{
				settings.loadedsettings[48] = "yes";
			}
			else
			{
				settings.loadedsettings[48] = "no";
			}
			// The whole shared array is passed, so slots outside the six blocks are saved with
			// whatever values they currently hold.
			settings.savesettings(settings.loadedsettings);
		}

		/// <summary>
		/// Returns true when all 24 key and modifier boxes show exactly their stored slot values.
		/// The mouse flag slots are not part of the comparison.
		/// </summary>
		public bool IsEqual()
		{
			// Snapshot of the slots in block order: key then three modifiers, for each of the six
			// actions. It depends on Load having put display text into wheel key slots, so "Scroll
			// up" in slot 9 matches "Scroll up" in gammaupkey1.
			string[] loadedsettings = {settings.loadedsettings[9],
										settings.loadedsettings[10],
										settings.loadedsettings[11],
										settings.loadedsettings[12],
										settings.loadedsettings[16],
										settings.loadedsettings[17],
										settings.loadedsettings[18],
										settings.loadedsettings[19],
										settings.loadedsettings[23],
										settings.loadedsettings[24],
										settings.loadedsettings[25],
										settings.loadedsettings[26],
										settings.loadedsettings[30],
										settings.loadedsettings[31],
										settings.loadedsettings[32],
										settings.loadedsettings[33],
										settings.loadedsettings[37],
										settings.loadedsettings[38],
										settings.loadedsettings[39],
										settings.loadedsettings[40],
										settings.loadedsettings[44],
										settings.loadedsettings[45],
										settings.loadedsettings[46],
										settings.loadedsettings[47] };

			// Same order as the snapshot above, so index i in both arrays refers to the same slot;
			// adding a box means adding it at the matching position in both.
			string[] forsave = {gammaupkey1.Text,
								gammaupmodifier2.Text,
								gammaupmodifier3.Text,
								gammaupmodifier4.Text,
								gammadownkey1.Text,
								gammadownmodifier2.Text,
								gammadownmodifier3.Text,
								gammadownmodifier4.Text,
								gammadefaultkey1.Text,
								gammadefaultmodifier2.Text,
								gammadefaultmodifier3.Text,
								gammadefaultmodifier4.Text,
								monitorsleepkey1.Text,
								monitorsleepmodifier2.Text,
								monitorsleepmodifier3.Text,
								monitorsleepmodifier4.Text,
								qsdefaultkey1.Text,
								qsdefaultmodifier2.Text,
								qsdefaultmodifier3.Text,
								qsdefaultmodifier4.Text,
								qslastgammakey1.Text,
								qslastgammamodifier2.Text,
								qslastgammamodifier3.Text,
								qslastgammamodifier4.Text };

			// SequenceEqual compares element by element with ordinal string equality, so a
			// difference in case or in one modifier makes the whole result false.
			return loadedsettings.SequenceEqual(forsave);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components need releasing here; the base class disposes the controls
			// themselves.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: six rows, with modifier boxes at x 12, 93 and 174, the key box at 255
		/// and the checkbox at 336. Tab order runs modifiers, key, then checkbox along each row,
		/// and the labels sit at 32 to 37 so they are skipped. Every box uses DropDownList, so Text
		/// can only come from list items. Load and FormClosing are wired at the end, which is how
		/// the handlers above run.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GCOptions));
			gammaupkey1 = new System.Windows.Forms.ComboBox();
			gammaupmodifier2 = new System.Windows.Forms.ComboBox();
			gammaupmodifier3 = new System.Windows.Forms.ComboBox();
			gammaupmodifier4 = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			gammadownmodifier4 = new System.Windows.Forms.ComboBox();
			gammadownmodifier3 = new System.Windows.Forms.ComboBox();
			gammadownmodifier2 = new System.Windows.Forms.ComboBox();
			gammadownkey1 = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			gammadefaultmodifier4 = new System.Windows.Forms.ComboBox();
			gammadefaultmodifier3 = new System.Windows.Forms.ComboBox();
			gammadefaultmodifier2 = new System.Windows.Forms.ComboBox();
			gammadefaultkey1 = new System.Windows.Forms.ComboBox();
			label4 = new System.Windows.Forms.Label();
			monitorsleepmodifier4 = new System.Windows.Forms.ComboBox();
			monitorsleepmodifier3 = new System.Windows.Forms.ComboBox();
			monitorsleepmodifier2 = new System.Windows.Forms.ComboBox();
			monitorsleepkey1 = new System.Windows.Forms.ComboBox();
			label5 = new System.Windows.Forms.Label();
			qsdefaultmodifier4 = new System.Windows.Forms.ComboBox();
			qsdefaultmodifier3 = new System.Windows.Forms.ComboBox();
			qsdefaultmodifier2 = new System.Windows.Forms.ComboBox();
			qsdefaultkey1 = new System.Windows.Forms.ComboBox();
			label6 = new System.Windows.Forms.Label();
			qslastgammamodifier4 = new System.Windows.Forms.ComboBox();
			qslastgammamodifier3 = new System.Windows.Forms.ComboBox();
			qslastgammamodifier2 = new System.Windows.Forms.ComboBox();
			qslastgammakey1 = new System.Windows.Forms.ComboBox();
			gammaupusemouse = new System.Windows.Forms.CheckBox();
			gammadownusemouse = new System.Windows.Forms.CheckBox();
			defaultgammausemouse = new System.Windows.Forms.CheckBox();
			monitorsleepusemouse = new System.Windows.Forms.CheckBox();
			qsdefaultusemouse = new System.Windows.Forms.CheckBox();
			qslastknownusemouse = new System.Windows.Forms.CheckBox();
			SuspendLayout();

			gammaupkey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammaupkey1.FormattingEnabled = true;
			gammaupkey1.Location = new System.Drawing.Point(255, 21);
			gammaupkey1.Name = "gammaupkey1";
			gammaupkey1.Size = new System.Drawing.Size(75, 21);
			gammaupkey1.TabIndex = 4;
			gammaupmodifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammaupmodifier2.FormattingEnabled = true;
			gammaupmodifier2.Location = new System.Drawing.Point(12, 21);
			gammaupmodifier2.Name = "gammaupmodifier2";
			gammaupmodifier2.Size = new System.Drawing.Size(75, 21);
			gammaupmodifier2.TabIndex = 1;
			gammaupmodifier3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammaupmodifier3.FormattingEnabled = true;
			gammaupmodifier3.Location = new System.Drawing.Point(93, 21);
			gammaupmodifier3.Name = "gammaupmodifier3";
			gammaupmodifier3.Size = new System.Drawing.Size(75, 21);
			gammaupmodifier3.TabIndex = 2;
			gammaupmodifier4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammaupmodifier4.FormattingEnabled = true;
			gammaupmodifier4.Location = new System.Drawing.Point(174, 21);
			gammaupmodifier4.Name = "gammaupmodifier4";
			gammaupmodifier4.Size = new System.Drawing.Size(75, 21);
			gammaupmodifier4.TabIndex = 3;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(9, 5);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(81, 13);
			label1.TabIndex = 32;
			label1.Text = "Turn gamma up:";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(9, 50);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(95, 13);
			label2.TabIndex = 33;
			label2.Text = "Turn gamma down:";
			gammadownmodifier4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadownmodifier4.FormattingEnabled = true;
			gammadownmodifier4.Location = new System.Drawing.Point(174, 64);
			gammadownmodifier4.Name = "gammadownmodifier4";
			gammadownmodifier4.Size = new System.Drawing.Size(75, 21);
			gammadownmodifier4.TabIndex = 8;
			gammadownmodifier3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadownmodifier3.FormattingEnabled = true;
			gammadownmodifier3.Location = new System.Drawing.Point(93, 64);
			gammadownmodifier3.Name = "gammadownmodifier3";
			gammadownmodifier3.Size = new System.Drawing.Size(75, 21);
			gammadownmodifier3.TabIndex = 7;
			gammadownmodifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadownmodifier2.FormattingEnabled = true;
			gammadownmodifier2.Location = new System.Drawing.Point(12, 64);
			gammadownmodifier2.Name = "gammadownmodifier2";
			gammadownmodifier2.Size = new System.Drawing.Size(75, 21);
			gammadownmodifier2.TabIndex = 6;
			gammadownkey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadownkey1.FormattingEnabled = true;
			gammadownkey1.Location = new System.Drawing.Point(255, 64);
			gammadownkey1.Name = "gammadownkey1";
			gammadownkey1.Size = new System.Drawing.Size(75, 21);
			gammadownkey1.TabIndex = 9;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(9, 93);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(98, 13);
			label3.TabIndex = 34;
			label3.Text = "Set default gamma:";
			gammadefaultmodifier4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadefaultmodifier4.FormattingEnabled = true;
			gammadefaultmodifier4.Location = new System.Drawing.Point(174, 108);
			gammadefaultmodifier4.Name = "gammadefaultmodifier4";
			gammadefaultmodifier4.Size = new System.Drawing.Size(75, 21);
			gammadefaultmodifier4.TabIndex = 13;
			gammadefaultmodifier3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadefaultmodifier3.FormattingEnabled = true;
			gammadefaultmodifier3.Location = new System.Drawing.Point(93, 108);
			gammadefaultmodifier3.Name = "gammadefaultmodifier3";
			gammadefaultmodifier3.Size = new System.Drawing.Size(75, 21);
			gammadefaultmodifier3.TabIndex = 12;
			gammadefaultmodifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadefaultmodifier2.FormattingEnabled = true;
			gammadefaultmodifier2.Location = new System.Drawing.Point(12, 108);
			gammadefaultmodifier2.Name = "gammadefaultmodifier2";
			gammadefaultmodifier2.Size = new System.Drawing.Size(75, 21);
			gammadefaultmodifier2.TabIndex = 11;
			gammadefaultkey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			gammadefaultkey1.FormattingEnabled = true;
			gammadefaultkey1.Location = new System.Drawing.Point(255, 108);
			gammadefaultkey1.Name = "gammadefaultkey1";
			gammadefaultkey1.Size = new System.Drawing.Size(75, 21);
			gammadefaultkey1.TabIndex = 14;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(9, 137);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(76, 13);
			label4.TabIndex = 35;
			label4.Text = "Monitor Sleep:";
			monitorsleepmodifier4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			monitorsleepmodifier4.FormattingEnabled = true;
			monitorsleepmodifier4.Location = new System.Drawing.Point(174, 151);
			monitorsleepmodifier4.Name = "monitorsleepmodifier4";
			monitorsleepmodifier4.Size = new System.Drawing.Size(75, 21);
			monitorsleepmodifier4.TabIndex = 18;
			monitorsleepmodifier3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			monitorsleepmodifier3.FormattingEnabled = true;
			monitorsleepmodifier3.Location = new System.Drawing.Point(93, 151);
			monitorsleepmodifier3.Name = "monitorsleepmodifier3";
			monitorsleepmodifier3.Size = new System.Drawing.Size(75, 21);
			monitorsleepmodifier3.TabIndex = 17;
			monitorsleepmodifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			monitorsleepmodifier2.FormattingEnabled = true;
			monitorsleepmodifier2.Location = new System.Drawing.Point(12, 151);
			monitorsleepmodifier2.Name = "monitorsleepmodifier2";
			monitorsleepmodifier2.Size = new System.Drawing.Size(75, 21);
			monitorsleepmodifier2.TabIndex = 16;
			monitorsleepkey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			monitorsleepkey1.FormattingEnabled = true;
			monitorsleepkey1.Location = new System.Drawing.Point(255, 151);
			monitorsleepkey1.Name = "monitorsleepkey1";
			monitorsleepkey1.Size = new System.Drawing.Size(75, 21);
			monitorsleepkey1.TabIndex = 19;
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(9, 181);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(112, 13);
			label5.TabIndex = 36;
			label5.Text = "Quick switch (Default):";
			qsdefaultmodifier4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qsdefaultmodifier4.FormattingEnabled = true;
			qsdefaultmodifier4.Location = new System.Drawing.Point(174, 195);
			qsdefaultmodifier4.Name = "qsdefaultmodifier4";
			qsdefaultmodifier4.Size = new System.Drawing.Size(75, 21);
			qsdefaultmodifier4.TabIndex = 23;
			qsdefaultmodifier3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qsdefaultmodifier3.FormattingEnabled = true;
			qsdefaultmodifier3.Location = new System.Drawing.Point(93, 195);
			qsdefaultmodifier3.Name = "qsdefaultmodifier3";
			qsdefaultmodifier3.Size = new System.Drawing.Size(75, 21);
			qsdefaultmodifier3.TabIndex = 22;
			qsdefaultmodifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qsdefaultmodifier2.FormattingEnabled = true;
			qsdefaultmodifier2.Location = new System.Drawing.Point(12, 195);
			qsdefaultmodifier2.Name = "qsdefaultmodifier2";
			qsdefaultmodifier2.Size = new System.Drawing.Size(75, 21);
			qsdefaultmodifier2.TabIndex = 21;
			qsdefaultkey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qsdefaultkey1.FormattingEnabled = true;
			qsdefaultkey1.Location = new System.Drawing.Point(255, 195);
			qsdefaultkey1.Name = "qsdefaultkey1";
			qsdefaultkey1.Size = new System.Drawing.Size(75, 21);
			qsdefaultkey1.TabIndex = 24;
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(10, 224);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(165, 13);
			label6.TabIndex = 37;
			label6.Text = "Quick switch (last gamma setting):";
			qslastgammamodifier4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qslastgammamodifier4.FormattingEnabled = true;
			qslastgammamodifier4.Location = new System.Drawing.Point(175, 238);
			qslastgammamodifier4.Name = "qslastgammamodifier4";
			qslastgammamodifier4.Size = new System.Drawing.Size(75, 21);
			qslastgammamodifier4.TabIndex = 28;
			qslastgammamodifier3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qslastgammamodifier3.FormattingEnabled = true;
			qslastgammamodifier3.Location = new System.Drawing.Point(94, 238);
			qslastgammamodifier3.Name = "qslastgammamodifier3";
			qslastgammamodifier3.Size = new System.Drawing.Size(75, 21);
			qslastgammamodifier3.TabIndex = 27;
			qslastgammamodifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qslastgammamodifier2.FormattingEnabled = true;
			qslastgammamodifier2.Location = new System.Drawing.Point(13, 238);
			qslastgammamodifier2.Name = "qslastgammamodifier2";
			qslastgammamodifier2.Size = new System.Drawing.Size(75, 21);
			qslastgammamodifier2.TabIndex = 26;
			qslastgammakey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			qslastgammakey1.FormattingEnabled = true;
			qslastgammakey1.Location = new System.Drawing.Point(256, 238);
			qslastgammakey1.Name = "qslastgammakey1";
			qslastgammakey1.Size = new System.Drawing.Size(75, 21);
			qslastgammakey1.TabIndex = 29;
			gammaupusemouse.AutoSize = true;
			gammaupusemouse.Location = new System.Drawing.Point(336, 21);
			gammaupusemouse.Name = "gammaupusemouse";
			gammaupusemouse.Size = new System.Drawing.Size(78, 17);
			gammaupusemouse.TabIndex = 5;
			gammaupusemouse.Text = "Use mouse";
			gammaupusemouse.UseVisualStyleBackColor = true;
			gammaupusemouse.CheckedChanged += new System.EventHandler(gammaupusemouse_CheckedChanged);
			gammadownusemouse.AutoSize = true;
			gammadownusemouse.Location = new System.Drawing.Point(336, 64);
			gammadownusemouse.Name = "gammadownusemouse";
			gammadownusemouse.Size = new System.Drawing.Size(78, 17);
			gammadownusemouse.TabIndex = 10;
			gammadownusemouse.Text = "Use mouse";
			gammadownusemouse.UseVisualStyleBackColor = true;
			gammadownusemouse.CheckedChanged += new System.EventHandler(gammadownusemouse_CheckedChanged);
			defaultgammausemouse.AutoSize = true;
			defaultgammausemouse.Location = new System.Drawing.Point(336, 108);
			defaultgammausemouse.Name = "defaultgammausemouse";
			defaultgammausemouse.Size = new System.Drawing.Size(78, 17);
			defaultgammausemouse.TabIndex = 15;
			defaultgammausemouse.Text = "Use mouse";
			defaultgammausemouse.UseVisualStyleBackColor = true;
			defaultgammausemouse.CheckedChanged += new System.EventHandler(defaultgammausemouse_CheckedChanged);
			monitorsleepusemouse.AutoSize = true;
			monitorsleepusemouse.Location = new System.Drawing.Point(336, 151);
			monitorsleepusemouse.Name = "monitorsleepusemouse";
			monitorsleepusemouse.Size = new System.Drawing.Size(78, 17);
			monitorsleepusemouse.TabIndex = 20;
			monitorsleepusemouse.Text = "Use mouse";
			monitorsleepusemouse.UseVisualStyleBackColor = true;
			monitorsleepusemouse.CheckedChanged += new System.EventHandler(monitorsleepusemouse_CheckedChanged);
			qsdefaultusemouse.AutoSize = true;
			qsdefaultusemouse.Location = new System.Drawing.Point(336, 195);
			qsdefaultusemouse.Name = "qsdefaultusemouse";
			qsdefaultusemouse.Size = new System.Drawing.Size(78, 17);
			qsdefaultusemouse.TabIndex = 25;
			qsdefaultusemouse.Text = "Use mouse";
			qsdefaultusemouse.UseVisualStyleBackColor = true;
			qsdefaultusemouse.CheckedChanged += new System.EventHandler(qsdefaultusemouse_CheckedChanged);
			qslastknownusemouse.AutoSize = true;
			qslastknownusemouse.Location = new System.Drawing.Point(337, 238);
			qslastknownusemouse.Name = "qslastknownusemouse";
			qslastknownusemouse.Size = new System.Drawing.Size(78, 17);
			qslastknownusemouse.TabIndex = 30;
			qslastknownusemouse.Text = "Use mouse";
			qslastknownusemouse.UseVisualStyleBackColor = true;
			qslastknownusemouse.CheckedChanged += new System.EventHandler(qslastknownusemouse_CheckedChanged);

			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			ClientSize = new System.Drawing.Size(418, 266);
			Controls.Add(qslastknownusemouse);
			Controls.Add(qsdefaultusemouse);
			Controls.Add(monitorsleepusemouse);
			Controls.Add(defaultgammausemouse);
			Controls.Add(gammadownusemouse);
			Controls.Add(gammaupusemouse);
			Controls.Add(label6);
			Controls.Add(qslastgammamodifier4);
			Controls.Add(qslastgammamodifier3);
			Controls.Add(qslastgammamodifier2);
			Controls.Add(qslastgammakey1);
			Controls.Add(label5);
			Controls.Add(qsdefaultmodifier4);
			Controls.Add(qsdefaultmodifier3);
			Controls.Add(qsdefaultmodifier2);
			Controls.Add(qsdefaultkey1);
			Controls.Add(label4);
			Controls.Add(monitorsleepmodifier4);
			Controls.Add(monitorsleepmodifier3);
			Controls.Add(monitorsleepmodifier2);
			Controls.Add(monitorsleepkey1);
			Controls.Add(label3);
			Controls.Add(gammadefaultmodifier4);
			Controls.Add(gammadefaultmodifier3);
			Controls.Add(gammadefaultmodifier2);
			Controls.Add(gammadefaultkey1);
			Controls.Add(label2);
			Controls.Add(gammadownmodifier4);
			Controls.Add(gammadownmodifier3);
			Controls.Add(gammadownmodifier2);
			Controls.Add(gammadownkey1);
			Controls.Add(label1);
			Controls.Add(gammaupmodifier4);
			Controls.Add(gammaupmodifier3);
			Controls.Add(gammaupmodifier2);
			Controls.Add(gammaupkey1);
			Font = new System.Drawing.Font("Calibri", 8.25F);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "GCOptions";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Options";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GCOptions_FormClosing);
			Load += new System.EventHandler(this.GCOptions_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
