/*
 * Shows a settings dialog that fills its controls from the per-user application registry key when
 * it is built and writes them all back when it closes. The constructor builds the controls and
 * then runs LoadSettings. LoadSettings reads each value with a default, hands the form to LangDic
 * for translation, and lists the encodings before it applies the saved encoding index.
 * Find/replace pairs are kept in a "Replacements" subkey, with the find text as the value name and
 * the replacement as the data. OnClosing rewrites that subkey from the grid.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ES.NET;
using System.Text;


namespace ArchiveDownloader
{
	/// <summary>
	/// OK and Cancel are also the form's Accept and Cancel buttons, and each sets DialogResult.
	/// Both paths close the form and so reach OnClosing.
	/// </summary>
	public class Settings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControlGeneral;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageDownload;
		/// <summary>
		/// The designer disables this box, so the Set folder button is the only way to change its
		/// text in the dialog.
		/// </summary>
		public System.Windows.Forms.TextBox textBoxDownloadFolder;
		private System.Windows.Forms.Label labelDownloadFolder;
		private System.Windows.Forms.Button buttonSetFolder;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.GroupBox groupBoxReplace;
		public System.Windows.Forms.DataGridView dataGridViewReplace;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFind;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnReplace;
		private System.Windows.Forms.Button buttonAddRaw;
		public System.Windows.Forms.TextBox textBoxDirectoryIndex;
		private System.Windows.Forms.Label labelDirectoryIndex;
		public System.Windows.Forms.CheckBox checkBoxClear;
		private System.Windows.Forms.GroupBox groupBoxDownloadPriority;
		public System.Windows.Forms.RadioButton radioButtonNewer;
		public System.Windows.Forms.RadioButton radioButtonOlder;
		private System.Windows.Forms.Label labelFileInfoThreads;
		private System.Windows.Forms.Label labelFileThreads;
		/// <summary>
		/// The designer limits this to 1..20 with a start value of 3, and LoadSettings then sets it
		/// from the registry.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericUpDownFile;
		public System.Windows.Forms.NumericUpDown numericUpDownFileInfo;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.GroupBox groupBoxSelectLang;
		public System.Windows.Forms.ComboBox comboBoxLang;
		private System.Windows.Forms.GroupBox groupBoxContent;
		private System.Windows.Forms.GroupBox groupBoxThreads;
		public System.Windows.Forms.CheckBox checkBoxRelative;
		public System.Windows.Forms.CheckBox checkBoxRobotsTxt;
		private System.Windows.Forms.GroupBox groupBoxEncoding;
		public System.Windows.Forms.ComboBox comboBoxEncoding;
		private System.Windows.Forms.GroupBox groupBoxOverwrite;
		public System.Windows.Forms.RadioButton radioButtonDontOverwrite;
		public System.Windows.Forms.RadioButton radioButtonOverwrite;
		public System.Windows.Forms.RadioButton radioButtonAsk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

        public Settings()
		{
			InitializeComponent();
            // Must follow InitializeComponent, because LoadSettings writes into controls created
            // there.
            LoadSettings();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        
        /// <summary>
        /// The defaults set here are replaced by LoadSettings: Ask and Newer checked, both thread
        /// counts 3, and an encoding list holding only "Automatic".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.tabControlGeneral = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxOverwrite = new System.Windows.Forms.GroupBox();
            this.radioButtonAsk = new System.Windows.Forms.RadioButton();
            this.radioButtonOverwrite = new System.Windows.Forms.RadioButton();
            this.radioButtonDontOverwrite = new System.Windows.Forms.RadioButton();
            this.groupBoxContent = new System.Windows.Forms.GroupBox();
            this.checkBoxRobotsTxt = new System.Windows.Forms.CheckBox();
            this.checkBoxRelative = new System.Windows.Forms.CheckBox();
            this.checkBoxClear = new System.Windows.Forms.CheckBox();
            this.groupBoxThreads = new System.Windows.Forms.GroupBox();
            this.labelFileThreads = new System.Windows.Forms.Label();
            this.numericUpDownFile = new System.Windows.Forms.NumericUpDown();
            this.labelFileInfoThreads = new System.Windows.Forms.Label();
            this.numericUpDownFileInfo = new System.Windows.Forms.NumericUpDown();
            this.groupBoxDownloadPriority = new System.Windows.Forms.GroupBox();
            this.radioButtonOlder = new System.Windows.Forms.RadioButton();
            this.radioButtonNewer = new System.Windows.Forms.RadioButton();
            this.textBoxDirectoryIndex = new System.Windows.Forms.TextBox();
            this.labelDirectoryIndex = new System.Windows.Forms.Label();
            this.buttonSetFolder = new System.Windows.Forms.Button();
            this.textBoxDownloadFolder = new System.Windows.Forms.TextBox();
            this.labelDownloadFolder = new System.Windows.Forms.Label();
            this.tabPageDownload = new System.Windows.Forms.TabPage();
            this.groupBoxEncoding = new System.Windows.Forms.GroupBox();
            this.comboBoxEncoding = new System.Windows.Forms.ComboBox();
            this.buttonAddRaw = new System.Windows.Forms.Button();
            this.groupBoxReplace = new System.Windows.Forms.GroupBox();
            this.dataGridViewReplace = new System.Windows.Forms.DataGridView();
            this.ColumnFind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnReplace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.groupBoxSelectLang = new System.Windows.Forms.GroupBox();
            this.comboBoxLang = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlGeneral.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxOverwrite.SuspendLayout();
            this.groupBoxContent.SuspendLayout();
            this.groupBoxThreads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileInfo)).BeginInit();
            this.groupBoxDownloadPriority.SuspendLayout();
            this.tabPageDownload.SuspendLayout();
            this.groupBoxEncoding.SuspendLayout();
            this.groupBoxReplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReplace)).BeginInit();
            this.tabPageLang.SuspendLayout();
            this.groupBoxSelectLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlGeneral
            // 
            this.tabControlGeneral.Controls.Add(this.tabPageGeneral);
            this.tabControlGeneral.Controls.Add(this.tabPageDownload);
            this.tabControlGeneral.Controls.Add(this.tabPageLang);
            this.tabControlGeneral.Location = new System.Drawing.Point(12, 12);
            this.tabControlGeneral.Name = "tabControlGeneral";
            this.tabControlGeneral.SelectedIndex = 0;
            this.tabControlGeneral.Size = new System.Drawing.Size(634, 410);
            this.tabControlGeneral.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxOverwrite);
            this.tabPageGeneral.Controls.Add(this.groupBoxContent);
            this.tabPageGeneral.Controls.Add(this.groupBoxThreads);
            this.tabPageGeneral.Controls.Add(this.groupBoxDownloadPriority);
            this.tabPageGeneral.Controls.Add(this.textBoxDirectoryIndex);
            this.tabPageGeneral.Controls.Add(this.labelDirectoryIndex);
            this.tabPageGeneral.Controls.Add(this.buttonSetFolder);
            this.tabPageGeneral.Controls.Add(this.textBoxDownloadFolder);
            this.tabPageGeneral.Controls.Add(this.labelDownloadFolder);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(626, 384);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxOverwrite
            // 
            this.groupBoxOverwrite.Controls.Add(this.radioButtonDontOverwrite);
            this.groupBoxOverwrite.Controls.Add(this.radioButtonOverwrite);
            this.groupBoxOverwrite.Controls.Add(this.radioButtonAsk);
            this.groupBoxOverwrite.Location = new System.Drawing.Point(12, 291);
            this.groupBoxOverwrite.Name = "groupBoxOverwrite";
            this.groupBoxOverwrite.Size = new System.Drawing.Size(598, 85);
            this.groupBoxOverwrite.TabIndex = 12;
            this.groupBoxOverwrite.TabStop = false;
            this.groupBoxOverwrite.Text = "Duplicate file overwrite";
            // 
            // radioButtonAsk
            // 
            this.radioButtonAsk.AutoSize = true;
            this.radioButtonAsk.Checked = true;
            this.radioButtonAsk.Location = new System.Drawing.Point(17, 19);
            this.radioButtonAsk.Name = "radioButtonAsk";
            this.radioButtonAsk.Size = new System.Drawing.Size(272, 17);
            this.radioButtonAsk.TabIndex = 0;
            this.radioButtonAsk.TabStop = true;
            this.radioButtonAsk.Text = "Ask for overwrite (will show window with Yes or No)";
            this.radioButtonAsk.UseVisualStyleBackColor = true;
            // 
            // radioButtonOverwrite
            // 
            this.radioButtonOverwrite.AutoSize = true;
            this.radioButtonOverwrite.Location = new System.Drawing.Point(17, 40);
            this.radioButtonOverwrite.Name = "radioButtonOverwrite";
            this.radioButtonOverwrite.Size = new System.Drawing.Size(95, 17);
            this.radioButtonOverwrite.TabIndex = 0;
            this.radioButtonOverwrite.Text = "Overwrite files";
            this.radioButtonOverwrite.UseVisualStyleBackColor = true;
            // 
            // radioButtonDontOverwrite
            // 
            this.radioButtonDontOverwrite.AutoSize = true;
            this.radioButtonDontOverwrite.Location = new System.Drawing.Point(17, 60);
            this.radioButtonDontOverwrite.Name = "radioButtonDontOverwrite";
            this.radioButtonDontOverwrite.Size = new System.Drawing.Size(125, 17);
            this.radioButtonDontOverwrite.TabIndex = 0;
            this.radioButtonDontOverwrite.Text = "Don\'t overwriter files";
            this.radioButtonDontOverwrite.UseVisualStyleBackColor = true;
            // 
            // groupBoxContent
            // 
            this.groupBoxContent.Controls.Add(this.checkBoxRobotsTxt);
            this.groupBoxContent.Controls.Add(this.checkBoxRelative);
            this.groupBoxContent.Controls.Add(this.checkBoxClear);
            this.groupBoxContent.Location = new System.Drawing.Point(12, 197);
            this.groupBoxContent.Name = "groupBoxContent";
            this.groupBoxContent.Size = new System.Drawing.Size(598, 93);
            this.groupBoxContent.TabIndex = 11;
            this.groupBoxContent.TabStop = false;
            this.groupBoxContent.Text = "Modify content";
            // 
            // checkBoxRobotsTxt
            // 
            this.checkBoxRobotsTxt.AutoSize = true;
            this.checkBoxRobotsTxt.Location = new System.Drawing.Point(17, 65);
            this.checkBoxRobotsTxt.Name = "checkBoxRobotsTxt";
            this.checkBoxRobotsTxt.Size = new System.Drawing.Size(142, 17);
            this.checkBoxRobotsTxt.TabIndex = 7;
            this.checkBoxRobotsTxt.Text = "Download robots.txt file";
            this.checkBoxRobotsTxt.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelative
            // 
            this.checkBoxRelative.AutoSize = true;
            this.checkBoxRelative.Location = new System.Drawing.Point(17, 42);
            this.checkBoxRelative.Name = "checkBoxRelative";
            this.checkBoxRelative.Size = new System.Drawing.Size(95, 17);
            this.checkBoxRelative.TabIndex = 6;
            this.checkBoxRelative.Text = "Relative paths";
            this.checkBoxRelative.UseVisualStyleBackColor = true;
            // 
            // checkBoxClear
            // 
            this.checkBoxClear.AutoSize = true;
            this.checkBoxClear.Location = new System.Drawing.Point(17, 19);
            this.checkBoxClear.Name = "checkBoxClear";
            this.checkBoxClear.Size = new System.Drawing.Size(224, 17);
            this.checkBoxClear.TabIndex = 5;
            this.checkBoxClear.Text = "Clear Web Archive  scripts and comments";
            this.checkBoxClear.UseVisualStyleBackColor = true;
            // 
            // groupBoxThreads
            // 
            this.groupBoxThreads.Controls.Add(this.labelFileThreads);
            this.groupBoxThreads.Controls.Add(this.numericUpDownFile);
            this.groupBoxThreads.Controls.Add(this.labelFileInfoThreads);
            this.groupBoxThreads.Controls.Add(this.numericUpDownFileInfo);
            this.groupBoxThreads.Location = new System.Drawing.Point(12, 124);
            this.groupBoxThreads.Name = "groupBoxThreads";
            this.groupBoxThreads.Size = new System.Drawing.Size(598, 72);
            this.groupBoxThreads.TabIndex = 10;
            this.groupBoxThreads.TabStop = false;
            this.groupBoxThreads.Text = "Threads";
            // 
            // labelFileThreads
            // 
            this.labelFileThreads.AutoSize = true;
            this.labelFileThreads.Location = new System.Drawing.Point(14, 47);
            this.labelFileThreads.Name = "labelFileThreads";
            this.labelFileThreads.Size = new System.Drawing.Size(112, 13);
            this.labelFileThreads.TabIndex = 8;
            this.labelFileThreads.Text = "File dwonload threads";
            // 
            // numericUpDownFile
            // 
            this.numericUpDownFile.Location = new System.Drawing.Point(239, 45);
            this.numericUpDownFile.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownFile.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFile.Name = "numericUpDownFile";
            this.numericUpDownFile.Size = new System.Drawing.Size(37, 20);
            this.numericUpDownFile.TabIndex = 9;
            this.numericUpDownFile.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labelFileInfoThreads
            // 
            this.labelFileInfoThreads.AutoSize = true;
            this.labelFileInfoThreads.Location = new System.Drawing.Point(14, 21);
            this.labelFileInfoThreads.Name = "labelFileInfoThreads";
            this.labelFileInfoThreads.Size = new System.Drawing.Size(116, 13);
            this.labelFileInfoThreads.TabIndex = 7;
            this.labelFileInfoThreads.Text = "Working threads count";
            // 
            // numericUpDownFileInfo
            // 
            this.numericUpDownFileInfo.Location = new System.Drawing.Point(239, 19);
            this.numericUpDownFileInfo.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownFileInfo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFileInfo.Name = "numericUpDownFileInfo";
            this.numericUpDownFileInfo.Size = new System.Drawing.Size(37, 20);
            this.numericUpDownFileInfo.TabIndex = 9;
            this.numericUpDownFileInfo.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // groupBoxDownloadPriority
            // 
            this.groupBoxDownloadPriority.Controls.Add(this.radioButtonOlder);
            this.groupBoxDownloadPriority.Controls.Add(this.radioButtonNewer);
            this.groupBoxDownloadPriority.Location = new System.Drawing.Point(12, 59);
            this.groupBoxDownloadPriority.Name = "groupBoxDownloadPriority";
            this.groupBoxDownloadPriority.Size = new System.Drawing.Size(598, 64);
            this.groupBoxDownloadPriority.TabIndex = 6;
            this.groupBoxDownloadPriority.TabStop = false;
            this.groupBoxDownloadPriority.Text = "Download Priority";
            // 
            // radioButtonOlder
            // 
            this.radioButtonOlder.AutoSize = true;
            this.radioButtonOlder.Location = new System.Drawing.Point(17, 40);
            this.radioButtonOlder.Name = "radioButtonOlder";
            this.radioButtonOlder.Size = new System.Drawing.Size(121, 17);
            this.radioButtonOlder.TabIndex = 1;
            this.radioButtonOlder.Text = "Download older files";
            this.radioButtonOlder.UseVisualStyleBackColor = true;
            // 
            // radioButtonNewer
            // 
            this.radioButtonNewer.AutoSize = true;
            this.radioButtonNewer.Checked = true;
            this.radioButtonNewer.Location = new System.Drawing.Point(17, 17);
            this.radioButtonNewer.Name = "radioButtonNewer";
            this.radioButtonNewer.Size = new System.Drawing.Size(127, 17);
            this.radioButtonNewer.TabIndex = 0;
            this.radioButtonNewer.TabStop = true;
            this.radioButtonNewer.Text = "Download newer files";
            this.radioButtonNewer.UseVisualStyleBackColor = true;
            // 
            // textBoxDirectoryIndex
            // 
            this.textBoxDirectoryIndex.Location = new System.Drawing.Point(117, 35);
            this.textBoxDirectoryIndex.Name = "textBoxDirectoryIndex";
            this.textBoxDirectoryIndex.Size = new System.Drawing.Size(405, 20);
            this.textBoxDirectoryIndex.TabIndex = 4;
            // 
            // labelDirectoryIndex
            // 
            this.labelDirectoryIndex.AutoSize = true;
            this.labelDirectoryIndex.Location = new System.Drawing.Point(9, 39);
            this.labelDirectoryIndex.Name = "labelDirectoryIndex";
            this.labelDirectoryIndex.Size = new System.Drawing.Size(80, 13);
            this.labelDirectoryIndex.TabIndex = 3;
            this.labelDirectoryIndex.Text = "Directory index";
            // 
            // buttonSetFolder
            // 
            this.buttonSetFolder.Location = new System.Drawing.Point(539, 6);
            this.buttonSetFolder.Name = "buttonSetFolder";
            this.buttonSetFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonSetFolder.TabIndex = 2;
            this.buttonSetFolder.Text = "Set folder";
            this.buttonSetFolder.UseVisualStyleBackColor = true;
            this.buttonSetFolder.Click += new System.EventHandler(this.OnSetFolder);
            // 
            // textBoxDownloadFolder
            // 
            this.textBoxDownloadFolder.Enabled = false;
            this.textBoxDownloadFolder.Location = new System.Drawing.Point(117, 8);
            this.textBoxDownloadFolder.Name = "textBoxDownloadFolder";
            this.textBoxDownloadFolder.Size = new System.Drawing.Size(405, 20);
            this.textBoxDownloadFolder.TabIndex = 1;
            // 
            // labelDownloadFolder
            // 
            this.labelDownloadFolder.AutoSize = true;
            this.labelDownloadFolder.Location = new System.Drawing.Point(9, 11);
            this.labelDownloadFolder.Name = "labelDownloadFolder";
            this.labelDownloadFolder.Size = new System.Drawing.Size(87, 13);
            this.labelDownloadFolder.TabIndex = 0;
            this.labelDownloadFolder.Text = "Download Folder";
            // 
            // tabPageDownload
            // 
            this.tabPageDownload.Controls.Add(this.groupBoxEncoding);
            this.tabPageDownload.Controls.Add(this.buttonAddRaw);
            this.tabPageDownload.Controls.Add(this.groupBoxReplace);
            this.tabPageDownload.Location = new System.Drawing.Point(4, 22);
            this.tabPageDownload.Name = "tabPageDownload";
            this.tabPageDownload.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDownload.Size = new System.Drawing.Size(626, 384);
            this.tabPageDownload.TabIndex = 1;
            this.tabPageDownload.Text = "Download";
            this.tabPageDownload.UseVisualStyleBackColor = true;
            // 
            // groupBoxEncoding
            // 
            this.groupBoxEncoding.Controls.Add(this.comboBoxEncoding);
            this.groupBoxEncoding.Location = new System.Drawing.Point(6, 278);
            this.groupBoxEncoding.Name = "groupBoxEncoding";
            this.groupBoxEncoding.Size = new System.Drawing.Size(601, 53);
            this.groupBoxEncoding.TabIndex = 3;
            this.groupBoxEncoding.TabStop = false;
            this.groupBoxEncoding.Text = "Download Encoding";
            // 
            // comboBoxEncoding
            // 
            this.comboBoxEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncoding.Items.AddRange(new object[] {
            "Automatic"});
            this.comboBoxEncoding.Location = new System.Drawing.Point(6, 19);
            this.comboBoxEncoding.Name = "comboBoxEncoding";
            this.comboBoxEncoding.Size = new System.Drawing.Size(589, 21);
            this.comboBoxEncoding.TabIndex = 0;
            // 
            // buttonAddRaw
            // 
            this.buttonAddRaw.Location = new System.Drawing.Point(9, 245);
            this.buttonAddRaw.Name = "buttonAddRaw";
            this.buttonAddRaw.Size = new System.Drawing.Size(146, 28);
            this.buttonAddRaw.TabIndex = 2;
            this.buttonAddRaw.Text = "Add raw";
            this.buttonAddRaw.UseVisualStyleBackColor = true;
            this.buttonAddRaw.Click += new System.EventHandler(this.OnAddRaw);
            // 
            // groupBoxReplace
            // 
            this.groupBoxReplace.Controls.Add(this.dataGridViewReplace);
            this.groupBoxReplace.Location = new System.Drawing.Point(6, 6);
            this.groupBoxReplace.Name = "groupBoxReplace";
            this.groupBoxReplace.Size = new System.Drawing.Size(601, 233);
            this.groupBoxReplace.TabIndex = 1;
            this.groupBoxReplace.TabStop = false;
            this.groupBoxReplace.Text = "Replace special characters with";
            // 
            // dataGridViewReplace
            // 
            this.dataGridViewReplace.AllowUserToAddRows = false;
            this.dataGridViewReplace.AllowUserToDeleteRows = false;
            this.dataGridViewReplace.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFind,
            this.ColumnReplace});
            this.dataGridViewReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewReplace.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewReplace.Name = "dataGridViewReplace";
            this.dataGridViewReplace.RowHeadersVisible = false;
            this.dataGridViewReplace.Size = new System.Drawing.Size(595, 214);
            this.dataGridViewReplace.TabIndex = 0;
            this.dataGridViewReplace.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewReplace_CellContentClick);
            // 
            // ColumnFind
            // 
            this.ColumnFind.HeaderText = "Find";
            this.ColumnFind.Name = "ColumnFind";
            // 
            // ColumnReplace
            // 
            this.ColumnReplace.HeaderText = "Replace";
            this.ColumnReplace.Name = "ColumnReplace";
            // 
            // tabPageLang
            // 
            this.tabPageLang.Controls.Add(this.groupBoxSelectLang);
            this.tabPageLang.Location = new System.Drawing.Point(4, 22);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLang.Size = new System.Drawing.Size(626, 384);
            this.tabPageLang.TabIndex = 2;
            this.tabPageLang.Text = "Languages";
            this.tabPageLang.UseVisualStyleBackColor = true;
            this.tabPageLang.Click += new System.EventHandler(this.tabPageLang_Click);
            // 
            // groupBoxSelectLang
            // 
            this.groupBoxSelectLang.Controls.Add(this.comboBoxLang);
            this.groupBoxSelectLang.Location = new System.Drawing.Point(6, 5);
            this.groupBoxSelectLang.Name = "groupBoxSelectLang";
            this.groupBoxSelectLang.Size = new System.Drawing.Size(614, 57);
            this.groupBoxSelectLang.TabIndex = 0;
            this.groupBoxSelectLang.TabStop = false;
            this.groupBoxSelectLang.Text = "Select language";
            // 
            // comboBoxLang
            // 
            this.comboBoxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLang.FormattingEnabled = true;
            this.comboBoxLang.Location = new System.Drawing.Point(6, 19);
            this.comboBoxLang.Name = "comboBoxLang";
            this.comboBoxLang.Size = new System.Drawing.Size(315, 21);
            this.comboBoxLang.TabIndex = 0;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.SelectedPath = "C:\\temp";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(465, 428);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(84, 24);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(558, 428);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 24);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(658, 464);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControlGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.tabControlGeneral.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.groupBoxOverwrite.ResumeLayout(false);
            this.groupBoxOverwrite.PerformLayout();
            this.groupBoxContent.ResumeLayout(false);
            this.groupBoxContent.PerformLayout();
            this.groupBoxThreads.ResumeLayout(false);
            this.groupBoxThreads.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileInfo)).EndInit();
            this.groupBoxDownloadPriority.ResumeLayout(false);
            this.groupBoxDownloadPriority.PerformLayout();
            this.tabPageDownload.ResumeLayout(false);
            this.groupBoxEncoding.ResumeLayout(false);
            this.groupBoxReplace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReplace)).EndInit();
            this.tabPageLang.ResumeLayout(false);
            this.groupBoxSelectLang.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		


		private void OnSetFolder(object sender, System.EventArgs e)
		{
			// The browser opens at the current folder, and the text changes only when the user
			// confirms with OK.
			folderBrowserDialog.SelectedPath = this.textBoxDownloadFolder.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
				this.textBoxDownloadFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}


		/// <summary>
		/// Values come back as strings because OnClosing stores bools and decimals through
		/// SetValue, which saves their text form. For example, true is saved as "True" and then
		/// read with bool.Parse. Each GetValue default covers a first run when the value is absent.
		/// </summary>
		private void LoadSettings()
		{
            LangDic.InitComboBox(this.comboBoxLang);

            this.textBoxDownloadFolder.Text = Application.UserAppDataRegistry.GetValue("downloadFolder", @"C:\temp") as string;
            this.textBoxDirectoryIndex.Text = Application.UserAppDataRegistry.GetValue("directoryIndex", "index.html") as string;
            this.checkBoxClear.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("clearWAcontent", bool.TrueString) as string);
            this.checkBoxRelative.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("relativePath", bool.FalseString) as string);
            this.checkBoxRobotsTxt.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("downloadRobotsTxt", bool.FalseString) as string);
            // These two radio buttons share one group box, so checking one clears the other. Older
            // is applied after Newer, so Older wins when both are stored as true.
            this.radioButtonNewer.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("downloadNewer", bool.TrueString) as string);
            this.radioButtonOlder.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("downloadOlder", bool.FalseString) as string);
            this.numericUpDownFileInfo.Value = int.Parse(Application.UserAppDataRegistry.GetValue("fileInfoThreads", 3.ToString()) as string);
            this.numericUpDownFile.Value = int.Parse(Application.UserAppDataRegistry.GetValue("fileDownloadThreads", 3.ToString()) as string);
            // The same langIndex value is read twice: once for LangDic.LanguageIndex and once for
            // the combo box. comboBoxLang is passed to LangDic.InitComboBox before its index is
            // set.
            LangDic.LanguageIndex = int.Parse(Application.UserAppDataRegistry.GetValue("langIndex", 0.ToString()) as string);
            this.comboBoxLang.SelectedIndex = int.Parse(Application.UserAppDataRegistry.GetValue("langIndex", 0.ToString()) as string);

            // The encoding names are appended after the designer's "Automatic" item, so a stored
            // index of 0 means Automatic and 1 is the first browser-display encoding. The index is
            // a position in this list, so it depends on the order Encoding.GetEncodings returns.
            LoadEncodings();
            this.comboBoxEncoding.SelectedIndex = Int32.Parse(Application.UserAppDataRegistry.GetValue("encodingIndex", 0.ToString()) as string);
            // The three overwrite options share one group box. Because Overwrite is applied last,
            // it wins when more than one is stored as true.
            this.radioButtonAsk.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("askOverwrite", bool.TrueString) as string);
            this.radioButtonDontOverwrite.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("dontOverwrite", bool.FalseString) as string);
            this.radioButtonOverwrite.Checked = bool.Parse(Application.UserAppDataRegistry.GetValue("overwrite", bool.FalseString) as string);

            // Opened read-only. Each value name becomes the Find cell, and the value's data
            // becomes the Replace cell.
            Microsoft.Win32.RegistryKey repKey = Application.UserAppDataRegistry.OpenSubKey("Replacements");
            if (repKey != null)
            {
                string[] valueNames = repKey.GetValueNames();
                
                for (int i = 0; i < valueNames.Length; i++)
                {
                    string[] row = new string[2];
                    row[0] = valueNames[i];
                    row[1] = repKey.GetValue(valueNames[i], "_a_") as string;
                    this.dataGridViewReplace.Rows.Add(row);
                }
                repKey.Close();
            }
            else
            {
                // On a first run the empty subkey is created, so the writable OpenSubKey in
                // OnClosing can find it. The grid is then seeded with seven default pairs, for
                // example "?" to "_q_". These pairs reach the registry only when the form closes.
                Application.UserAppDataRegistry.CreateSubKey("Replacements").Close();
                string[] row = new string[2];
                row[0] = "?";
                row[1] = "_q_";
                this.dataGridViewReplace.Rows.Add(row);

                string[] row1 = new string[2];
                row1[0] = "#";
                row1[1] = "_n_";
                this.dataGridViewReplace.Rows.Add(row1);

                string[] row2 = new string[2];
                row2[0] = "=";
                row2[1] = "_e_";
                this.dataGridViewReplace.Rows.Add(row2);

                string[] row3 = new string[2];
                row3[0] = "&";
                row3[1] = "_and_";
                this.dataGridViewReplace.Rows.Add(row3);

                string[] row4 = new string[2];
                row4[0] = ";";
                row4[1] = "_dc_";
                this.dataGridViewReplace.Rows.Add(row4);

                string[] row5 = new string[2];
                row5[0] = "+";
                row5[1] = "_p_";
                this.dataGridViewReplace.Rows.Add(row5);

                string[] row6 = new string[2];
                row6[0] = "%";
                row6[1] = "_pr_";
                this.dataGridViewReplace.Rows.Add(row6);
            }

            //language
            LangDic.ApplyLanguageForm(this, null);
            // The column headers are set after ApplyLanguageForm, with texts looked up by key from
            // LangDic.
            this.dataGridViewReplace.Columns[0].HeaderText = LangDic.GetText("str_find");
            this.dataGridViewReplace.Columns[1].HeaderText = LangDic.GetText("str_replace");
		}

        
        /// <summary>
        /// Wired to FormClosing. The thread counts are decimals, saved as text such as "3", which
        /// LoadSettings parses back with int.Parse. The combo box indices are turned into strings
        /// here, which matches the int.Parse reads.
        /// </summary>
        public void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Application.UserAppDataRegistry.SetValue("downloadFolder", this.textBoxDownloadFolder.Text);
            Application.UserAppDataRegistry.SetValue("directoryIndex", this.textBoxDirectoryIndex.Text);
            Application.UserAppDataRegistry.SetValue("clearWAcontent", this.checkBoxClear.Checked);
            Application.UserAppDataRegistry.SetValue("relativePath", this.checkBoxRelative.Checked);
            Application.UserAppDataRegistry.SetValue("downloadRobotsTxt", this.checkBoxRobotsTxt.Checked);
            Application.UserAppDataRegistry.SetValue("downloadNewer", this.radioButtonNewer.Checked);
            Application.UserAppDataRegistry.SetValue("downloadOlder", this.radioButtonOlder.Checked);
            Application.UserAppDataRegistry.SetValue("fileInfoThreads", this.numericUpDownFileInfo.Value);
            Application.UserAppDataRegistry.SetValue("fileDownloadThreads", this.numericUpDownFile.Value);
            Application.UserAppDataRegistry.SetValue("langIndex", this.comboBoxLang.SelectedIndex.ToString());
            Application.UserAppDataRegistry.SetValue("encodingIndex", this.comboBoxEncoding.SelectedIndex.ToString());
            Application.UserAppDataRegistry.SetValue("askOverwrite", this.radioButtonAsk.Checked);
            Application.UserAppDataRegistry.SetValue("dontOverwrite", this.radioButtonDontOverwrite.Checked);
            Application.UserAppDataRegistry.SetValue("overwrite", this.radioButtonOverwrite.Checked);
            // This runs on every close, whether the dialog ends with OK or Cancel. The find text
            // is the value name, so two rows with the same find text leave only the last row's
            // replacement stored. The stored rows are removed first, so a row whose find text
            // was edited does not come back under its old name.
            Microsoft.Win32.RegistryKey repKey = Application.UserAppDataRegistry.OpenSubKey("Replacements", true);
            foreach (string name in repKey.GetValueNames())
            {
                repKey.DeleteValue(name);
            }
            for (int i = 0; i < this.dataGridViewReplace.Rows.Count; i++)
            {
                // A row added with Add raw and left untouched has null cells. Such a row is
                // skipped, so a pair with either side empty is dropped from the registry.
                if (this.dataGridViewReplace.Rows[i].Cells[0].Value != null && this.dataGridViewReplace.Rows[i].Cells[1].Value != null)
                {
                    repKey.SetValue(this.dataGridViewReplace.Rows[i].Cells[0].Value.ToString(), this.dataGridViewReplace.Rows[i].Cells[1].Value.ToString());
                }
            }
            repKey.Close();
        }


        /// <summary>
        /// Only encodings whose IsBrowserDisplay is true are listed, each by its WebName. They are
        /// added after any items already in the box, so calling this again would list them twice.
        /// </summary>
        public void LoadEncodings()
        {
            foreach (EncodingInfo info in Encoding.GetEncodings())
            {
                Encoding enc = info.GetEncoding();
                if (enc.IsBrowserDisplay)
                {
                    this.comboBoxEncoding.Items.Add(enc.WebName);
                }
            }
        }

        private void dataGridViewReplace_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The grid has AllowUserToAddRows turned off, so this button is the way to add a blank
        /// find/replace row for the user to fill in.
        /// </summary>
        private void OnAddRaw(object sender, System.EventArgs e)
        {
            this.dataGridViewReplace.Rows.Add();
        }

        private void tabPageLang_Click(object sender, EventArgs e)
        {

        }

	}
}
