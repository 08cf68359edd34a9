using System;
using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// Lists the languages by display name, in the order added; OK closes with DialogResult.OK
    /// once one is selected.
    /// </summary>
    public class LangBox : Form
    {
        private string helpTranslateURL = "";

        public LangBox()
        {
            InitializeComponent();
            this.Text = Application.ProductName;
        }

        public void Translate(string text, string buttonOk, string linkTranslate)
        {
            labelText.Text = text;
            this.buttonOk.Text = buttonOk;
            linkLabelTranslate.Text = linkTranslate;
        }

        public string HelpTranslateURL { get { return helpTranslateURL; } set { helpTranslateURL = value; } }

        public void AddLanguageDisplayName(string displayName)
        {
            listBoxLanguages.Items.Add(displayName);
        }

        public int SelectedLanguage
        {
            get { return listBoxLanguages.SelectedIndex; }
            set { listBoxLanguages.SelectedIndex = value; }
        }

        private void listBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = listBoxLanguages.SelectedIndex >= 0;
        }

        private void linkLabelTranslate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommUtils.OpenWebPage(helpTranslateURL);
        }

        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.ListBox listBoxLanguages;
        private System.Windows.Forms.LinkLabel linkLabelTranslate;
        private System.Windows.Forms.Button buttonOk;

        private void InitializeComponent()
        {
            this.labelText = new System.Windows.Forms.Label();
            this.listBoxLanguages = new System.Windows.Forms.ListBox();
            this.linkLabelTranslate = new System.Windows.Forms.LinkLabel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 9);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(236, 18);
            this.labelText.Text = "Choose your language:";
            // 
            // listBoxLanguages
            // 
            this.listBoxLanguages.Location = new System.Drawing.Point(12, 30);
            this.listBoxLanguages.Name = "listBoxLanguages";
            this.listBoxLanguages.Size = new System.Drawing.Size(236, 134);
            this.listBoxLanguages.TabIndex = 0;
            this.listBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.listBoxLanguages_SelectedIndexChanged);
            // 
            // linkLabelTranslate
            // 
            this.linkLabelTranslate.Location = new System.Drawing.Point(12, 176);
            this.linkLabelTranslate.Name = "linkLabelTranslate";
            this.linkLabelTranslate.Size = new System.Drawing.Size(145, 30);
            this.linkLabelTranslate.TabIndex = 2;
            this.linkLabelTranslate.Text = "Help translate this program";
            this.linkLabelTranslate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTranslate_LinkClicked);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(163, 176);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(85, 27);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // LangBox
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 215);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.listBoxLanguages);
            this.Controls.Add(this.linkLabelTranslate);
            this.Controls.Add(this.buttonOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LangBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
