using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWallpaper
{
	/// <summary>
	/// Non-modal window with the last wallpaper's details; Delete sends its file to the Recycle Bin.
	/// </summary>
	public class FormInfo : Form
	{
		private static FormInfo instance = null;
		private string file;

		/// <summary>
		/// The one open window, or a new one once it was closed.
		/// </summary>
		public static FormInfo GetInstance()
		{
			if (instance == null || instance.IsDisposed)
				instance = new FormInfo();
			return instance;
		}

		private FormInfo()
		{
			InitializeComponent();
			if (MultiLang.Initialized)
				MultiLang.TranslateForm(this, true);
		}

		/// <summary>
		/// Shows the file's details; false when the file is empty or no longer exists.
		/// </summary>
		public bool Execute(string file)
		{
			if (file == "" || !File.Exists(file))
				return false;
			this.file = file;
			labelFileValue.Text = Path.GetFileName(file);
			labelFolderValue.Text = Path.GetDirectoryName(file);
			using (FileStream stream = File.OpenRead(file))
			using (Image picture = Image.FromStream(stream)) {
				labelDimensionsValue.Text = picture.Width + " x " + picture.Height;
			}
			labelFileSizeValue.Text = String.Format("{0:N0} KB", (new FileInfo(file).Length + 1023) / 1024);
			Show();
			return true;
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			ShellFileOp.RecycleFiles(true, file);
			Close();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private System.Windows.Forms.Label labelFile;
		private System.Windows.Forms.Label labelFileValue;
		private System.Windows.Forms.Label labelFolder;
		private System.Windows.Forms.Label labelFolderValue;
		private System.Windows.Forms.Label labelDimensions;
		private System.Windows.Forms.Label labelDimensionsValue;
		private System.Windows.Forms.Label labelFileSize;
		private System.Windows.Forms.Label labelFileSizeValue;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.labelFile = new System.Windows.Forms.Label();
			this.labelFileValue = new System.Windows.Forms.Label();
			this.labelFolder = new System.Windows.Forms.Label();
			this.labelFolderValue = new System.Windows.Forms.Label();
			this.labelDimensions = new System.Windows.Forms.Label();
			this.labelDimensionsValue = new System.Windows.Forms.Label();
			this.labelFileSize = new System.Windows.Forms.Label();
			this.labelFileSizeValue = new System.Windows.Forms.Label();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelFile
			// 
			this.labelFile.Location = new System.Drawing.Point(12, 12);
			this.labelFile.Name = "labelFile";
			this.labelFile.Size = new System.Drawing.Size(90, 18);
			this.labelFile.Text = "File:";
			// 
			// labelFileValue
			// 
			this.labelFileValue.Location = new System.Drawing.Point(105, 12);
			this.labelFileValue.Name = "labelFileValue";
			this.labelFileValue.Size = new System.Drawing.Size(303, 18);
			// 
			// labelFolder
			// 
			this.labelFolder.Location = new System.Drawing.Point(12, 34);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size(90, 18);
			this.labelFolder.Text = "Folder:";
			// 
			// labelFolderValue
			// 
			this.labelFolderValue.Location = new System.Drawing.Point(105, 34);
			this.labelFolderValue.Name = "labelFolderValue";
			this.labelFolderValue.Size = new System.Drawing.Size(303, 18);
			// 
			// labelDimensions
			// 
			this.labelDimensions.Location = new System.Drawing.Point(12, 56);
			this.labelDimensions.Name = "labelDimensions";
			this.labelDimensions.Size = new System.Drawing.Size(90, 18);
			this.labelDimensions.Text = "Size in pixels:";
			// 
			// labelDimensionsValue
			// 
			this.labelDimensionsValue.Location = new System.Drawing.Point(105, 56);
			this.labelDimensionsValue.Name = "labelDimensionsValue";
			this.labelDimensionsValue.Size = new System.Drawing.Size(303, 18);
			// 
			// labelFileSize
			// 
			this.labelFileSize.Location = new System.Drawing.Point(12, 78);
			this.labelFileSize.Name = "labelFileSize";
			this.labelFileSize.Size = new System.Drawing.Size(90, 18);
			this.labelFileSize.Text = "File size:";
			// 
			// labelFileSizeValue
			// 
			this.labelFileSizeValue.Location = new System.Drawing.Point(105, 78);
			this.labelFileSizeValue.Name = "labelFileSizeValue";
			this.labelFileSizeValue.Size = new System.Drawing.Size(303, 18);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(232, 110);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(85, 27);
			this.buttonDelete.TabIndex = 1;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(323, 110);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(85, 27);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// FormInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(420, 149);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.labelFileValue);
			this.Controls.Add(this.labelFolder);
			this.Controls.Add(this.labelFolderValue);
			this.Controls.Add(this.labelDimensions);
			this.Controls.Add(this.labelDimensionsValue);
			this.Controls.Add(this.labelFileSize);
			this.Controls.Add(this.labelFileSizeValue);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonClose);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Last wallpaper";
			this.ResumeLayout(false);
		}
	}
}
