/*
 * Shows a borderless dialog that lets the user choose between a normal and a full uninstall, then
 * runs the chosen steps when OK is clicked. A normal uninstall only runs msiexec with the product
 * code from settings. A full uninstall first reads file paths from six tables in avaFactory.db. It
 * then deletes those files, pruning any parent folders they leave empty, and removes the database.
 * The uninstaller exe and the SQLite dll are deleted through cmd, then the AVA, Data and Log
 * folders go, and msiexec runs last. The two choices live in hidden radio buttons, the picture
 * boxes beside them act as the visible toggles, and dragging the title panel moves the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Util;
using DataManager;
using Data;

namespace MyUninstall
{
    public class MyUinstallRunForm : Form
    {
        /// <summary>
        /// Dispose frees this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTest;
        private System.Windows.Forms.Label lblNormal;
        private System.Windows.Forms.Label lblAll;
        private UserControls.ButtonLabel btnOk;
        private UserControls.ButtonLabel btnCancel;
        private System.Windows.Forms.PictureBox picNomal;
        private System.Windows.Forms.PictureBox picAll;
        private System.Windows.Forms.RadioButton radioNormal;
        private System.Windows.Forms.RadioButton radioAll;
        private UserControls.ButtonLabel btnClose;
        private System.Windows.Forms.Panel pnlTitle;
        /// <summary>
        /// These six tables stay null until getDbData fills them. Each Delete method reads one
        /// table and does nothing while it is null or empty.
        /// </summary>
        private AVA.UserContentDataTable dtTemplateFile;
        private AVA.LocalAnimeDataTable dtAnimationFile;
        private AVA.MotionDataTable dtMotionPreview;
        private AVA.CharacterDataTable dtCharacterPreview;
        private AVA.AdornDataTable dtAdornPreview;
        private AVA.AdornGroupDataTable dtAdornGroupPreview;        
        /// <summary>
        /// True from a left mouse-down on the title panel until the matching mouse-up. While it is
        /// true, mouse moves reposition the form.
        /// </summary>
        private bool mMoving;
        /// <summary>
        /// Holds the negated click position inside the panel. For a click at panel (30,10) it holds
        /// (-30,-10), and a move to screen (500,300) then places the form at (470,290).
        /// </summary>
        private Point mPoint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form has no border, so pnlTitle's mouse handlers stand in for a title bar. The radio
        /// buttons are invisible and carry the state, while the picture boxes take the clicks and
        /// show it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyUinstallRunForm));
            this.lblTest = new System.Windows.Forms.Label();
            this.lblNormal = new System.Windows.Forms.Label();
            this.lblAll = new System.Windows.Forms.Label();
            this.btnOk = new UserControls.ButtonLabel();
            this.btnCancel = new UserControls.ButtonLabel();
            this.picNomal = new System.Windows.Forms.PictureBox();
            this.picAll = new System.Windows.Forms.PictureBox();
            this.radioNormal = new System.Windows.Forms.RadioButton();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.btnClose = new UserControls.ButtonLabel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picNomal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAll)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTest
            // 
            this.lblTest.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.lblTest.Image = Properties.Resources.r_pic_text;
            this.lblTest.Location = new System.Drawing.Point(41, 72);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(120, 26);
            this.lblTest.TabIndex = 5;
            // 
            // lblNormal
            // 
            this.lblNormal.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.lblNormal.Image = Properties.Resources.r_pic_normal;
            this.lblNormal.Location = new System.Drawing.Point(95, 125);
            this.lblNormal.Name = "lblNormal";
            this.lblNormal.Size = new System.Drawing.Size(170, 24);
            this.lblNormal.TabIndex = 5;
            // 
            // lblAll
            // 
            this.lblAll.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.lblAll.Image = Properties.Resources.r_pic_all;
            this.lblAll.Location = new System.Drawing.Point(95, 162);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(170, 24);
            this.lblAll.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.btnOk.BackGroundImage = Properties.Resources.r_btn_ok;
            this.btnOk.Checked = false;
            this.btnOk.CheckedImage = null;
            this.btnOk.DisableImage = null;
            this.btnOk.GroupId = "";
            this.btnOk.Image = Properties.Resources.r_btn_ok;
            this.btnOk.Location = new System.Drawing.Point(60, 221);
            this.btnOk.MouseDownImage = Properties.Resources.r_btn_ok_down;
            this.btnOk.MouseEnterImage = Properties.Resources.r_btn_ok_enter;
            this.btnOk.Name = "btnOk";
            this.btnOk.SingleCheck = false;
            this.btnOk.Size = new System.Drawing.Size(90, 39);
            this.btnOk.TabIndex = 7;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.btnCancel.BackGroundImage = Properties.Resources.r_btn_cancel_enter_leave;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedImage = null;
            this.btnCancel.DisableImage = null;
            this.btnCancel.GroupId = "";
            this.btnCancel.Image = Properties.Resources.r_btn_cancel_enter_leave;
            this.btnCancel.Location = new System.Drawing.Point(175, 221);
            this.btnCancel.MouseDownImage = Properties.Resources.r_btn_cancel_enter_down;
            this.btnCancel.MouseEnterImage = Properties.Resources.r_btn_cancel_enter;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SingleCheck = false;
            this.btnCancel.Size = new System.Drawing.Size(90, 39);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picNomal
            // 
            this.picNomal.BackColor = System.Drawing.Color.Transparent;
            this.picNomal.BackgroundImage = Properties.Resources.r_btn_no_checked;
            this.picNomal.Location = new System.Drawing.Point(64, 125);
            this.picNomal.Name = "picNomal";
            this.picNomal.Size = new System.Drawing.Size(25, 25);
            this.picNomal.TabIndex = 8;
            this.picNomal.TabStop = false;
            this.picNomal.Click += new System.EventHandler(this.picNomal_Click);
            // 
            // picAll
            // 
            this.picAll.BackColor = System.Drawing.Color.Transparent;
            this.picAll.BackgroundImage = Properties.Resources.r_btn_no_checked;
            this.picAll.Location = new System.Drawing.Point(64, 162);
            this.picAll.Name = "picAll";
            this.picAll.Size = new System.Drawing.Size(25, 25);
            this.picAll.TabIndex = 8;
            this.picAll.TabStop = false;
            this.picAll.Click += new System.EventHandler(this.picAll_Click);
            // 
            // radioNormal
            // 
            this.radioNormal.AutoSize = true;
            this.radioNormal.Location = new System.Drawing.Point(75, 136);
            this.radioNormal.Name = "radioNormal";
            this.radioNormal.Size = new System.Drawing.Size(14, 13);
            this.radioNormal.TabIndex = 9;
            this.radioNormal.TabStop = true;
            this.radioNormal.UseVisualStyleBackColor = true;
            this.radioNormal.Visible = false;
            this.radioNormal.CheckedChanged += new System.EventHandler(this.radioNormal_CheckedChanged);
            // 
            // radioAll
            // 
            this.radioAll.AutoSize = true;
            this.radioAll.Location = new System.Drawing.Point(75, 173);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(14, 13);
            this.radioAll.TabIndex = 9;
            this.radioAll.TabStop = true;
            this.radioAll.UseVisualStyleBackColor = true;
            this.radioAll.Visible = false;
            this.radioAll.CheckedChanged += new System.EventHandler(this.radioAll_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackGroundImage = Properties.Resources.r_btn_close;
            this.btnClose.Checked = false;
            this.btnClose.CheckedImage = null;
            this.btnClose.DisableImage = null;
            this.btnClose.GroupId = "";
            this.btnClose.Image = Properties.Resources.r_btn_close;
            this.btnClose.Location = new System.Drawing.Point(274, 9);
            this.btnClose.MouseDownImage = Properties.Resources.r_btn_close_down;
            this.btnClose.MouseEnterImage = Properties.Resources.r_btn_close_enter;
            this.btnClose.Name = "btnClose";
            this.btnClose.SingleCheck = false;
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.TabIndex = 11;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle.Location = new System.Drawing.Point(12, 2);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(267, 39);
            this.pnlTitle.TabIndex = 12;
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseMove);
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseDown);
            this.pnlTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseUp);
            // 
            // MyUinstallRunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.r_pic_main_bg;
            this.ClientSize = new System.Drawing.Size(316, 307);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.radioAll);
            this.Controls.Add(this.radioNormal);
            this.Controls.Add(this.picAll);
            this.Controls.Add(this.picNomal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.lblNormal);
            this.Controls.Add(this.lblTest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MyUinstallRunForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "动画工房";
            ((System.ComponentModel.ISupportInitialize)(this.picNomal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MyUinstallRunForm()
        {
            InitializeComponent();
            // The settings file name is the form's Name plus ".xml", here MyUinstallRunForm.xml.
            FormControlsSetting.SetFormControls(this, this.Name + ".xml");
            // Setting this raises radioNormal_CheckedChanged, so the dialog opens with normal
            // uninstall selected and its picture shown as checked.
            radioNormal.Checked = true;
        }

        private void getDbData()
        {
            // Each query result lands in an in-memory typed table, so the Delete methods can still
            // use the paths after Close. Any exception here propagates to btnOk_Click.
            DBCommon db = new DBCommon();
            db.Open();

            string sqlLocalAnime = "SELECT * FROM LocalAnime";
            string sqlUserContent = "SELECT * FROM UserContent";
            string sqlMotion = "SELECT * FROM Motion";
            string sqlCharacter = "SELECT * FROM Character";
            string sqlAdorn = "SELECT * FROM Adorn";
            string sqlAdornGroup = "SELECT * FROM AdornGroup";

            // ExecuteQueryAll returns a value that is cast to the same table type given as its
            // type argument.
            dtTemplateFile = (AVA.UserContentDataTable)db.ExecuteQueryAll<AVA.UserContentDataTable>(sqlUserContent);
            dtAnimationFile = (AVA.LocalAnimeDataTable)db.ExecuteQueryAll<AVA.LocalAnimeDataTable>(sqlLocalAnime);
            dtMotionPreview = (AVA.MotionDataTable)db.ExecuteQueryAll<AVA.MotionDataTable>(sqlMotion);
            dtCharacterPreview = (AVA.CharacterDataTable)db.ExecuteQueryAll<AVA.CharacterDataTable>(sqlCharacter);
            dtAdornPreview = (AVA.AdornDataTable)db.ExecuteQueryAll<AVA.AdornDataTable>(sqlAdorn);
            dtAdornGroupPreview = (AVA.AdornGroupDataTable)db.ExecuteQueryAll<AVA.AdornGroupDataTable>(sqlAdornGroup);

            db.Close();
        }

        //删除动画保存的文件和预览图
        private void DeleteAnimationFile()
        {
            // For each row, the binary file and the preview image are handled separately. An empty
            // path is skipped, and a path whose file is already gone still gets its empty parent
            // folders pruned.
            if (dtAnimationFile != null && dtAnimationFile.Count > 0)
            {
                string binaryFilePath = null;
                string previewImagepath = null;

                foreach (AVA.LocalAnimeRow item in dtAnimationFile)
                {                    
                    binaryFilePath = item.binPath;
                    previewImagepath = item.previewPath;
                    
                    if (!string.IsNullOrEmpty(binaryFilePath))
                    {
                        if (File.Exists(binaryFilePath))
                        {
                            File.Delete(binaryFilePath);
                        }
                        // Runs after the delete so the folder that held the file can be seen as
                        // empty.
                        DeleteFullFolder(binaryFilePath);
                    }
                    if (!string.IsNullOrEmpty(previewImagepath))
                    {
                        if (File.Exists(previewImagepath))
                        {
                            File.Delete(previewImagepath);
                        }
                        DeleteFullFolder(previewImagepath);
                    }                   
                }
            }
        }

        private void DeleteTemplateBinFile()
        {
            // Handles only binPath, in the same delete-then-prune pattern as DeleteAnimationFile.
            if (dtTemplateFile != null && dtTemplateFile.Count > 0)
            {
                string tempBinaryFilePath;

                foreach (AVA.UserContentRow item in dtTemplateFile)
                {
                    tempBinaryFilePath = item.binPath;
                    
                    if (!string.IsNullOrEmpty(tempBinaryFilePath))
                    {
                        if (File.Exists(tempBinaryFilePath))
                        {
                            File.Delete(tempBinaryFilePath);
                        }
                        DeleteFullFolder(tempBinaryFilePath);
                    }                    
                }
            }
        }

        private void DeleteMotionPreview()
        {
            if (dtMotionPreview != null && dtMotionPreview.Count > 0)
            {
                string motionPreviewPath = null;
                string motionXmlPath = null;

                foreach (AVA.MotionRow item in dtMotionPreview)
                {                    
                    motionPreviewPath = item.previewPath;
                    string dirPath = Application.StartupPath;
                    // The config path is built from characterId, so for characterId 7 it is
                    // StartupPath\AVA\Common\Character\7\config.xml. When several rows share an
                    // id, only the first finds the file. Later ones fail File.Exists and just
                    // re-check the folders.
                    motionXmlPath = dirPath + "\\AVA\\Common\\Character\\"+item.characterId+"\\config.xml";
                    
                    if (!string.IsNullOrEmpty(motionPreviewPath))
                    {
                        if (File.Exists(motionPreviewPath))
                        {
                            File.Delete(motionPreviewPath);
                        }
                        DeleteFullFolder(motionPreviewPath);                        
                    }

                    if (!string.IsNullOrEmpty(motionXmlPath))
                    {
                        if (File.Exists(motionXmlPath))
                        {
                            File.Delete(motionXmlPath);
                        }
                        DeleteFullFolder(motionXmlPath);                        
                    }
                }
            }
        }

        private void DeleteCharacterPreview()
        {
            if (dtCharacterPreview != null && dtCharacterPreview.Count > 0)
            {
                string tempCharacterPreviewPaht;

                foreach (AVA.CharacterRow item in dtCharacterPreview)
                {
                    // Handles only previewPath. Each existing file is deleted and its emptied
                    // folders are pruned.
                    tempCharacterPreviewPaht = item.previewPath;

                    if (!string.IsNullOrEmpty(tempCharacterPreviewPaht))
                    {
                        if (File.Exists(tempCharacterPreviewPaht))
                        {
                            File.Delete(tempCharacterPreviewPaht);
                        }
                        DeleteFullFolder(tempCharacterPreviewPaht);                        
                    }

                }
            }
        }

        private void DeleteAdornPreview()
        {
            if (dtAdornPreview != null && dtAdornPreview.Count > 0)
            {
                string tempAdornPreivewPath = null;
                string adornXmlPath = null;
                
                foreach (AVA.AdornRow item in dtAdornPreview)
                {                    
                    tempAdornPreivewPath = item.previewPath;
                    string dirPath = Application.StartupPath;
                    // Built like the motion config path, but keyed by adornGroupId under
                    // AVA\Common\Adorn.
                    adornXmlPath = dirPath + "\\AVA\\Common\\Adorn\\" + item.adornGroupId + "\\config.xml";
                    if (!string.IsNullOrEmpty(tempAdornPreivewPath))
                    {
                        if (File.Exists(tempAdornPreivewPath))
                        {
                            File.Delete(tempAdornPreivewPath);
                        }
                        DeleteFullFolder(tempAdornPreivewPath);                        
                    }
                    if (!string.IsNullOrEmpty(adornXmlPath))
                    {
                        if (File.Exists(adornXmlPath))
                        {
                            File.Delete(adornXmlPath);
                        }
                        DeleteFullFolder(adornXmlPath);                      
                    }
                }
            }
        }

        private void DeleteAdornGroupPreview()
        {
            if (dtAdornGroupPreview != null && dtAdornGroupPreview.Count > 0)
            {
                string tempAdornGroupPreivewPath;

                foreach (AVA.AdornGroupRow item in dtAdornGroupPreview)
                {
                    // Handles only previewPath, in the same pattern as DeleteCharacterPreview.
                    tempAdornGroupPreivewPath = item.previewPath;

                    if (!string.IsNullOrEmpty(tempAdornGroupPreivewPath))
                    {
                        if (File.Exists(tempAdornGroupPreivewPath))
                        {
                            File.Delete(tempAdornGroupPreivewPath);
                        }
                        DeleteFullFolder(tempAdornGroupPreivewPath);                       
                    }
                    
                }
            }
        }

        /// <summary>
        /// Climbs from the file's parent folder toward the install folder. At each level it deletes
        /// the folder only while it exists and holds no files or subfolders, and it stops without
        /// deleting at the install folder itself.
        /// </summary>
        private void DeleteFullFolder(string filePath)
        {
            string dirPath = Application.StartupPath; //安装路径
            DirectoryInfo dir = Directory.GetParent(filePath);
            // Example: after StartupPath\AVA\x\y\a.png is deleted, an empty y is removed, then x
            // if now empty, then AVA if now empty. The loop stops at StartupPath.
            while (dir.Exists && (dir.GetDirectories().Length + dir.GetFiles().Length == 0) && !(new DirectoryInfo(dirPath).FullName.Equals(dir.FullName)))
            {
                dir.Delete();
                dir = dir.Parent;               
            }            
        }

        //调用外部进程删除文件
        private void DeleteByProcess(string filePath)
        {
            // The exe and the dll are removed through this external process rather than
            // File.Delete. WaitForExit blocks until cmd finishes.
            Process process = new Process();
            process.StartInfo.FileName = "cmd.exe";
            // The quotes keep a path with spaces as one argument. /q suppresses confirmation, and
            // /s also deletes files of that name in subfolders.
            process.StartInfo.Arguments = "/c del /s/q "+ '"' + filePath + '"';
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            process.WaitForExit();            
        }

        //删除一个文件夹
        private void DeleteDirectory(string path)
        {
            // A missing folder is a no-op. Each Delete(true) is recursive and throws if something
            // inside cannot be removed, which ends the uninstall in btnOk_Click's catch.
            DirectoryInfo dir=new DirectoryInfo(path);
            if (dir.Exists)
            {
                DirectoryInfo[] dirInfos = dir.GetDirectories();
                foreach (DirectoryInfo item in dirInfos)
                {
                    item.Delete(true);
                }
                dir.Delete(true);
            }
        }

        //卸载剩余文件
        private void UninstallOtherFiles()
        {
            string dirPath = Application.StartupPath;

            // Portrait and temp are removed before the AVA folder that contains them. Deleting AVA
            // last clears whatever else is left under it.
            string portraitDir = dirPath + "\\AVA\\portrait";
            DeleteDirectory(portraitDir);

            string tempDir = dirPath + "\\AVA\\temp";
            DeleteDirectory(tempDir);

            string dataDir = dirPath + "\\Data";
            DeleteDirectory(dataDir);

            string logDir = dirPath + "\\Log";
            DeleteDirectory(logDir);

            string avaDir = dirPath + "\\AVA";
            DeleteDirectory(avaDir);
        }

        //卸载程序
        private void UninstallProgram()
        {
            Process process = new Process();
            process.StartInfo.FileName = "msiexec.exe";
            // /x removes the product identified by the code, and /passive shows only a progress
            // bar without prompts. WaitForExit keeps the form from closing until msiexec ends.
            process.StartInfo.Arguments = "/passive /x " + Properties.Settings.Default.ProductCode;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            process.WaitForExit(); 
        }

        //卸载用户操作相关文件
        private void UninstallUserFiles()
        {
            string dirPath = Application.StartupPath + "\\";
            string dbFilePath = dirPath + "avaFactory.db";
            // All user-file cleanup depends on the database file. If it is missing, no table is
            // read and only the exe and dll deletions below run.
            if (File.Exists(dbFilePath))
            {
                getDbData();
                DeleteAnimationFile();
                DeleteTemplateBinFile();
                DeleteMotionPreview();
                DeleteCharacterPreview();
                DeleteAdornPreview();
                DeleteAdornGroupPreview();               
                // The database is deleted only after every Delete method has finished, because the
                // paths came from it. An exception earlier leaves it on disk.
                File.Delete(dbFilePath);              
            }
            // These two deletions run whether or not the database existed.
            string uninstallerPath = dirPath + "MyUninstall.exe";
            if (File.Exists(uninstallerPath))
            {
                DeleteByProcess(uninstallerPath);                
            }
            string dllPath = dirPath + "System.Data.SQLite.dll";
            if (File.Exists(dllPath))
            {
                DeleteByProcess(dllPath);
            }            
        }

        //点击取消按钮 关闭窗口 取消卸载
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without uninstalling anything.
            this.Close();
        }

        //点击卸载按钮
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Hiding first keeps the dialog off screen for the whole run. If neither option is
            // checked, no step runs and the form just closes.
            this.Hide();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Order matters. User files are removed while the database is still on disk, the
                // leftover folders next, and msiexec last. An exception in any step skips the
                // steps after it and is shown before the form closes.
                if (radioAll.Checked)
                {
                    UninstallUserFiles();                     
                   UninstallOtherFiles();
                   UninstallProgram();
                }
                else if (radioNormal.Checked)
                {
                    UninstallProgram();
                }
                this.Cursor = Cursors.Default;
                this.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // The form's Text is used as the message box caption.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close(); 
            }
        }

        //点击普通卸载前面的图片 选中普通卸载并变更选中图片
        private void picNomal_Click(object sender, EventArgs e)
        {
            // Both flags are set explicitly. Each assignment raises its CheckedChanged handler,
            // which swaps the matching picture.
            radioNormal.Checked = true;
            radioAll.Checked = false;
        }

        //点击完全卸载前面的图片 选中完全卸载并变更选中图片
        private void picAll_Click(object sender, EventArgs e)
        {
            // Mirrors picNomal_Click for the full-uninstall option.
            radioAll.Checked = true;
            radioNormal.Checked = false;
        }

        //变更普通卸载选中的图片
        private void radioNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioNormal.Checked)
            {
                // Image is drawn over the no_checked BackgroundImage set in InitializeComponent,
                // so clearing back to no_checked restores the same look.
                picNomal.Image = Properties.Resources.r_btn_checked;
            }
            else
            {
                picNomal.Image = Properties.Resources.r_btn_no_checked;
            }
        }

        //变更完全卸载选中的图片
        private void radioAll_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAll.Checked)
            {
                picAll.Image = Properties.Resources.r_btn_checked;
            }
            else
            {
                picAll.Image = Properties.Resources.r_btn_no_checked;
            }
        }

        //关闭当前界面
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Works like Cancel: the dialog closes and nothing is uninstalled.
            this.Close();
        }

        private void ctrTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is stored negated so MouseMove can add it straight to the cursor's
                // screen position.
                mPoint = new Point(-e.X, -e.Y);
                mMoving = true;
            }
        }

        private void ctrTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (mMoving == true)
            {
                // Control.MousePosition is in screen coordinates, so it changes as the form moves,
                // unlike e.X and e.Y.
                Point valuePoint = Control.MousePosition;
                valuePoint.Offset(mPoint.X, mPoint.Y);

                this.Location = valuePoint;
            }
        }

        private void ctrTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left-button release ends dragging, matching the left-button check in
                // MouseDown.
                mMoving = false;
            }
        }
    }
}
