/*
 * Edits the custom ignition settings held in the shared profile Module1.profile_for_config. On
 * Load the form unpacks a 16-bit option mask and four threshold values from fixed byte offsets
 * into its checkboxes, radio buttons and spinners. On FormClosing it packs the controls back into
 * the same offsets. In between, the CheckedChanged handlers enable each threshold spinner along
 * with its checkbox, and refresh the sleep or deep sleep warning label through UpdateWarning,
 * CurrentWarning and ShowWarning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VCPLibrary;

namespace VCP
{
	public partial class CustomIgnition : Form
	{
		/// <summary>
		/// Selects which of the two warning labels ShowWarning makes visible; None hides both.
		/// </summary>
		public enum Warning
		{
			None,
			Sleep,
			DeepSleep
		}

		/// <summary>
		/// Sleep mode number handed to the constructor.
		/// </summary>
		private int sleepMode = 0;

		private Label label_DeepSleepMode;

		private TableLayoutPanel tableLayoutPanel1;

		private CheckBox checkBox_DIN1;

		private CheckBox checkBox_DIN2;

		private CheckBox checkBox_DIN3;

		private CheckBox checkBox_DIN4;

		private CheckBox checkBox_MovSens;

		private CheckBox checkBox_PowerSupply;

		private CheckBox checkBox_GPSSpeed;

		private CheckBox checkBox_RPM;

		private CheckBox checkBox_WheelSpeed;

		private NumericUpDown numericUpDown_PowerSupply;

		private NumericUpDown numericUpDown_GPSSpeed;

		private NumericUpDown numericUpDown_RPM;

		private NumericUpDown numericUpDown_WheelSpeed;

		private Label label_PowerMV;

		private Label label_GPSkmh;

		private Label label_RPM;

		private Label label_WheelKmh;

		private Label label_SleepMode;

		private NumericUpDown numericUpDown_StateDuration;

		private CheckBox checkBox_StateDuration;

		private Label label_StateDuration;

		private GroupBox grbLogicSelection;

		private RadioButton rbOR;

		private RadioButton rbAND;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private GroupBox groupBox3;

		private CheckBox cbCANignition;

		private Container components;

		/// <summary>
		/// Recomputed from the current checkbox states on every read. The input, movement, power
		/// supply and state duration options never change it.
		/// </summary>
		public Warning CurrentWarning
		{
			get
			{
				// RPM, wheel speed and vehicle bus ignition always raise the deep sleep warning,
				// whatever the hardware, and so does GPS speed without normal sleep.
				if ((checkBox_GPSSpeed.Checked && !HardwareVersion.Current.HasNormalSleep()) || checkBox_RPM.Checked || checkBox_WheelSpeed.Checked || cbCANignition.Checked)
				{
					return Warning.DeepSleep;
				}
				// Otherwise GPS speed gives the milder warning when the hardware reports normal sleep.
				if (checkBox_GPSSpeed.Checked && HardwareVersion.Current.HasNormalSleep())
				{
					return Warning.Sleep;
				}
				return Warning.None;
			}
		}

		/// <summary>
		/// sleepMode is stored before the controls are built. If InitializeComponent or the icon
		/// lookup throws, the finally block disposes the partly built form before the exception
		/// leaves the constructor.
		/// </summary>
		public CustomIgnition(int sleepMode)
		{
			bool success = false;
			try
			{
				this.sleepMode = sleepMode;
				InitializeComponent();
				Icon = AppStyle.getIcon();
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

		/// <summary>
		/// Releases the designer's component container before the base form. The finally block
		/// makes sure the base disposal still runs if that throws.
		/// </summary>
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomIgnition));
			label_DeepSleepMode = new Label();
			grbLogicSelection = new GroupBox();
			rbOR = new RadioButton();
			rbAND = new RadioButton();
			label_StateDuration = new Label();
			checkBox_StateDuration = new CheckBox();
			numericUpDown_StateDuration = new NumericUpDown();
			label_SleepMode = new Label();
			label_WheelKmh = new Label();
			label_RPM = new Label();
			label_GPSkmh = new Label();
			label_PowerMV = new Label();
			numericUpDown_WheelSpeed = new NumericUpDown();
			numericUpDown_RPM = new NumericUpDown();
			numericUpDown_GPSSpeed = new NumericUpDown();
			numericUpDown_PowerSupply = new NumericUpDown();
			checkBox_WheelSpeed = new CheckBox();
			checkBox_RPM = new CheckBox();
			checkBox_GPSSpeed = new CheckBox();
			checkBox_PowerSupply = new CheckBox();
			checkBox_MovSens = new CheckBox();
			checkBox_DIN4 = new CheckBox();
			checkBox_DIN3 = new CheckBox();
			checkBox_DIN2 = new CheckBox();
			checkBox_DIN1 = new CheckBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			cbCANignition = new CheckBox();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			groupBox3 = new GroupBox();
			grbLogicSelection.SuspendLayout();
			((ISupportInitialize)numericUpDown_StateDuration).BeginInit();
			((ISupportInitialize)numericUpDown_WheelSpeed).BeginInit();
			((ISupportInitialize)numericUpDown_RPM).BeginInit();
			((ISupportInitialize)numericUpDown_GPSSpeed).BeginInit();
			((ISupportInitialize)numericUpDown_PowerSupply).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox3.SuspendLayout();
			SuspendLayout();
			// label_DeepSleepMode
			resources.ApplyResources(label_DeepSleepMode, "label_DeepSleepMode");
			tableLayoutPanel1.SetColumnSpan(label_DeepSleepMode, 3);
			label_DeepSleepMode.Name = "label_DeepSleepMode";
			// grbLogicSelection
			grbLogicSelection.Controls.Add(rbOR);
			grbLogicSelection.Controls.Add(rbAND);
			resources.ApplyResources(grbLogicSelection, "grbLogicSelection");
			grbLogicSelection.Name = "grbLogicSelection";
			grbLogicSelection.TabStop = false;
			// rbOR
			resources.ApplyResources(rbOR, "rbOR");
			rbOR.Name = "rbOR";
			rbOR.TabStop = true;
			rbOR.UseVisualStyleBackColor = true;
			// rbAND
			resources.ApplyResources(rbAND, "rbAND");
			rbAND.Name = "rbAND";
			rbAND.TabStop = true;
			rbAND.UseVisualStyleBackColor = true;
			// label_StateDuration
			resources.ApplyResources(label_StateDuration, "label_StateDuration");
			label_StateDuration.Name = "label_StateDuration";
			// checkBox_StateDuration
			resources.ApplyResources(checkBox_StateDuration, "checkBox_StateDuration");
			checkBox_StateDuration.Name = "checkBox_StateDuration";
			checkBox_StateDuration.UseVisualStyleBackColor = true;
			checkBox_StateDuration.CheckedChanged += new EventHandler(checkBox_StateDuration_CheckedChanged);
			// numericUpDown_StateDuration
			resources.ApplyResources(numericUpDown_StateDuration, "numericUpDown_StateDuration");
			numericUpDown_StateDuration.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			numericUpDown_StateDuration.Name = "numericUpDown_StateDuration";
			// label_SleepMode
			resources.ApplyResources(label_SleepMode, "label_SleepMode");
			tableLayoutPanel1.SetColumnSpan(label_SleepMode, 3);
			label_SleepMode.Name = "label_SleepMode";
			// label_WheelKmh
			resources.ApplyResources(label_WheelKmh, "label_WheelKmh");
			label_WheelKmh.Name = "label_WheelKmh";
			// label_RPM
			resources.ApplyResources(label_RPM, "label_RPM");
			label_RPM.Name = "label_RPM";
			// label_GPSkmh
			resources.ApplyResources(label_GPSkmh, "label_GPSkmh");
			label_GPSkmh.Name = "label_GPSkmh";
			// label_PowerMV
			resources.ApplyResources(label_PowerMV, "label_PowerMV");
			label_PowerMV.Name = "label_PowerMV";
			// numericUpDown_WheelSpeed
			resources.ApplyResources(numericUpDown_WheelSpeed, "numericUpDown_WheelSpeed");
			numericUpDown_WheelSpeed.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
			numericUpDown_WheelSpeed.Name = "numericUpDown_WheelSpeed";
			// numericUpDown_RPM
			resources.ApplyResources(numericUpDown_RPM, "numericUpDown_RPM");
			numericUpDown_RPM.Maximum = new decimal(new int[] { 8031, 0, 0, 0 });
			numericUpDown_RPM.Name = "numericUpDown_RPM";
			// numericUpDown_GPSSpeed
			resources.ApplyResources(numericUpDown_GPSSpeed, "numericUpDown_GPSSpeed");
			numericUpDown_GPSSpeed.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			numericUpDown_GPSSpeed.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			numericUpDown_GPSSpeed.Name = "numericUpDown_GPSSpeed";
			numericUpDown_GPSSpeed.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// numericUpDown_PowerSupply
			resources.ApplyResources(numericUpDown_PowerSupply, "numericUpDown_PowerSupply");
			numericUpDown_PowerSupply.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			numericUpDown_PowerSupply.Name = "numericUpDown_PowerSupply";
			// checkBox_WheelSpeed
			resources.ApplyResources(checkBox_WheelSpeed, "checkBox_WheelSpeed");
			checkBox_WheelSpeed.Name = "checkBox_WheelSpeed";
			checkBox_WheelSpeed.UseVisualStyleBackColor = true;
			checkBox_WheelSpeed.CheckedChanged += new EventHandler(checkBox_WheelSpeed_CheckedChanged);
			// checkBox_RPM
			resources.ApplyResources(checkBox_RPM, "checkBox_RPM");
			checkBox_RPM.Name = "checkBox_RPM";
			checkBox_RPM.UseVisualStyleBackColor = true;
			checkBox_RPM.CheckedChanged += new EventHandler(checkBox_RPM_CheckedChanged);
			// checkBox_GPSSpeed
			resources.ApplyResources(checkBox_GPSSpeed, "checkBox_GPSSpeed");
			checkBox_GPSSpeed.Name = "checkBox_GPSSpeed";
			checkBox_GPSSpeed.UseVisualStyleBackColor = true;
			checkBox_GPSSpeed.CheckedChanged += new EventHandler(checkBox_GPSSpeed_CheckedChanged);
			// checkBox_PowerSupply
			resources.ApplyResources(checkBox_PowerSupply, "checkBox_PowerSupply");
			checkBox_PowerSupply.Name = "checkBox_PowerSupply";
			checkBox_PowerSupply.UseVisualStyleBackColor = true;
			checkBox_PowerSupply.CheckedChanged += new EventHandler(checkBox_PowerSupply_CheckedChanged);
			// checkBox_MovSens
			resources.ApplyResources(checkBox_MovSens, "checkBox_MovSens");
			checkBox_MovSens.Name = "checkBox_MovSens";
			checkBox_MovSens.UseVisualStyleBackColor = true;
			// checkBox_DIN4
			resources.ApplyResources(checkBox_DIN4, "checkBox_DIN4");
			checkBox_DIN4.Name = "checkBox_DIN4";
			checkBox_DIN4.UseVisualStyleBackColor = true;
			// checkBox_DIN3
			resources.ApplyResources(checkBox_DIN3, "checkBox_DIN3");
			checkBox_DIN3.Name = "checkBox_DIN3";
			checkBox_DIN3.UseVisualStyleBackColor = true;
			// checkBox_DIN2
			resources.ApplyResources(checkBox_DIN2, "checkBox_DIN2");
			checkBox_DIN2.Name = "checkBox_DIN2";
			checkBox_DIN2.UseVisualStyleBackColor = true;
			// checkBox_DIN1
			resources.ApplyResources(checkBox_DIN1, "checkBox_DIN1");
			checkBox_DIN1.Name = "checkBox_DIN1";
			checkBox_DIN1.UseVisualStyleBackColor = true;
			// tableLayoutPanel1
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(checkBox_DIN1, 0, 0);
			tableLayoutPanel1.Controls.Add(checkBox_DIN2, 0, 1);
			tableLayoutPanel1.Controls.Add(checkBox_DIN3, 0, 2);
			tableLayoutPanel1.Controls.Add(checkBox_DIN4, 0, 3);
			tableLayoutPanel1.Controls.Add(checkBox_MovSens, 0, 4);
			tableLayoutPanel1.Controls.Add(checkBox_PowerSupply, 0, 5);
			tableLayoutPanel1.Controls.Add(checkBox_GPSSpeed, 0, 6);
			tableLayoutPanel1.Controls.Add(checkBox_RPM, 0, 7);
			tableLayoutPanel1.Controls.Add(checkBox_WheelSpeed, 0, 8);
			tableLayoutPanel1.Controls.Add(numericUpDown_PowerSupply, 1, 5);
			tableLayoutPanel1.Controls.Add(numericUpDown_GPSSpeed, 1, 6);
			tableLayoutPanel1.Controls.Add(numericUpDown_RPM, 1, 7);
			tableLayoutPanel1.Controls.Add(numericUpDown_WheelSpeed, 1, 8);
			tableLayoutPanel1.Controls.Add(label_PowerMV, 2, 5);
			tableLayoutPanel1.Controls.Add(label_GPSkmh, 2, 6);
			tableLayoutPanel1.Controls.Add(label_RPM, 2, 7);
			tableLayoutPanel1.Controls.Add(label_WheelKmh, 2, 8);
			tableLayoutPanel1.Controls.Add(label_SleepMode, 0, 11);
			tableLayoutPanel1.Controls.Add(label_DeepSleepMode, 0, 12);
			tableLayoutPanel1.Controls.Add(cbCANignition, 0, 9);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// cbCANignition
			resources.ApplyResources(cbCANignition, "cbCANignition");
			cbCANignition.Name = "cbCANignition";
			cbCANignition.UseVisualStyleBackColor = true;
			cbCANignition.CheckedChanged += new EventHandler(cbCANignition_CheckedChanged);
			// groupBox1
			groupBox1.Controls.Add(tableLayoutPanel1);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// groupBox2
			groupBox2.Controls.Add(grbLogicSelection);
			groupBox2.Controls.Add(groupBox1);
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			// groupBox3
			groupBox3.Controls.Add(checkBox_StateDuration);
			groupBox3.Controls.Add(numericUpDown_StateDuration);
			groupBox3.Controls.Add(label_StateDuration);
			resources.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			// CustomIgnition
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBox3);
			Controls.Add(groupBox2);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "CustomIgnition";
			SizeGripStyle = SizeGripStyle.Hide;
			FormClosing += new FormClosingEventHandler(CustomIgnition_FormClosing);
			Load += new EventHandler(CustomIgnition_Load);
			grbLogicSelection.ResumeLayout(false);
			grbLogicSelection.PerformLayout();
			((ISupportInitialize)numericUpDown_StateDuration).EndInit();
			((ISupportInitialize)numericUpDown_WheelSpeed).EndInit();
			((ISupportInitialize)numericUpDown_RPM).EndInit();
			((ISupportInitialize)numericUpDown_GPSSpeed).EndInit();
			((ISupportInitialize)numericUpDown_PowerSupply).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Keeps at most one of the two warning labels visible.
		/// </summary>
		private void ShowWarning(Warning warn)
		{
			switch (warn)
			{
			case Warning.None:
			{
				label_SleepMode.Visible = false;
				label_DeepSleepMode.Visible = false;
				break;
			}
			case Warning.Sleep:
				label_DeepSleepMode.Visible = false;
				label_SleepMode.Visible = true;
				break;
			case Warning.DeepSleep:
				label_SleepMode.Visible = false;
				label_DeepSleepMode.Visible = true;
				break;
			}
		}

		private void UpdateWarning()
		{
			ShowWarning(CurrentWarning);
		}

		private unsafe bool IsCustomSleepEnabled(int index)
		{
			if (sleepMode == 3 && *(sbyte*)((byte*)Module1.profile_for_config + 1807 + index) == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs on every close and writes all settings back to the profile. Each option takes one
		/// bit of the mask at offset 2004; for example, DIN1, GPS speed and OR logic give 1 | 256 |
		/// 1024 = 1281. rbAND has no bit of its own, so AND is stored as bit 1024 clear.
		/// </summary>
		private unsafe void CustomIgnition_FormClosing(object sender, FormClosingEventArgs e)
		{
			int din1Bit = (checkBox_DIN1.Checked ? 1 : 0);
			int din2Bit = (checkBox_DIN2.Checked ? 2 : 0);
			int din3Bit = (checkBox_DIN3.Checked ? 4 : 0);
			int din4Bit = (checkBox_DIN4.Checked ? 8 : 0);
			int movementBit = (checkBox_MovSens.Checked ? 16 : 0);
			int powerSupplyBit = (checkBox_PowerSupply.Checked ? 32 : 0);
			int rpmBit = (checkBox_RPM.Checked ? 64 : 0);
			int wheelSpeedBit = (checkBox_WheelSpeed.Checked ? 128 : 0);
			int gpsSpeedBit = (checkBox_GPSSpeed.Checked ? 256 : 0);
			int stateDurationBit = (checkBox_StateDuration.Checked ? 512 : 0);
			int orLogicBit = (rbOR.Checked ? 1024 : 0);
			// The thresholds are written after the mask. RPM is stored times 8 and wheel speed
			// times 256, so an RPM of 1000 becomes 8000 and a wheel speed of 100 becomes 25600.
			// The spinner maxima of 8031 and 250 keep both products within a ushort (64248 and
			// 64000). GPS speed, at most 255, fits its single byte.
			int busIgnitionBit = (cbCANignition.Checked ? 2048 : 0);
			*(short*)((byte*)Module1.profile_for_config + 2004) = (short)(din1Bit | din2Bit | din3Bit | din4Bit | movementBit | powerSupplyBit | rpmBit | wheelSpeedBit | gpsSpeedBit | stateDurationBit | orLogicBit | busIgnitionBit);
			*(byte*)((byte*)Module1.profile_for_config + 2014) = (byte)numericUpDown_GPSSpeed.Value;
			*(ushort*)((byte*)Module1.profile_for_config + 2006) = (ushort)numericUpDown_PowerSupply.Value;
			*(ushort*)((byte*)Module1.profile_for_config + 2008) = (ushort)(numericUpDown_RPM.Value * 8);
			*(ushort*)((byte*)Module1.profile_for_config + 2010) = (ushort)(numericUpDown_WheelSpeed.Value * 256m);
			*(ushort*)((byte*)Module1.profile_for_config + 2012) = (ushort)numericUpDown_StateDuration.Value;
		}

		/// <summary>
		/// Each threshold spinner is editable only while its checkbox is ticked. Power supply has
		/// no effect on the warning, so no refresh follows.
		/// </summary>
		private void checkBox_PowerSupply_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDown_PowerSupply.Enabled = checkBox_PowerSupply.Checked;
		}

		private void checkBox_GPSSpeed_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDown_GPSSpeed.Enabled = checkBox_GPSSpeed.Checked;
			UpdateWarning();
		}

		private void checkBox_StateDuration_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDown_StateDuration.Enabled = checkBox_StateDuration.Checked;
			UpdateWarning();
		}

		private void checkBox_RPM_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDown_RPM.Enabled = checkBox_RPM.Checked;
			UpdateWarning();
		}

		private void checkBox_WheelSpeed_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDown_WheelSpeed.Enabled = checkBox_WheelSpeed.Checked;
			UpdateWarning();
		}

		private void cbCANignition_CheckedChanged(object sender, EventArgs e)
		{
			UpdateWarning();
		}

		/// <summary>
		/// The inverse of CustomIgnition_FormClosing. A stored value outside a control's range is
		/// brought to its nearest end.
		/// </summary>
		private unsafe void CustomIgnition_Load(object sender, EventArgs e)
		{
			byte* prof = (byte*)Module1.profile_for_config;
			int mask = *(ushort*)(prof + 2004);
			checkBox_DIN1.Checked = (mask & 1) != 0;
			checkBox_DIN2.Checked = (mask & 2) != 0;
			checkBox_DIN3.Checked = (mask & 4) != 0;
			checkBox_DIN4.Checked = (mask & 8) != 0;
			checkBox_MovSens.Checked = (mask & 16) != 0;
			checkBox_PowerSupply.Checked = (mask & 32) != 0;
			checkBox_RPM.Checked = (mask & 64) != 0;
			checkBox_WheelSpeed.Checked = (mask & 128) != 0;
			checkBox_GPSSpeed.Checked = (mask & 256) != 0;
			checkBox_StateDuration.Checked = (mask & 512) != 0;
			rbOR.Checked = (mask & 1024) != 0;
			// A clear bit means AND, so exactly one of the two radio buttons ends up selected.
			rbAND.Checked = !rbOR.Checked;
			cbCANignition.Checked = (mask & 2048) != 0;
			// Scaled values are divided back down, and integer division drops the remainder, so a
			// stored RPM of 8005 shows as 1000. Clamping is needed because NumericUpDown.Value
			// throws for values outside Minimum and Maximum; for example, a stored GPS speed of 0
			// shows as 5.
			SetValue(numericUpDown_GPSSpeed, prof[2014]);
			SetValue(numericUpDown_PowerSupply, *(ushort*)(prof + 2006));
			SetValue(numericUpDown_RPM, *(ushort*)(prof + 2008) / 8);
			SetValue(numericUpDown_WheelSpeed, *(ushort*)(prof + 2010) / 256);
			SetValue(numericUpDown_StateDuration, *(ushort*)(prof + 2012));
			// Enabled is set directly because assigning Checked raises CheckedChanged only when
			// the state changes. Without this, a spinner whose option is stored as unticked would
			// stay enabled.
			numericUpDown_PowerSupply.Enabled = checkBox_PowerSupply.Checked;
			numericUpDown_GPSSpeed.Enabled = checkBox_GPSSpeed.Checked;
			numericUpDown_RPM.Enabled = checkBox_RPM.Checked;
			numericUpDown_WheelSpeed.Enabled = checkBox_WheelSpeed.Checked;
			numericUpDown_StateDuration.Enabled = checkBox_StateDuration.Checked;
			UpdateWarning();
		}

		private static void SetValue(NumericUpDown control, int value)
		{
			control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));
		}
	}
}
