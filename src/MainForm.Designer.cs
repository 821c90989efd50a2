namespace RenPhoric
{
  partial class MainForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.checkBoxRecurse = new System.Windows.Forms.CheckBox();
      this.comboBoxPath = new System.Windows.Forms.ComboBox();
      this.buttonBrowse = new System.Windows.Forms.Button();
      this.labelSearch = new System.Windows.Forms.Label();
      this.labelReplace = new System.Windows.Forms.Label();
      this.buttonConfirm = new System.Windows.Forms.Button();
      this.checkBoxRegExp = new System.Windows.Forms.CheckBox();
      this.comboBoxSearch = new System.Windows.Forms.ComboBox();
      this.comboBoxReplace = new System.Windows.Forms.ComboBox();
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cancelChangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.editInNotepadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.initialCapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.standardASCIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.autoDetectEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.browseEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.storeHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showHiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.programUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.checkNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.checkWeeklyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.regularExpressionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.groupBoxResults = new System.Windows.Forms.GroupBox();
      this.itemList = new RenPhoric.ItemList();
      this.groupBoxPath = new System.Windows.Forms.GroupBox();
      this.pictureBoxRefresh = new System.Windows.Forms.PictureBox();
      this.groupBoxSubstitution = new System.Windows.Forms.GroupBox();
      this.linkLabelRegEx = new System.Windows.Forms.LinkLabel();
      this.buttonSaveChanges = new System.Windows.Forms.Button();
      this.buttonCancelChanges = new System.Windows.Forms.Button();
      this.labelModifications = new System.Windows.Forms.Label();
      this.menuStrip.SuspendLayout();
      this.groupBoxResults.SuspendLayout();
      this.groupBoxPath.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).BeginInit();
      this.groupBoxSubstitution.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkBoxRecurse
      // 
      this.checkBoxRecurse.AutoSize = true;
      this.checkBoxRecurse.Location = new System.Drawing.Point(10, 49);
      this.checkBoxRecurse.Name = "checkBoxRecurse";
      this.checkBoxRecurse.Size = new System.Drawing.Size(128, 17);
      this.checkBoxRecurse.TabIndex = 2;
      this.checkBoxRecurse.Text = "Flatten &Subdirectories";
      this.checkBoxRecurse.UseVisualStyleBackColor = true;
      this.checkBoxRecurse.CheckedChanged += new System.EventHandler(this.checkBoxRecurse_CheckedChanged);
      // 
      // comboBoxPath
      // 
      this.comboBoxPath.AllowDrop = true;
      this.comboBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxPath.FormattingEnabled = true;
      this.comboBoxPath.Location = new System.Drawing.Point(6, 19);
      this.comboBoxPath.MaxDropDownItems = 10;
      this.comboBoxPath.Name = "comboBoxPath";
      this.comboBoxPath.Size = new System.Drawing.Size(327, 21);
      this.comboBoxPath.TabIndex = 1;
      this.comboBoxPath.Leave += new System.EventHandler(this.comboBoxPath_Leave);
      this.comboBoxPath.Enter += new System.EventHandler(this.comboBoxPath_Enter);
      this.comboBoxPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxPath_DragDrop);
      this.comboBoxPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxPath_DragEnter);
      this.comboBoxPath.TextChanged += new System.EventHandler(this.comboBoxPath_TextChanged);
      // 
      // buttonBrowse
      // 
      this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonBrowse.Location = new System.Drawing.Point(249, 47);
      this.buttonBrowse.Name = "buttonBrowse";
      this.buttonBrowse.Size = new System.Drawing.Size(113, 21);
      this.buttonBrowse.TabIndex = 3;
      this.buttonBrowse.Text = "&Browse...";
      this.buttonBrowse.UseVisualStyleBackColor = true;
      this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
      // 
      // labelSearch
      // 
      this.labelSearch.AutoSize = true;
      this.labelSearch.Location = new System.Drawing.Point(9, 41);
      this.labelSearch.Name = "labelSearch";
      this.labelSearch.Size = new System.Drawing.Size(41, 13);
      this.labelSearch.TabIndex = 3;
      this.labelSearch.Text = "Se&arch";
      // 
      // labelReplace
      // 
      this.labelReplace.AutoSize = true;
      this.labelReplace.Location = new System.Drawing.Point(9, 65);
      this.labelReplace.Name = "labelReplace";
      this.labelReplace.Size = new System.Drawing.Size(47, 13);
      this.labelReplace.TabIndex = 5;
      this.labelReplace.Text = "Rep&lace";
      // 
      // buttonConfirm
      // 
      this.buttonConfirm.Enabled = false;
      this.buttonConfirm.Location = new System.Drawing.Point(62, 92);
      this.buttonConfirm.Name = "buttonConfirm";
      this.buttonConfirm.Size = new System.Drawing.Size(120, 21);
      this.buttonConfirm.TabIndex = 7;
      this.buttonConfirm.Text = "&Replace";
      this.buttonConfirm.UseVisualStyleBackColor = true;
      this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
      // 
      // checkBoxRegExp
      // 
      this.checkBoxRegExp.AutoSize = true;
      this.checkBoxRegExp.Location = new System.Drawing.Point(62, 19);
      this.checkBoxRegExp.Name = "checkBoxRegExp";
      this.checkBoxRegExp.Size = new System.Drawing.Size(144, 17);
      this.checkBoxRegExp.TabIndex = 1;
      this.checkBoxRegExp.Text = "&Use Regular Expressions";
      this.checkBoxRegExp.UseVisualStyleBackColor = true;
      this.checkBoxRegExp.CheckedChanged += new System.EventHandler(this.checkBoxRegExp_CheckedChanged);
      // 
      // comboBoxSearch
      // 
      this.comboBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxSearch.FormattingEnabled = true;
      this.comboBoxSearch.Location = new System.Drawing.Point(62, 38);
      this.comboBoxSearch.Name = "comboBoxSearch";
      this.comboBoxSearch.Size = new System.Drawing.Size(300, 21);
      this.comboBoxSearch.TabIndex = 4;
      this.comboBoxSearch.Enter += new System.EventHandler(this.comboBoxSearch_Enter);
      this.comboBoxSearch.TextChanged += new System.EventHandler(this.comboBoxSearch_TextChanged);
      // 
      // comboBoxReplace
      // 
      this.comboBoxReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxReplace.FormattingEnabled = true;
      this.comboBoxReplace.Location = new System.Drawing.Point(62, 65);
      this.comboBoxReplace.Name = "comboBoxReplace";
      this.comboBoxReplace.Size = new System.Drawing.Size(300, 21);
      this.comboBoxReplace.TabIndex = 6;
      this.comboBoxReplace.Leave += new System.EventHandler(this.comboBoxReplace_Leave);
      this.comboBoxReplace.Enter += new System.EventHandler(this.comboBoxReplace_Enter);
      this.comboBoxReplace.TextChanged += new System.EventHandler(this.comboBoxReplace_TextChanged);
      // 
      // menuStrip
      // 
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(392, 24);
      this.menuStrip.TabIndex = 1001;
      this.menuStrip.MenuDeactivate += new System.EventHandler(this.menuStrip_MenuDeactivate);
      this.menuStrip.MenuActivate += new System.EventHandler(this.menuStrip_MenuActivate);
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.cancelChangesToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
      this.fileToolStripMenuItem.Text = "&File";
      // 
      // browseToolStripMenuItem
      // 
      this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
      this.browseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.browseToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.browseToolStripMenuItem.Text = "Br&owse...";
      this.browseToolStripMenuItem.Click += new System.EventHandler(this.browseToolStripMenuItem_Click);
      // 
      // saveToolStripMenuItem
      // 
      this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
      this.saveToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.saveToolStripMenuItem.Text = "&Save Changes";
      this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
      // 
      // cancelChangesToolStripMenuItem
      // 
      this.cancelChangesToolStripMenuItem.Name = "cancelChangesToolStripMenuItem";
      this.cancelChangesToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.cancelChangesToolStripMenuItem.Text = "&Cancel Changes";
      this.cancelChangesToolStripMenuItem.Click += new System.EventHandler(this.cancelChangesToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.exitToolStripMenuItem.Text = "E&xit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // editToolStripMenuItem
      // 
      this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator1,
            this.editInNotepadToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem,
            this.toolStripSeparator4,
            this.initialCapsToolStripMenuItem,
            this.standardASCIIToolStripMenuItem});
      this.editToolStripMenuItem.Name = "editToolStripMenuItem";
      this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.editToolStripMenuItem.Text = "&Edit";
      // 
      // undoToolStripMenuItem
      // 
      this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
      this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
      this.undoToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.undoToolStripMenuItem.Text = "&Undo";
      this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
      // 
      // redoToolStripMenuItem
      // 
      this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
      this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
      this.redoToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.redoToolStripMenuItem.Text = "&Redo";
      this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(212, 6);
      // 
      // editInNotepadToolStripMenuItem
      // 
      this.editInNotepadToolStripMenuItem.Name = "editInNotepadToolStripMenuItem";
      this.editInNotepadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
      this.editInNotepadToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.editInNotepadToolStripMenuItem.Text = "&Edit in Notepad...";
      this.editInNotepadToolStripMenuItem.Click += new System.EventHandler(this.editInNotepadToolStripMenuItem_Click);
      // 
      // copyToClipboardToolStripMenuItem
      // 
      this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
      this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.copyToClipboardToolStripMenuItem.Text = "&Copy to Clipboard";
      this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(212, 6);
      // 
      // initialCapsToolStripMenuItem
      // 
      this.initialCapsToolStripMenuItem.Name = "initialCapsToolStripMenuItem";
      this.initialCapsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.initialCapsToolStripMenuItem.Text = "Apply &Initial Caps";
      this.initialCapsToolStripMenuItem.Click += new System.EventHandler(this.initialCapsToolStripMenuItem_Click);
      // 
      // standardASCIIToolStripMenuItem
      // 
      this.standardASCIIToolStripMenuItem.Name = "standardASCIIToolStripMenuItem";
      this.standardASCIIToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.standardASCIIToolStripMenuItem.Text = "C&onvert to Standard ASCII";
      this.standardASCIIToolStripMenuItem.Click += new System.EventHandler(this.standardASCIIToolStripMenuItem_Click);
      // 
      // settingsToolStripMenuItem
      // 
      this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editorToolStripMenuItem,
            this.storeHistoryToolStripMenuItem,
            this.showHiddenToolStripMenuItem,
            this.programUpdatesToolStripMenuItem});
      this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
      this.settingsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
      this.settingsToolStripMenuItem.Text = "&Options";
      // 
      // editorToolStripMenuItem
      // 
      this.editorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoDetectEditorToolStripMenuItem,
            this.browseEditorToolStripMenuItem});
      this.editorToolStripMenuItem.Name = "editorToolStripMenuItem";
      this.editorToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
      this.editorToolStripMenuItem.Text = "&External Notepad";
      // 
      // autoDetectEditorToolStripMenuItem
      // 
      this.autoDetectEditorToolStripMenuItem.Name = "autoDetectEditorToolStripMenuItem";
      this.autoDetectEditorToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
      this.autoDetectEditorToolStripMenuItem.Text = "&Auto Detect";
      this.autoDetectEditorToolStripMenuItem.Click += new System.EventHandler(this.autoDetectEditorToolStripMenuItem_Click);
      // 
      // browseEditorToolStripMenuItem
      // 
      this.browseEditorToolStripMenuItem.Name = "browseEditorToolStripMenuItem";
      this.browseEditorToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
      this.browseEditorToolStripMenuItem.Text = "&Browse...";
      this.browseEditorToolStripMenuItem.Click += new System.EventHandler(this.browseEditorToolStripMenuItem_Click);
      // 
      // storeHistoryToolStripMenuItem
      // 
      this.storeHistoryToolStripMenuItem.Name = "storeHistoryToolStripMenuItem";
      this.storeHistoryToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
      this.storeHistoryToolStripMenuItem.Text = "&Store Path History";
      this.storeHistoryToolStripMenuItem.Click += new System.EventHandler(this.storeHistoryToolStripMenuItem_Click);
      // 
      // showHiddenToolStripMenuItem
      // 
      this.showHiddenToolStripMenuItem.Name = "showHiddenToolStripMenuItem";
      this.showHiddenToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
      this.showHiddenToolStripMenuItem.Text = "Show &Hidden && System Entries";
      this.showHiddenToolStripMenuItem.Click += new System.EventHandler(this.showHiddenToolStripMenuItem_Click);
      // 
      // programUpdatesToolStripMenuItem
      // 
      this.programUpdatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkNowToolStripMenuItem,
            this.checkWeeklyToolStripMenuItem});
      this.programUpdatesToolStripMenuItem.Name = "programUpdatesToolStripMenuItem";
      this.programUpdatesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
      this.programUpdatesToolStripMenuItem.Text = "Program &Updates";
      // 
      // checkNowToolStripMenuItem
      // 
      this.checkNowToolStripMenuItem.Name = "checkNowToolStripMenuItem";
      this.checkNowToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.checkNowToolStripMenuItem.Text = "Check &Now...";
      this.checkNowToolStripMenuItem.Click += new System.EventHandler(this.checkNowToolStripMenuItem_Click);
      // 
      // checkWeeklyToolStripMenuItem
      // 
      this.checkWeeklyToolStripMenuItem.Name = "checkWeeklyToolStripMenuItem";
      this.checkWeeklyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.checkWeeklyToolStripMenuItem.Text = "Check &Weekly";
      this.checkWeeklyToolStripMenuItem.Click += new System.EventHandler(this.checkWeeklyToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tipsToolStripMenuItem,
            this.regularExpressionsToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
      this.helpToolStripMenuItem.Text = "&Help";
      // 
      // tipsToolStripMenuItem
      // 
      this.tipsToolStripMenuItem.Name = "tipsToolStripMenuItem";
      this.tipsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
      this.tipsToolStripMenuItem.Text = "&Tips...";
      this.tipsToolStripMenuItem.Click += new System.EventHandler(this.tipsToolStripMenuItem_Click);
      // 
      // regularExpressionsToolStripMenuItem
      // 
      this.regularExpressionsToolStripMenuItem.Name = "regularExpressionsToolStripMenuItem";
      this.regularExpressionsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
      this.regularExpressionsToolStripMenuItem.Text = "&Regular Expressions...";
      this.regularExpressionsToolStripMenuItem.Click += new System.EventHandler(this.regularExpressionsToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
      this.aboutToolStripMenuItem.Text = "&About...";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // groupBoxResults
      // 
      this.groupBoxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxResults.Controls.Add(this.itemList);
      this.groupBoxResults.Location = new System.Drawing.Point(12, 110);
      this.groupBoxResults.Name = "groupBoxResults";
      this.groupBoxResults.Size = new System.Drawing.Size(368, 214);
      this.groupBoxResults.TabIndex = 2;
      this.groupBoxResults.TabStop = false;
      this.groupBoxResults.Text = "Results";
      // 
      // itemList
      // 
      this.itemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.itemList.BackColor = System.Drawing.SystemColors.Control;
      this.itemList.Location = new System.Drawing.Point(6, 19);
      this.itemList.Name = "itemList";
      this.itemList.Size = new System.Drawing.Size(356, 189);
      this.itemList.TabIndex = 1;
      this.itemList.Leave += new System.EventHandler(this.itemList_Leave);
      this.itemList.Enter += new System.EventHandler(this.itemList_Enter);
      // 
      // groupBoxPath
      // 
      this.groupBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxPath.Controls.Add(this.comboBoxPath);
      this.groupBoxPath.Controls.Add(this.checkBoxRecurse);
      this.groupBoxPath.Controls.Add(this.buttonBrowse);
      this.groupBoxPath.Controls.Add(this.pictureBoxRefresh);
      this.groupBoxPath.Location = new System.Drawing.Point(12, 27);
      this.groupBoxPath.Name = "groupBoxPath";
      this.groupBoxPath.Size = new System.Drawing.Size(368, 77);
      this.groupBoxPath.TabIndex = 1;
      this.groupBoxPath.TabStop = false;
      this.groupBoxPath.Text = "&Path";
      // 
      // pictureBoxRefresh
      // 
      this.pictureBoxRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBoxRefresh.BackColor = System.Drawing.Color.Transparent;
      this.pictureBoxRefresh.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRefresh.Image")));
      this.pictureBoxRefresh.Location = new System.Drawing.Point(341, 21);
      this.pictureBoxRefresh.Name = "pictureBoxRefresh";
      this.pictureBoxRefresh.Size = new System.Drawing.Size(27, 23);
      this.pictureBoxRefresh.TabIndex = 4;
      this.pictureBoxRefresh.TabStop = false;
      this.pictureBoxRefresh.Click += new System.EventHandler(this.pictureBoxRefresh_Click);
      // 
      // groupBoxSubstitution
      // 
      this.groupBoxSubstitution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxSubstitution.Controls.Add(this.linkLabelRegEx);
      this.groupBoxSubstitution.Controls.Add(this.checkBoxRegExp);
      this.groupBoxSubstitution.Controls.Add(this.labelSearch);
      this.groupBoxSubstitution.Controls.Add(this.comboBoxReplace);
      this.groupBoxSubstitution.Controls.Add(this.labelReplace);
      this.groupBoxSubstitution.Controls.Add(this.comboBoxSearch);
      this.groupBoxSubstitution.Controls.Add(this.buttonConfirm);
      this.groupBoxSubstitution.Location = new System.Drawing.Point(12, 330);
      this.groupBoxSubstitution.Name = "groupBoxSubstitution";
      this.groupBoxSubstitution.Size = new System.Drawing.Size(368, 125);
      this.groupBoxSubstitution.TabIndex = 3;
      this.groupBoxSubstitution.TabStop = false;
      this.groupBoxSubstitution.Text = "Substitution";
      // 
      // linkLabelRegEx
      // 
      this.linkLabelRegEx.AutoSize = true;
      this.linkLabelRegEx.Location = new System.Drawing.Point(205, 20);
      this.linkLabelRegEx.Name = "linkLabelRegEx";
      this.linkLabelRegEx.Size = new System.Drawing.Size(57, 13);
      this.linkLabelRegEx.TabIndex = 2;
      this.linkLabelRegEx.TabStop = true;
      this.linkLabelRegEx.Text = "Reference";
      this.linkLabelRegEx.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRegEx_LinkClicked);
      // 
      // buttonSaveChanges
      // 
      this.buttonSaveChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonSaveChanges.Location = new System.Drawing.Point(276, 461);
      this.buttonSaveChanges.Name = "buttonSaveChanges";
      this.buttonSaveChanges.Size = new System.Drawing.Size(104, 23);
      this.buttonSaveChanges.TabIndex = 1002;
      this.buttonSaveChanges.Text = "Sa&ve Changes";
      this.buttonSaveChanges.UseVisualStyleBackColor = true;
      this.buttonSaveChanges.Click += new System.EventHandler(this.buttonSaveChanges_Click);
      // 
      // buttonCancelChanges
      // 
      this.buttonCancelChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonCancelChanges.Location = new System.Drawing.Point(12, 461);
      this.buttonCancelChanges.Name = "buttonCancelChanges";
      this.buttonCancelChanges.Size = new System.Drawing.Size(104, 23);
      this.buttonCancelChanges.TabIndex = 1003;
      this.buttonCancelChanges.Text = "&Cancel Changes";
      this.buttonCancelChanges.UseVisualStyleBackColor = true;
      this.buttonCancelChanges.Click += new System.EventHandler(this.buttonCancelChanges_Click);
      // 
      // labelModifications
      // 
      this.labelModifications.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelModifications.Location = new System.Drawing.Point(150, 466);
      this.labelModifications.Name = "labelModifications";
      this.labelModifications.Size = new System.Drawing.Size(95, 13);
      this.labelModifications.TabIndex = 1004;
      this.labelModifications.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(392, 496);
      this.Controls.Add(this.labelModifications);
      this.Controls.Add(this.buttonCancelChanges);
      this.Controls.Add(this.buttonSaveChanges);
      this.Controls.Add(this.groupBoxSubstitution);
      this.Controls.Add(this.groupBoxPath);
      this.Controls.Add(this.groupBoxResults);
      this.Controls.Add(this.menuStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip;
      this.MinimumSize = new System.Drawing.Size(400, 500);
      this.Name = "MainForm";
      this.Text = "RenPhoric";
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainForm_Layout);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.groupBoxResults.ResumeLayout(false);
      this.groupBoxPath.ResumeLayout(false);
      this.groupBoxPath.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).EndInit();
      this.groupBoxSubstitution.ResumeLayout(false);
      this.groupBoxSubstitution.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.CheckBox checkBoxRecurse;
    private System.Windows.Forms.ComboBox comboBoxPath;
    private System.Windows.Forms.Button buttonBrowse;
    private System.Windows.Forms.Label labelSearch;
    private System.Windows.Forms.Label labelReplace;
    private System.Windows.Forms.Button buttonConfirm;
    private System.Windows.Forms.CheckBox checkBoxRegExp;
    private ItemList itemList;
    private System.Windows.Forms.ComboBox comboBoxSearch;
    private System.Windows.Forms.ComboBox comboBoxReplace;
    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem regularExpressionsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    private System.Windows.Forms.GroupBox groupBoxResults;
    private System.Windows.Forms.GroupBox groupBoxPath;
    private System.Windows.Forms.GroupBox groupBoxSubstitution;
    private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem editInNotepadToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editorToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem autoDetectEditorToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem browseEditorToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem initialCapsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem standardASCIIToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem storeHistoryToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showHiddenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem programUpdatesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem checkNowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem checkWeeklyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tipsToolStripMenuItem;
    private System.Windows.Forms.LinkLabel linkLabelRegEx;
    private System.Windows.Forms.Button buttonSaveChanges;
    private System.Windows.Forms.ToolStripMenuItem cancelChangesToolStripMenuItem;
    private System.Windows.Forms.Button buttonCancelChanges;
    private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
    private System.Windows.Forms.PictureBox pictureBoxRefresh;
    private System.Windows.Forms.Label labelModifications;
  }
}
