namespace FontEdit
{
    partial class FormMain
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSaveRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuViewPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuViewNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditDeleteRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditFlipHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditFlipVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOptionFontData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpReadme = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpReadmeEn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCfg = new System.Windows.Forms.Panel();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnReverse = new System.Windows.Forms.Button();
            this.btnFlipVrt = new System.Windows.Forms.Button();
            this.btnFlipHrz = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.textBoxCount = new System.Windows.Forms.TextBox();
            this.textBoxIndex = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelIdx = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.PictBox = new System.Windows.Forms.PictureBox();
            this.MainMenu.SuspendLayout();
            this.panelCfg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuView,
            this.MenuEdit,
            this.MenuOption,
            this.MenuHelp});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(426, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFileLoad,
            this.toolStripMenuItem2,
            this.MenuFileSave,
            this.MenuFileSaveAs,
            this.MenuFileSaveRange,
            this.toolStripMenuItem1,
            this.MenuFileClear,
            this.toolStripSeparator2,
            this.MenuFileExit});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
            this.MenuFile.Size = new System.Drawing.Size(51, 20);
            this.MenuFile.Text = "File(&F)";
            // 
            // MenuFileLoad
            // 
            this.MenuFileLoad.Name = "MenuFileLoad";
            this.MenuFileLoad.Size = new System.Drawing.Size(161, 22);
            this.MenuFileLoad.Text = "Load (&L)...";
            this.MenuFileLoad.Click += new System.EventHandler(this.MenuFileLoad_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
            // 
            // MenuFileSave
            // 
            this.MenuFileSave.Name = "MenuFileSave";
            this.MenuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenuFileSave.Size = new System.Drawing.Size(161, 22);
            this.MenuFileSave.Text = "Save (&S)";
            this.MenuFileSave.Click += new System.EventHandler(this.MenuFileSave_Click);
            // 
            // MenuFileSaveAs
            // 
            this.MenuFileSaveAs.Name = "MenuFileSaveAs";
            this.MenuFileSaveAs.Size = new System.Drawing.Size(161, 22);
            this.MenuFileSaveAs.Text = "Save As (&A)...";
            this.MenuFileSaveAs.Click += new System.EventHandler(this.MenuFileSaveAs_Click);
            // 
            // MenuFileSaveRange
            // 
            this.MenuFileSaveRange.Name = "MenuFileSaveRange";
            this.MenuFileSaveRange.Size = new System.Drawing.Size(161, 22);
            this.MenuFileSaveRange.Text = "Save Range (&R)...";
            this.MenuFileSaveRange.Click += new System.EventHandler(this.MenuFileSaveRange_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 6);
            // 
            // MenuFileClear
            // 
            this.MenuFileClear.Name = "MenuFileClear";
            this.MenuFileClear.Size = new System.Drawing.Size(161, 22);
            this.MenuFileClear.Text = "Clear All (&C)";
            this.MenuFileClear.Click += new System.EventHandler(this.MenuFileClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // MenuFileExit
            // 
            this.MenuFileExit.Name = "MenuFileExit";
            this.MenuFileExit.Size = new System.Drawing.Size(161, 22);
            this.MenuFileExit.Text = "Exit (&X)";
            this.MenuFileExit.Click += new System.EventHandler(this.MenuFileExit_Click);
            // 
            // MenuView
            // 
            this.MenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuViewPrev,
            this.MenuViewNext});
            this.MenuView.Name = "MenuView";
            this.MenuView.Size = new System.Drawing.Size(59, 20);
            this.MenuView.Text = "View(&V)";
            // 
            // MenuViewPrev
            // 
            this.MenuViewPrev.Name = "MenuViewPrev";
            this.MenuViewPrev.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.MenuViewPrev.Size = new System.Drawing.Size(161, 22);
            this.MenuViewPrev.Text = "Prev (&P)";
            this.MenuViewPrev.Click += new System.EventHandler(this.MenuViewPrev_Click);
            // 
            // MenuViewNext
            // 
            this.MenuViewNext.Name = "MenuViewNext";
            this.MenuViewNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MenuViewNext.Size = new System.Drawing.Size(161, 22);
            this.MenuViewNext.Text = "Next (&N)";
            this.MenuViewNext.Click += new System.EventHandler(this.MenuViewNext_Click);
            // 
            // MenuEdit
            // 
            this.MenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEditAdd,
            this.MenuEditDelete,
            this.MenuEditInsert,
            this.toolStripSeparator1,
            this.MenuEditDeleteRange,
            this.toolStripSeparator4,
            this.MenuEditUp,
            this.MenuEditDown,
            this.MenuEditLeft,
            this.MenuEditRight,
            this.toolStripSeparator7,
            this.MenuEditFlipHorizontal,
            this.MenuEditFlipVertical,
            this.MenuEditReverse,
            this.toolStripSeparator3,
            this.MenuEditReset,
            this.toolStripSeparator6,
            this.MenuEditCopy,
            this.MenuEditPaste});
            this.MenuEdit.Name = "MenuEdit";
            this.MenuEdit.Size = new System.Drawing.Size(53, 20);
            this.MenuEdit.Text = "Edit(&E)";
            // 
            // MenuEditAdd
            // 
            this.MenuEditAdd.Name = "MenuEditAdd";
            this.MenuEditAdd.Size = new System.Drawing.Size(171, 22);
            this.MenuEditAdd.Text = "Add (&A)";
            this.MenuEditAdd.Click += new System.EventHandler(this.MenuEditAdd_Click);
            // 
            // MenuEditDelete
            // 
            this.MenuEditDelete.Name = "MenuEditDelete";
            this.MenuEditDelete.Size = new System.Drawing.Size(171, 22);
            this.MenuEditDelete.Text = "Delete (&D)";
            this.MenuEditDelete.Click += new System.EventHandler(this.MenuEditDelete_Click);
            // 
            // MenuEditInsert
            // 
            this.MenuEditInsert.Name = "MenuEditInsert";
            this.MenuEditInsert.Size = new System.Drawing.Size(171, 22);
            this.MenuEditInsert.Text = "Insert (&I)";
            this.MenuEditInsert.Click += new System.EventHandler(this.MenuEditInsert_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // MenuEditDeleteRange
            // 
            this.MenuEditDeleteRange.Name = "MenuEditDeleteRange";
            this.MenuEditDeleteRange.Size = new System.Drawing.Size(171, 22);
            this.MenuEditDeleteRange.Text = "Delete Range (&G)...";
            this.MenuEditDeleteRange.Click += new System.EventHandler(this.MenuEditDeleteRange_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(168, 6);
            // 
            // MenuEditUp
            // 
            this.MenuEditUp.Name = "MenuEditUp";
            this.MenuEditUp.Size = new System.Drawing.Size(171, 22);
            this.MenuEditUp.Text = "Up (&U)";
            this.MenuEditUp.Click += new System.EventHandler(this.MenuEditUp_Click);
            // 
            // MenuEditDown
            // 
            this.MenuEditDown.Name = "MenuEditDown";
            this.MenuEditDown.Size = new System.Drawing.Size(171, 22);
            this.MenuEditDown.Text = "Down (&N)";
            this.MenuEditDown.Click += new System.EventHandler(this.MenuEditDown_Click);
            // 
            // MenuEditLeft
            // 
            this.MenuEditLeft.Name = "MenuEditLeft";
            this.MenuEditLeft.Size = new System.Drawing.Size(171, 22);
            this.MenuEditLeft.Text = "Left (&L)";
            this.MenuEditLeft.Click += new System.EventHandler(this.MenuEditLeft_Click);
            // 
            // MenuEditRight
            // 
            this.MenuEditRight.Name = "MenuEditRight";
            this.MenuEditRight.Size = new System.Drawing.Size(171, 22);
            this.MenuEditRight.Text = "Right (&R)";
            this.MenuEditRight.Click += new System.EventHandler(this.MenuEditRight_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(168, 6);
            // 
            // MenuEditFlipHorizontal
            // 
            this.MenuEditFlipHorizontal.Name = "MenuEditFlipHorizontal";
            this.MenuEditFlipHorizontal.Size = new System.Drawing.Size(171, 22);
            this.MenuEditFlipHorizontal.Text = "Flip Hrizontal (&H)";
            this.MenuEditFlipHorizontal.Click += new System.EventHandler(this.MenuEditFlipHorizontal_Click);
            // 
            // MenuEditFlipVertical
            // 
            this.MenuEditFlipVertical.Name = "MenuEditFlipVertical";
            this.MenuEditFlipVertical.Size = new System.Drawing.Size(171, 22);
            this.MenuEditFlipVertical.Text = "Flip Vertical (&F)";
            this.MenuEditFlipVertical.Click += new System.EventHandler(this.MenuEditFlipVertical_Click);
            // 
            // MenuEditReverse
            // 
            this.MenuEditReverse.Name = "MenuEditReverse";
            this.MenuEditReverse.Size = new System.Drawing.Size(171, 22);
            this.MenuEditReverse.Text = "Reverse (&V)";
            this.MenuEditReverse.Click += new System.EventHandler(this.MenuEditReverse_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // MenuEditReset
            // 
            this.MenuEditReset.Name = "MenuEditReset";
            this.MenuEditReset.Size = new System.Drawing.Size(171, 22);
            this.MenuEditReset.Text = "Reset (&S)";
            this.MenuEditReset.Click += new System.EventHandler(this.MenuEditReset_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(168, 6);
            // 
            // MenuEditCopy
            // 
            this.MenuEditCopy.Name = "MenuEditCopy";
            this.MenuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuEditCopy.Size = new System.Drawing.Size(171, 22);
            this.MenuEditCopy.Text = "Copy (&C)";
            this.MenuEditCopy.Click += new System.EventHandler(this.MenuEditCopy_Click);
            // 
            // MenuEditPaste
            // 
            this.MenuEditPaste.Name = "MenuEditPaste";
            this.MenuEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MenuEditPaste.Size = new System.Drawing.Size(171, 22);
            this.MenuEditPaste.Text = "Paste (&P)";
            this.MenuEditPaste.Click += new System.EventHandler(this.MenuEditPaste_Click);
            // 
            // MenuOption
            // 
            this.MenuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuOptionFontData});
            this.MenuOption.Name = "MenuOption";
            this.MenuOption.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O)));
            this.MenuOption.Size = new System.Drawing.Size(73, 20);
            this.MenuOption.Text = "Option(&O)";
            // 
            // MenuOptionFontData
            // 
            this.MenuOptionFontData.Name = "MenuOptionFontData";
            this.MenuOptionFontData.Size = new System.Drawing.Size(151, 22);
            this.MenuOptionFontData.Text = "Font Data (&F)...";
            this.MenuOptionFontData.Click += new System.EventHandler(this.MenuOptionFontData_Click);
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuHelpReadme,
            this.MenuHelpReadmeEn,
            this.toolStripSeparator5,
            this.MenuHelpVersion});
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.Size = new System.Drawing.Size(64, 20);
            this.MenuHelp.Text = "Help (&H)";
            // 
            // MenuHelpReadme
            // 
            this.MenuHelpReadme.Name = "MenuHelpReadme";
            this.MenuHelpReadme.Size = new System.Drawing.Size(158, 22);
            this.MenuHelpReadme.Text = "Reame JP (&R)...";
            this.MenuHelpReadme.Click += new System.EventHandler(this.MenuHelpReadme_Click);
            // 
            // MenuHelpReadmeEn
            // 
            this.MenuHelpReadmeEn.Name = "MenuHelpReadmeEn";
            this.MenuHelpReadmeEn.Size = new System.Drawing.Size(158, 22);
            this.MenuHelpReadmeEn.Text = "Readme En (E)...";
            this.MenuHelpReadmeEn.Click += new System.EventHandler(this.MenuHelpReadmeEn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(155, 6);
            // 
            // MenuHelpVersion
            // 
            this.MenuHelpVersion.Name = "MenuHelpVersion";
            this.MenuHelpVersion.Size = new System.Drawing.Size(158, 22);
            this.MenuHelpVersion.Text = "Version (&V)...";
            this.MenuHelpVersion.Click += new System.EventHandler(this.MenuHelpVersion_Click);
            // 
            // panelCfg
            // 
            this.panelCfg.Controls.Add(this.btnInsert);
            this.panelCfg.Controls.Add(this.btnReset);
            this.panelCfg.Controls.Add(this.btnReverse);
            this.panelCfg.Controls.Add(this.btnFlipVrt);
            this.panelCfg.Controls.Add(this.btnFlipHrz);
            this.panelCfg.Controls.Add(this.btnRight);
            this.panelCfg.Controls.Add(this.btnDelete);
            this.panelCfg.Controls.Add(this.btnLeft);
            this.panelCfg.Controls.Add(this.btnDown);
            this.panelCfg.Controls.Add(this.btnAdd);
            this.panelCfg.Controls.Add(this.btnUp);
            this.panelCfg.Controls.Add(this.btnNext);
            this.panelCfg.Controls.Add(this.btnPrev);
            this.panelCfg.Controls.Add(this.textBoxCount);
            this.panelCfg.Controls.Add(this.textBoxIndex);
            this.panelCfg.Controls.Add(this.textBoxName);
            this.panelCfg.Controls.Add(this.labelIdx);
            this.panelCfg.Controls.Add(this.labelCount);
            this.panelCfg.Controls.Add(this.labelName);
            this.panelCfg.Location = new System.Drawing.Point(12, 27);
            this.panelCfg.Name = "panelCfg";
            this.panelCfg.Size = new System.Drawing.Size(400, 99);
            this.panelCfg.TabIndex = 1;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(227, 35);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(50, 24);
            this.btnInsert.TabIndex = 10;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(281, 35);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(50, 24);
            this.btnReset.TabIndex = 11;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnReverse
            // 
            this.btnReverse.Location = new System.Drawing.Point(335, 65);
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.Size = new System.Drawing.Size(50, 24);
            this.btnReverse.TabIndex = 18;
            this.btnReverse.Text = "Rev";
            this.btnReverse.UseVisualStyleBackColor = true;
            this.btnReverse.Click += new System.EventHandler(this.btnReverse_Click);
            // 
            // btnFlipVrt
            // 
            this.btnFlipVrt.Location = new System.Drawing.Point(281, 65);
            this.btnFlipVrt.Name = "btnFlipVrt";
            this.btnFlipVrt.Size = new System.Drawing.Size(50, 24);
            this.btnFlipVrt.TabIndex = 17;
            this.btnFlipVrt.Text = "FlipVrt";
            this.btnFlipVrt.UseVisualStyleBackColor = true;
            this.btnFlipVrt.Click += new System.EventHandler(this.btnFlipVrt_Click);
            // 
            // btnFlipHrz
            // 
            this.btnFlipHrz.Location = new System.Drawing.Point(227, 65);
            this.btnFlipHrz.Name = "btnFlipHrz";
            this.btnFlipHrz.Size = new System.Drawing.Size(50, 24);
            this.btnFlipHrz.TabIndex = 16;
            this.btnFlipHrz.Text = "FlipHrz";
            this.btnFlipHrz.UseVisualStyleBackColor = true;
            this.btnFlipHrz.Click += new System.EventHandler(this.btnFlipHrz_Click);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(173, 65);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(50, 24);
            this.btnRight.TabIndex = 15;
            this.btnRight.Text = "Right";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(173, 35);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(50, 24);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(119, 65);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(50, 24);
            this.btnLeft.TabIndex = 14;
            this.btnLeft.Text = "Left";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(65, 65);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(50, 24);
            this.btnDown.TabIndex = 13;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(119, 35);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 24);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(11, 65);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(50, 25);
            this.btnUp.TabIndex = 12;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(65, 35);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(50, 24);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(11, 35);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(50, 25);
            this.btnPrev.TabIndex = 6;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // textBoxCount
            // 
            this.textBoxCount.Location = new System.Drawing.Point(50, 6);
            this.textBoxCount.Name = "textBoxCount";
            this.textBoxCount.ReadOnly = true;
            this.textBoxCount.Size = new System.Drawing.Size(53, 19);
            this.textBoxCount.TabIndex = 1;
            this.textBoxCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxIndex
            // 
            this.textBoxIndex.Location = new System.Drawing.Point(155, 6);
            this.textBoxIndex.Name = "textBoxIndex";
            this.textBoxIndex.Size = new System.Drawing.Size(53, 19);
            this.textBoxIndex.TabIndex = 3;
            this.textBoxIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIndex_KeyDown);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(265, 6);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(108, 19);
            this.textBoxName.TabIndex = 5;
            // 
            // labelIdx
            // 
            this.labelIdx.AutoSize = true;
            this.labelIdx.Location = new System.Drawing.Point(117, 9);
            this.labelIdx.Name = "labelIdx";
            this.labelIdx.Size = new System.Drawing.Size(32, 12);
            this.labelIdx.TabIndex = 2;
            this.labelIdx.Text = "Index";
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(9, 9);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(35, 12);
            this.labelCount.TabIndex = 0;
            this.labelCount.Text = "Count";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(225, 9);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(34, 12);
            this.labelName.TabIndex = 4;
            this.labelName.Text = "Name";
            // 
            // PictBox
            // 
            this.PictBox.Location = new System.Drawing.Point(12, 132);
            this.PictBox.Name = "PictBox";
            this.PictBox.Size = new System.Drawing.Size(400, 400);
            this.PictBox.TabIndex = 6;
            this.PictBox.TabStop = false;
            this.PictBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PictBox_Paint);
            this.PictBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictBox_MouseDown);
            this.PictBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictBox_MouseMove);
            this.PictBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictBox_MouseUp);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 546);
            this.Controls.Add(this.PictBox);
            this.Controls.Add(this.panelCfg);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "FormMain";
            this.Text = "FontEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_Closing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.panelCfg.ResumeLayout(false);
            this.panelCfg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuFile;
        private System.Windows.Forms.ToolStripMenuItem MenuFileLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MenuFileSave;
        private System.Windows.Forms.ToolStripMenuItem MenuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MenuFileClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuFileExit;
        private System.Windows.Forms.ToolStripMenuItem MenuView;
        private System.Windows.Forms.ToolStripMenuItem MenuViewPrev;
        private System.Windows.Forms.ToolStripMenuItem MenuViewNext;
        private System.Windows.Forms.ToolStripMenuItem MenuEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuEditAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuEditDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuEditInsert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuEditUp;
        private System.Windows.Forms.ToolStripMenuItem MenuEditDown;
        private System.Windows.Forms.ToolStripMenuItem MenuEditLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuEditRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MenuEditReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem MenuOption;
        private System.Windows.Forms.ToolStripMenuItem MenuOptionFontData;
        private System.Windows.Forms.ToolStripMenuItem MenuHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuHelpVersion;
        private System.Windows.Forms.Panel panelCfg;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.TextBox textBoxCount;
        private System.Windows.Forms.TextBox textBoxIndex;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelIdx;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.PictureBox PictBox;
        private System.Windows.Forms.ToolStripMenuItem MenuEditCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuEditPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuEditDeleteRange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuHelpReadme;
        private System.Windows.Forms.ToolStripMenuItem MenuHelpReadmeEn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Button btnReverse;
        private System.Windows.Forms.Button btnFlipVrt;
        private System.Windows.Forms.Button btnFlipHrz;
        private System.Windows.Forms.ToolStripMenuItem MenuEditFlipHorizontal;
        private System.Windows.Forms.ToolStripMenuItem MenuEditFlipVertical;
        private System.Windows.Forms.ToolStripMenuItem MenuEditReverse;
        private System.Windows.Forms.ToolStripMenuItem MenuFileSaveRange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    }
}
