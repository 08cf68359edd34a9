/*
 * Shows the options as a modal dialog filled from the current Settings, and writes them back only
 * on OK. Execute copies each setting into its control and then blocks in ShowDialog. The OK
 * handler checks the hour and minute boxes, copies the controls back into Settings, saves them,
 * and sets the DialogResult that closes the form. Cancel closes the form through its own
 * DialogResult and leaves Settings untouched.
 */
using System;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWallpaper
{
	/// <summary>
	/// Modal options dialog over the current Settings; OK stores and saves them.
	/// </summary>
	public class FormOptions : Form
	{
		// In AppUtils.CHANGE_* order.
		private RadioButton[] frequencyButtons;

		public FormOptions()
		{
			InitializeComponent();
			// Execute indexes this array with Settings.ChangeFrequency, and OK stores the position
			// of the checked button, so the third button, radioButtonDay, round-trips as index 2.
			frequencyButtons = new RadioButton[] { radioButtonStart, radioButtonTime, radioButtonDay, radioButtonDisable };
			// Without a loaded language, the designer's English texts and position names stay as
			// they are.
			if (MultiLang.Initialized) {
				MultiLang.TranslateForm(this, true);
				// The position names are list items, not controls
				for (int i = 0; i < comboBoxPosition.Items.Count; i++)
					comboBoxPosition.Items[i] = MultiLang.GetResource("FORMOPTIONS_COMBOBOXPOSITION_" + i);
			}
		}

		/// <summary>
		/// Shows the dialog; true when OK stored and saved the settings.
		/// </summary>
		public bool Execute()
		{
			// ChangeFrequency and Position are used as indexes, so they must lie within the four
			// buttons and the seven position items.
			frequencyButtons[Settings.ChangeFrequency].Checked = true;
			numericUpDownHour.Value = Settings.IntervalHour;
			numericUpDownMinute.Value = Settings.IntervalMinute;
			numericUpDownDay.Value = Settings.IntervalDay;
			radioButtonSequential.Checked = Settings.ChangeSequential;
			radioButtonRandom.Checked = !Settings.ChangeSequential;
			comboBoxPosition.SelectedIndex = Settings.Position;
			checkBoxAutoRun.Checked = Settings.AutoRun;
			// Only buttonOk_Click sets DialogResult to OK; Cancel, Escape and the close box give
			// another result.
			return ShowDialog() == DialogResult.OK;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// The change timer takes no zero interval; the dialog stays open
			if (numericUpDownHour.Value == 0 && numericUpDownMinute.Value == 0) {
				MsgBox.Error(StringRes.S_ERR_ZERO_INTERVAL);
				return;
			}
			Settings.ChangeFrequency = Array.FindIndex(frequencyButtons, button => button.Checked);
			Settings.IntervalHour = (int)numericUpDownHour.Value;
			Settings.IntervalMinute = (int)numericUpDownMinute.Value;
			Settings.IntervalDay = (int)numericUpDownDay.Value;
			Settings.ChangeSequential = radioButtonSequential.Checked;
			Settings.Position = comboBoxPosition.SelectedIndex;
			Settings.AutoRun = checkBoxAutoRun.Checked;
			// Saving happens before DialogResult closes the dialog, so a true result from Execute
			// means the settings are already written.
			AppUtils.SaveSettings();
			DialogResult = DialogResult.OK;
		}

		private System.Windows.Forms.GroupBox groupBoxChange;
		private System.Windows.Forms.RadioButton radioButtonStart;
		private System.Windows.Forms.RadioButton radioButtonTime;
		private System.Windows.Forms.NumericUpDown numericUpDownHour;
		private System.Windows.Forms.Label labelHour;
		private System.Windows.Forms.NumericUpDown numericUpDownMinute;
		private System.Windows.Forms.Label labelMinute;
		private System.Windows.Forms.RadioButton radioButtonDay;
		private System.Windows.Forms.NumericUpDown numericUpDownDay;
		private System.Windows.Forms.Label labelDay;
		private System.Windows.Forms.RadioButton radioButtonDisable;
		private System.Windows.Forms.GroupBox groupBoxOrder;
		private System.Windows.Forms.RadioButton radioButtonSequential;
		private System.Windows.Forms.RadioButton radioButtonRandom;
		private System.Windows.Forms.Label labelPosition;
		private System.Windows.Forms.ComboBox comboBoxPosition;
		private System.Windows.Forms.CheckBox checkBoxAutoRun;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.groupBoxChange = new System.Windows.Forms.GroupBox();
			this.radioButtonStart = new System.Windows.Forms.RadioButton();
			this.radioButtonTime = new System.Windows.Forms.RadioButton();
			this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
			this.labelHour = new System.Windows.Forms.Label();
			this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
			this.labelMinute = new System.Windows.Forms.Label();
			this.radioButtonDay = new System.Windows.Forms.RadioButton();
			this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
			this.labelDay = new System.Windows.Forms.Label();
			this.radioButtonDisable = new System.Windows.Forms.RadioButton();
			this.groupBoxOrder = new System.Windows.Forms.GroupBox();
			this.radioButtonSequential = new System.Windows.Forms.RadioButton();
			this.radioButtonRandom = new System.Windows.Forms.RadioButton();
			this.labelPosition = new System.Windows.Forms.Label();
			this.comboBoxPosition = new System.Windows.Forms.ComboBox();
			this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
			this.groupBoxOrder.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxChange
			// 
			this.groupBoxChange.Controls.Add(this.radioButtonStart);
			this.groupBoxChange.Controls.Add(this.radioButtonTime);
			this.groupBoxChange.Controls.Add(this.numericUpDownHour);
			this.groupBoxChange.Controls.Add(this.labelHour);
			this.groupBoxChange.Controls.Add(this.numericUpDownMinute);
			this.groupBoxChange.Controls.Add(this.labelMinute);
			this.groupBoxChange.Controls.Add(this.radioButtonDay);
			this.groupBoxChange.Controls.Add(this.numericUpDownDay);
			this.groupBoxChange.Controls.Add(this.labelDay);
			this.groupBoxChange.Controls.Add(this.radioButtonDisable);
			this.groupBoxChange.Location = new System.Drawing.Point(12, 12);
			this.groupBoxChange.Name = "groupBoxChange";
			this.groupBoxChange.Size = new System.Drawing.Size(336, 128);
			this.groupBoxChange.TabIndex = 0;
			this.groupBoxChange.TabStop = false;
			this.groupBoxChange.Text = "Change the wallpaper";
			// 
			// radioButtonStart
			// 
			this.radioButtonStart.Location = new System.Drawing.Point(10, 20);
			this.radioButtonStart.Name = "radioButtonStart";
			this.radioButtonStart.Size = new System.Drawing.Size(300, 20);
			this.radioButtonStart.TabIndex = 0;
			this.radioButtonStart.Text = "At every start";
			// 
			// radioButtonTime
			// 
			this.radioButtonTime.Location = new System.Drawing.Point(10, 46);
			this.radioButtonTime.Name = "radioButtonTime";
			this.radioButtonTime.Size = new System.Drawing.Size(95, 20);
			this.radioButtonTime.TabIndex = 1;
			this.radioButtonTime.Text = "Every";
			// 
			// numericUpDownHour
			// 
			this.numericUpDownHour.Location = new System.Drawing.Point(110, 45);
			this.numericUpDownHour.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.numericUpDownHour.Name = "numericUpDownHour";
			this.numericUpDownHour.Size = new System.Drawing.Size(50, 21);
			this.numericUpDownHour.TabIndex = 2;
			// 
			// labelHour
			// 
			this.labelHour.Location = new System.Drawing.Point(165, 48);
			this.labelHour.Name = "labelHour";
			this.labelHour.Size = new System.Drawing.Size(25, 18);
			this.labelHour.Text = "h";
			// 
			// numericUpDownMinute
			// 
			this.numericUpDownMinute.Location = new System.Drawing.Point(190, 45);
			this.numericUpDownMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numericUpDownMinute.Name = "numericUpDownMinute";
			this.numericUpDownMinute.Size = new System.Drawing.Size(50, 21);
			this.numericUpDownMinute.TabIndex = 3;
			// 
			// labelMinute
			// 
			this.labelMinute.Location = new System.Drawing.Point(245, 48);
			this.labelMinute.Name = "labelMinute";
			this.labelMinute.Size = new System.Drawing.Size(80, 18);
			this.labelMinute.Text = "min";
			// 
			// radioButtonDay
			// 
			this.radioButtonDay.Location = new System.Drawing.Point(10, 72);
			this.radioButtonDay.Name = "radioButtonDay";
			this.radioButtonDay.Size = new System.Drawing.Size(95, 20);
			this.radioButtonDay.TabIndex = 4;
			this.radioButtonDay.Text = "Every";
			// 
			// numericUpDownDay
			// 
			this.numericUpDownDay.Location = new System.Drawing.Point(110, 71);
			this.numericUpDownDay.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
			this.numericUpDownDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownDay.Name = "numericUpDownDay";
			this.numericUpDownDay.Size = new System.Drawing.Size(50, 21);
			this.numericUpDownDay.TabIndex = 5;
			this.numericUpDownDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labelDay
			// 
			this.labelDay.Location = new System.Drawing.Point(165, 74);
			this.labelDay.Name = "labelDay";
			this.labelDay.Size = new System.Drawing.Size(160, 18);
			this.labelDay.Text = "days";
			// 
			// radioButtonDisable
			// 
			this.radioButtonDisable.Location = new System.Drawing.Point(10, 98);
			this.radioButtonDisable.Name = "radioButtonDisable";
			this.radioButtonDisable.Size = new System.Drawing.Size(300, 20);
			this.radioButtonDisable.TabIndex = 6;
			this.radioButtonDisable.Text = "Never";
			// 
			// groupBoxOrder
			// 
			this.groupBoxOrder.Controls.Add(this.radioButtonSequential);
			this.groupBoxOrder.Controls.Add(this.radioButtonRandom);
			this.groupBoxOrder.Location = new System.Drawing.Point(12, 148);
			this.groupBoxOrder.Name = "groupBoxOrder";
			this.groupBoxOrder.Size = new System.Drawing.Size(165, 72);
			this.groupBoxOrder.TabIndex = 1;
			this.groupBoxOrder.TabStop = false;
			this.groupBoxOrder.Text = "Order";
			// 
			// radioButtonSequential
			// 
			this.radioButtonSequential.Location = new System.Drawing.Point(10, 20);
			this.radioButtonSequential.Name = "radioButtonSequential";
			this.radioButtonSequential.Size = new System.Drawing.Size(145, 20);
			this.radioButtonSequential.TabIndex = 0;
			this.radioButtonSequential.Text = "In order";
			// 
			// radioButtonRandom
			// 
			this.radioButtonRandom.Location = new System.Drawing.Point(10, 44);
			this.radioButtonRandom.Name = "radioButtonRandom";
			this.radioButtonRandom.Size = new System.Drawing.Size(145, 20);
			this.radioButtonRandom.TabIndex = 1;
			this.radioButtonRandom.Text = "At random";
			// 
			// labelPosition
			// 
			this.labelPosition.Location = new System.Drawing.Point(190, 155);
			this.labelPosition.Name = "labelPosition";
			this.labelPosition.Size = new System.Drawing.Size(158, 18);
			this.labelPosition.Text = "Position:";
			// 
			// comboBoxPosition
			// 
			this.comboBoxPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPosition.Items.AddRange(new object[] {
            "Automatic",
            "Fit to screen",
            "Fit width",
            "Fit height",
            "Stretch",
            "Tile",
            "Center"});
			this.comboBoxPosition.Location = new System.Drawing.Point(190, 176);
			this.comboBoxPosition.Name = "comboBoxPosition";
			this.comboBoxPosition.Size = new System.Drawing.Size(158, 21);
			this.comboBoxPosition.TabIndex = 2;
			// 
			// checkBoxAutoRun
			// 
			this.checkBoxAutoRun.Location = new System.Drawing.Point(12, 228);
			this.checkBoxAutoRun.Name = "checkBoxAutoRun";
			this.checkBoxAutoRun.Size = new System.Drawing.Size(336, 20);
			this.checkBoxAutoRun.TabIndex = 3;
			this.checkBoxAutoRun.Text = "Start with the system";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(172, 256);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(85, 27);
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(263, 256);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 27);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormOptions
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 295);
			this.Controls.Add(this.groupBoxChange);
			this.Controls.Add(this.groupBoxOrder);
			this.Controls.Add(this.labelPosition);
			this.Controls.Add(this.comboBoxPosition);
			this.Controls.Add(this.checkBoxAutoRun);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.groupBoxChange.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
			this.groupBoxOrder.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
