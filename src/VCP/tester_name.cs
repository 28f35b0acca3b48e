/*
 * A dialog that asks for a tester name and a save folder, and exposes both through TesterName and
 * SaveFolder. The constructor switches the thread UI culture before building the controls, so the
 * localized resources match the given language. It then loads the folder from a user.settings file
 * in the current working directory. The confirm button is enabled once the name has three
 * characters, and the browse button writes any chosen folder back to that file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VCPLibrary;

namespace VCP
{
	public partial class tester_name : Form
	{
		private TextBox textBox1;

		private Label label1;

		private Button button1;

		private Button button2;

		private Label label2;

		private string saveFolder;

		private FolderBrowserDialog folderBrowserDialog1;

		private Container components;

		public string TesterName
		{
			get
			{
				return textBox1.Text;
			}
		}

		public string SaveFolder
		{
			get
			{
				return saveFolder;
			}
		}

		/// <summary>
		/// Uses the first line of user.settings as the folder. A missing or unreadable file is
		/// recreated holding the working directory. A folder that does not exist, including the
		/// null ReadLine gives for an empty file, falls back to the working directory without
		/// rewriting the file. Both fallbacks mark label2 yellow.
		/// </summary>
		private void GetDefaultOrSavedDirectory()
		{
			string path = Directory.GetCurrentDirectory();
			try
			{
				StreamReader streamReader = new StreamReader(path + "\\user.settings");
				saveFolder = streamReader.ReadLine();
				streamReader.Close();
				if (!Directory.Exists(saveFolder))
				{
					saveFolder = path;
					label2.BackColor = Color.Yellow;
				}
			}
			catch (Exception)
			{
				StreamWriter streamWriter = new StreamWriter(path + "\\user.settings");
				streamWriter.WriteLine(path);
				streamWriter.Close();
				saveFolder = path;
				label2.BackColor = Color.Yellow;
			}
			label2.Text = saveFolder;
		}

		public tester_name(string language)
		{
			bool success = false;
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
				InitializeComponent();
				GetDefaultOrSavedDirectory();
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(tester_name));
			textBox1 = new TextBox();
			label1 = new Label();
			button1 = new Button();
			button2 = new Button();
			label2 = new Label();
			folderBrowserDialog1 = new FolderBrowserDialog();
			SuspendLayout();
			// textBox1
			resources.ApplyResources(textBox1, "textBox1");
			textBox1.Name = "textBox1";
			textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
			textBox1.Enter += new EventHandler(textBox1_Enter);
			textBox1.KeyDown += new KeyEventHandler(textBox1_KeyDown);
			// label1
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			label1.Click += new EventHandler(label1_Click);
			// button1
			resources.ApplyResources(button1, "button1");
			button1.Name = "button1";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			// button2
			resources.ApplyResources(button2, "button2");
			button2.Name = "button2";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(button2_Click);
			// label2
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// tester_name
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(label2);
			Controls.Add(button2);
			Controls.Add(button1);
			Controls.Add(label1);
			Controls.Add(textBox1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "tester_name";
			Load += new EventHandler(tester_name_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		private void label1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// At least three characters are needed before the name can be confirmed.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			button1.Enabled = textBox1.Text.Length > 2;
		}

		/// <summary>
		/// A chosen folder is saved to user.settings at once, and the yellow fallback highlight is
		/// cleared.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				string selectedPath = folderBrowserDialog1.SelectedPath;
				StreamWriter streamWriter = new StreamWriter(Directory.GetCurrentDirectory() + "\\user.settings");
				streamWriter.WriteLine(selectedPath);
				streamWriter.Close();
				saveFolder = selectedPath;
				label2.Text = saveFolder;
				label2.BackColor = Color.Empty;
			}
		}

		private void tester_name_Load(object sender, EventArgs e)
		{
			Icon = AppStyle.getIcon();
		}

		private void textBox1_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Closes with DialogResult.OK, which the caller can check before reading TesterName and
		/// SaveFolder.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void textBox1_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter confirms the name once button1 allows it.
			if (e.KeyCode == Keys.Enter && button1.Enabled)
			{
				button1_Click(sender, e);
			}
		}
	}
}
