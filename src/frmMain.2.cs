/*
 * Main window of a desktop program that keeps a list of CDiagramList entries, shows them in a
 * detail list view and saves them to, or loads them from, a project file through CLilac. Three
 * fields hold the state that every handler shares: the current file path, a flag that is false
 * while there are unsaved edits, and the full entry array. Edits take the path fileRegst →
 * frmFileRegst dialog → CLilac.dbUpdate → _dd → RefreshEx, and each one clears the flag. New, open
 * and closing first offer to save when the flag is false. Window positions and sizes are kept in
 * Settings.Default.
 */
using System;
using System.Windows.Forms;
using System.IO;
using CodePack;
using System.Xml.Linq;
using System.Drawing;
using StoryDiagram.setting;
using StoryDiagram.fileList;
using StoryDiagram.Properties;

namespace StoryDiagram
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Path of the current project file; an empty string means no file is chosen yet, which
        /// makes xmlFileSave and xmlFileOpen show their file dialogs.
        /// </summary>
        private string    _strStoryDiagramBaseFile;
        /// <summary>
        /// True when nothing needs saving. fileRegst sets it to false; a new list, a successful
        /// open or a successful save set it back to true.
        /// </summary>
        private bool      bSave;
        /// <summary>
        /// Every entry read or updated through CLilac, including entries that RefreshEx hides. The
        /// array is replaced as a whole by the CLilac results rather than edited in place.
        /// </summary>
        private CDiagramList[] _dd;          
        //--------------------------------------
        public frmMain()
        {
            InitializeComponent();
            //---------------------
            _strStoryDiagramBaseFile = "";                              // 基本ファイル名
            bSave = true;                                               // ファイル保存
            _dd = new CDiagramList[0];                                  // 基本名簿リスト

            // On first run the empty default folder is set to the documents path and saved, so the
            // open and save dialogs always have a start folder.
            if (Settings.Default.defaultFolder == "")
            {
                // ドキュメントのパスを取得
                Settings.Default.defaultFolder = CCodePack.myDocumentsPath;
                Settings.Default.Save();
            }
        }
        //--------------------------------------
        private void frmInit()
        {
            Location = Settings.Default.frmMainPoint;
            // If either stored dimension is zero, the window falls back to 360×240 instead of
            // taking a degenerate size.
            if (Settings.Default.frmMainSize.Height == 0 ||
                Settings.Default.frmMainSize.Width == 0)
            {
                Size = new Size(360, 240);
            }
            else
            {
                Size = Settings.Default.frmMainSize;
            }
        }
        //--------------------------------------
        private void checkArgs() 
        {
            // 引数チェック
            string[] CMD_LINE_ARGS = Environment.GetCommandLineArgs();
            // Each argument is opened in turn, so with several file arguments the last one that
            // can be read decides the list. An argument that fails leaves the name empty before
            // the next one is tried.
            foreach (string CMD_LINE_ARG in CMD_LINE_ARGS)
            {
                // Arguments whose text contains the program's own executable name are skipped by
                // substring match, whatever folder they are in.
                if (CMD_LINE_ARG.IndexOf("StoryDiagram.exe") < 0 &&
                    CMD_LINE_ARG.IndexOf("StoryDiagram.vshost.exe") < 0)
                {
                    // 引数=ファイル名をセットする
                    _strStoryDiagramBaseFile = CMD_LINE_ARG;
                    xmlFileOpen();
                }
            }
        }
        //--------------------------------------
        //      リストをリフレッシュすること
        //--------------------------------------
        private bool RefreshEx()
        {
            bool bRet = false;
            listView.Items.Clear();

            // Only entries with bData true and isDelete equal to 0 are shown; the rest stay in _dd
            // and are still passed to CLilac on save.
            for (int i = 0; i < _dd.Length; i++)
            {
                if (_dd[i].bData == true)
                {
                    if (_dd[i].isDelete == 0)
                    {
                        ListViewItem oLvi = new ListViewItem();                 // リスト
                        oLvi.Text = _dd[i].index.ToString();
                        oLvi.ToolTipText = _dd[i].name;
                        // The entry object rides on the row's Tag, so the edit, delete, view and
                        // double-click handlers get the entry back without a lookup.
                        oLvi.Tag = _dd[i];
                        //-----------------------------------------------
                        oLvi.SubItems.Add(_dd[i].name);
                        oLvi.SubItems.Add(_dd[i].memo);
                        //-----------------------------------------------
                        listView.Items.Add(oLvi);
                    }
                }
            }
            return bRet;
        }
        //--------------------------------------
        //        ファイル登録用のフォーム
        //--------------------------------------
        private void fileRegst(CDiagramList dd,bool bDelete)
        {
            // A stored position of exactly (0,0) counts as never set. It is then seeded from the
            // main window's location and saved before the dialog opens.
            if (Settings.Default.frmFileRegistPoint.X == 0)
            {
                if (Settings.Default.frmFileRegistPoint.Y == 0)
                {
                    Settings.Default.frmFileRegistPoint = this.Location;
                    Settings.Default.Save();
                }
            }
            frmFileRegst fr;
            // The dialog mode comes from the flags: delete mode when bDelete is set, a blank form
            // when the entry has no data (as diagramNew passes), and edit mode otherwise.
            if (bDelete == true)
            {
                fr = new frmFileRegst(dd, true);
            }
            else
            {
                if (dd.bData == false)
                {
                    fr = new frmFileRegst();
                }
                else
                {
                    fr = new frmFileRegst(dd, false);
                }
            }
            if (fr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dd = fr.getResultData();
                // CLilac gets the current path, which can be empty for a list never saved, and the
                // whole array. dbUpdate returns the new array that replaces _dd.
                CLilac xml = new CLilac(_strStoryDiagramBaseFile,_dd);       // Story Diagram専用File Class
                _dd = xml.dbUpdate(dd);
                // Any accepted dialog, including a delete, marks the list unsaved and redraws it.
                // Cancelling changes nothing.
                bSave = false;
                RefreshEx();
            }
        }
        //--------------------------------------
        //        関係図表示
        //--------------------------------------
        private void openDiagram(String strBaseFile, CDiagramList dd)
        {
            if (Settings.Default.frmDiagramPoint.X == 0)
            {
                if (Settings.Default.frmDiagramPoint.Y == 0)
                {
                    Settings.Default.frmDiagramPoint = this.Location;
                    Settings.Default.Save();
                }
            }
            // A zero width or height seeds the diagram window size from the main window and saves
            // it.
            if (Settings.Default.frmDiagramSize.Width == 0 ||
                Settings.Default.frmDiagramSize.Height == 0)
            {
                Settings.Default.frmDiagramSize = this.Size;
                Settings.Default.Save();
            }

            Boolean bFind = false;

            // An open form whose caption equals the entry name is shown and focused instead of a
            // second diagram window being opened. Only the first match is used.
            foreach (Form od in Application.OpenForms) 
            {
                if (od.Text == dd.name)
                {
                    od.Show();
                    od.Focus();
                    bFind = true;
                    break;
                }
            }
            if (bFind == false)
            {
                // The diagram window is modeless and gets the project path together with the
                // entry.
                frmDiagram fr = new frmDiagram(strBaseFile,dd);       // 表示用の画面
                fr.Show();
            }
        }
        //--------------------------------------
        //           ファイルの新規作成
        //--------------------------------------
        private void xmlFileNew()
        {
            // Only resets state, without any prompt. Callers ask about unsaved changes before
            // calling it.
            _strStoryDiagramBaseFile = "";
            listView.Items.Clear();
            _dd = new CDiagramList[0];
            bSave = true;
        }
        //--------------------------------------
        //           Xmlファイルを開く
        //--------------------------------------
        private bool xmlFileOpen()
        {
            bool bRet = false;
            string strBase = _strStoryDiagramBaseFile;
            CLilac xml;
            // An empty name means no file is chosen yet, so the user picks one. A name already
            // set, as from the command line, is opened directly. Cancelling, or a file that can't
            // be read, returns false and keeps the current list; the latter also empties the name.
            if (strBase == "")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // The file-name box starts with a wildcard pattern so the dialog lists .sdp files
                // at once.
                ofd.FileName = "*.sdp";
                ofd.InitialDirectory = Settings.Default.defaultFolder;
                ofd.Filter = "Story Diagram Project File(*.sdpl;*.sdpf)|*.sdp;*.sdpf|すべてのファイル(*.*)|*.*";
                ofd.FilterIndex = 1;
                ofd.Title = "開くファイルを選択してください";
                ofd.RestoreDirectory = true;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    _strStoryDiagramBaseFile = ofd.FileName;
                    strBase = _strStoryDiagramBaseFile;
                }
                else
                {
                    return false;
                }

            }
            xml = new CLilac(strBase);       // Story Diagram専用File Class
            try
            {
                // _dd is only assigned when dbSelect returns, so on an exception the list and the
                // array keep their earlier contents.
                _dd = xml.dbSelect();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ファイルを開けませんでした。" + Environment.NewLine + ex.Message, "Story Diagram");
                _strStoryDiagramBaseFile = "";
                return false;
            }
            RefreshEx();                    
            // A freshly loaded list has nothing to save.
            bSave = true;         
            bRet = true;
            return bRet;
        }
        //---------------------------------------
        //          ファイルを保存しますか？
        //---------------------------------------
        private bool isFileSave()
        {
            // The result tells the caller whether it may go on: true when nothing was unsaved,
            // when the user answers No, or when the save succeeds; false when the save fails, is
            // cancelled in its dialogs, or throws.
            bool bRet = false;
            if (bSave == false)
            {
                if (MessageBox.Show("内容が更新されています。" + Environment.NewLine+ 
                                    "ファイルに保存しますか？", "StoryDiagram",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        // XMLファイルに記録する
                        bRet = xmlFileSave();
                    }
                    catch
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = true;
                }
            }
            else
            {
                bRet = true;
            }
            return bRet;
        }
        //--------------------------------------
        //          Xmlファイルを保存
        //--------------------------------------
        private bool xmlFileSave()
        {
            bool bRet = false;
            string strBase = _strStoryDiagramBaseFile;                  // 基本ファイル名
            // The check counts the rows shown in the list view, not _dd, so an array holding only
            // hidden entries counts as empty.
            if (listView.Items.Count >= 1)
            {
                CLilac xml;
                if (strBase == "")
                {
                    // ドキュメント　名前を付けて保存
                    SaveFileDialog oDialog = new SaveFileDialog();
                    // The suggested name is the current local time as a 14-digit yyyyMMddHHmmss
                    // stamp plus .sdp, which makes each suggestion distinct to the second.
                    oDialog.FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".sdp";
                    oDialog.InitialDirectory = Settings.Default.defaultFolder;
                    oDialog.Filter = "Story Diagram Project File(*.sdpl;*.sdpf)|*.sdp;*.sdpf|すべてのファイル(*.*)|*.*";
                    oDialog.FilterIndex = 1;
                    oDialog.Title = "保存先のファイルを選択してください";
                    oDialog.RestoreDirectory = true;
                    oDialog.OverwritePrompt = true;
                    oDialog.CheckPathExists = true;
                    //---
                    // ダイアログを表示する                
                    if (oDialog.ShowDialog() == DialogResult.OK)
                    {
                        DialogResult dror = MessageBox.Show(
                                            "保存ファイルと同じフォルダに大量のファイルが生成されます。" + Environment.NewLine +
                                            "専用のフォルダを作成してファイルを保存しますか？",
                                            "ファイル保存", MessageBoxButtons.YesNoCancel,
                                            MessageBoxIcon.Asterisk,
                                            MessageBoxDefaultButton.Button1);
                        // Yes saves into a StoryDiagram subfolder next to the chosen file, under
                        // the same file name. No saves at the chosen path. Cancel returns false
                        // and keeps the earlier name.
                        if (dror == DialogResult.Yes)
                        {
                            string strPath = CCodePack.getFilePath(oDialog.FileName) + "\\StoryDiagram\\";
                            string strName = CCodePack.getFileName(oDialog.FileName);
                            strBase = strPath + strName;
                            try
                            {
                                // フォルダーがなければ、フォルダーを作成
                                System.IO.Directory.CreateDirectory(strPath);
                                // The stored name changes only after the folder exists. If
                                // creating the folder throws, the chosen path is used as is.
                                _strStoryDiagramBaseFile = strBase;
                            }
                            catch
                            {
                                // 失敗した場合は、元のファイル名で保存
                                strBase = oDialog.FileName;
                                _strStoryDiagramBaseFile = strBase;
                            }
                        }
                        else if (dror == DialogResult.No)
                        {
                            strBase = oDialog.FileName;
                            _strStoryDiagramBaseFile = strBase;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                




                // If dbSave throws, the result is false and the unsaved flag stays as it was, but
                // a name picked in the dialog above stays set.
                xml = new CLilac(strBase, _dd);         // Story Diagram専用File Class
                try
                {
                    xml.dbSave(_dd);
                    bRet = true;                                    // 保存状態
                    bSave = true;
                }
                catch
                {
                    bRet = false;
                }
            }
            else
            {
                // With nothing to save, the name is cleared and true is returned, so callers such
                // as closing or a new list go on as if a save had worked.
                MessageBox.Show("データが1件もなく保存できません", "Story Diagram");
                _strStoryDiagramBaseFile = "";
                bRet = true;
                bSave = true;
            }
            return bRet;
        }
        //--------------------------------------
        //              終了時
        //--------------------------------------
        private void frmSave()
        {
            // These only assign the values. Nothing here calls Settings.Default.Save, so they are
            // written to disk only by a later Save call.
            Settings.Default.frmMainPoint = this.Location;
            Settings.Default.frmMainSize = this.Size;
        }
        //-----------------------------------------------------------------------
        //
        //          GUI処理
        //
        //-----------------------------------------------------------------------
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The saved position and size are applied on Load, after the constructor has built the
            // controls.
            frmInit();
        }
        //--------------------------------------
        private void helpSupport_Click(object sender, EventArgs e)
        {
            // Each help item hands a fixed address string to CCodePack.shell and does nothing
            // else.
            CCodePack.shell("https://storytools.example/soft/StoryEditor/StoryDonation.php");
        }
        //--------------------------------------
        private void helpNewSite_Click(object sender, EventArgs e)
        {
            CCodePack.shell("https://storytools.example/soft/StoryEditor/");
        }
        //--------------------------------------
        private void helpDeveloper_Click(object sender, EventArgs e)
        {
            CCodePack.shell("https://storytools.example/blog/");
        }
        //--------------------------------------
        private void helpContact_Click(object sender, EventArgs e)
        {
            CCodePack.shell("https://storytools.example/soft/help/StoryEditor/support/");
        }
        //--------------------------------------
        private void helpAbout_Click(object sender, EventArgs e)
        {
            frmAbout fa = new frmAbout();
            fa.ShowDialog();
        }
        //--------------------------------------
        private void optionSetting_Click(object sender, EventArgs e)
        {
            // Nothing is reloaded after the dialog. listDoubleClick and defaultFolder are read
            // from Settings.Default each time they are used.
            frmOption fo = new frmOption();
            fo.ShowDialog();
        }
        //--------------------------------------
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when isFileSave reports a failed or abandoned save. An answer
            // of No discards the changes and lets the window close.
            if (isFileSave() == false)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
            // The window geometry is stored even when closing has just been cancelled.
            frmSave();
        }
        //--------------------------------------
        private void fileNew_Click(object sender, EventArgs e)
        {
            // Same three-way prompt as opening: Yes saves and stops if the save fails or is
            // cancelled, No discards the changes, Cancel stops.
            if (bSave == false)
            {
                DialogResult drRet = MessageBox.Show("リストが更新されています。" + Environment.NewLine +
                                                     "データを保存しますか？",
                            "Story Diagram", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (drRet == DialogResult.Yes)
                {
                    if (xmlFileSave() == false)
                    {
                        return;
                    }
                }
                else if(drRet == DialogResult.No)
                {
                    ; // nop
                }
                else
                {
                    return;
                }
            }
            xmlFileNew();
            MessageBox.Show("新規作成を行いました", "Story Diagram");
        }
        //--------------------------------------
        private void fileOpen_Click(object sender, EventArgs e)
        {
            if (bSave == false)
            {
                DialogResult drRet = MessageBox.Show("リストが更新されています。" + Environment.NewLine +
                                                     "データを保存しますか？",
                            "Story Diagram", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (drRet == DialogResult.Yes)
                {
                    if (xmlFileSave() == false)
                    {
                        return;
                    }
                }
                else if(drRet == DialogResult.No)
                {
                    ; // nop
                }
                else
                {
                    return;
                }
                // Only an unsaved list is cleared here. The file name is emptied below in every
                // case, so xmlFileOpen always shows the open dialog; when nothing is opened, the
                // name is put back.
                xmlFileNew();
            }
            // The current name is kept so that it can be put back if nothing is opened.
            string strBase = _strStoryDiagramBaseFile;
            _strStoryDiagramBaseFile = "";
            if (xmlFileOpen() == false)
            {
                _strStoryDiagramBaseFile = strBase;
            }
        }
        //--------------------------------------
        private void fileSave_Click(object sender, EventArgs e)
        {
            // With no file name yet, this acts as save-as because xmlFileSave then shows its
            // dialog. The result is ignored.
            xmlFileSave();
        }
        //--------------------------------------
        private void fileAsSave_Click(object sender, EventArgs e)
        {
            string strBase = _strStoryDiagramBaseFile;
            // Clearing the name forces xmlFileSave to show its save dialog.
            _strStoryDiagramBaseFile = "";          
            if (xmlFileSave() == false)
            {
                // After a failed or cancelled save the old name is restored, so the earlier file
                // stays the target of the next plain save.
                _strStoryDiagramBaseFile = strBase;
                return;
            }
            // xmlFileSave returns true with an empty name only in its no-data branch, which clears
            // the name. The previous name is put back in that case.
            if (_strStoryDiagramBaseFile == "")
            {
                _strStoryDiagramBaseFile = strBase; // ダイアログで保存先選択後のエラーのため
            }
        }
        //--------------------------------------
        private void fileClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        //--------------------------------------
        private void diagramNew_Click(object sender, EventArgs e)
        {
            CDiagramList dd = new CDiagramList();
            // bData false makes fileRegst open the blank form instead of the edit form.
            dd.bData = false;
            fileRegst(dd,false);
        }
        //--------------------------------------
        private void diagramEdit_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                MessageBox.Show("編集を行う。" + Environment.NewLine + "関係図を選択してください", "Story Diagram");
                return;
            }
            // MultiSelect is off in the designer, so at most one row is selected and index 0 is
            // the one.
            ListViewItem oLvi = listView.SelectedItems[0];
            if (oLvi != null)
            {
                CDiagramList dd = (CDiagramList)oLvi.Tag;
                fileRegst(dd, false);
            }
        }
        //--------------------------------------
        private void diagramDelete_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                MessageBox.Show("削除を行う。" + Environment.NewLine + "関係図を選択してください", "Story Diagram");
                return;
            }
            ListViewItem oLvi = listView.SelectedItems[0];
            if (oLvi != null)
            {
                CDiagramList dd = (CDiagramList)oLvi.Tag;
                // Deletion goes through the same dialog in delete mode. The entry is only removed
                // from _dd if the user accepts.
                fileRegst(dd, true);
            }
        }
        //--------------------------------------
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return ;
            }
            ListViewItem oLvi = listView.SelectedItems[0];
            if (oLvi != null)
            {
                CDiagramList dd = (CDiagramList)oLvi.Tag;
                // The listDoubleClick setting picks the action: 0 opens the diagram, 1 opens the
                // edit dialog, and any other value does nothing.
                switch (Settings.Default.listDoubleClick)
                {
                    case 0:
                        bool bSaveType = false;
                        // A diagram window needs a saved project file, so an unnamed or unsaved
                        // list must be saved first. A row is selected here, so the list is
                        // non-empty and xmlFileSave cannot take its no-data branch.
                        if (_strStoryDiagramBaseFile == "" || bSave == false)
                        {
                            if (MessageBox.Show("リストを保存してから実行してください。" + Environment.NewLine +
                                "保存しますか？", "Story Diagram",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                bSaveType = xmlFileSave();
                            }
                            else
                            {
                                bSaveType = false;
                            }
                        }
                        else
                        {
                            bSaveType = true;
                        }
                        if (bSaveType == false)
                        {
                            break;
                        }
                        // _strStoryDiagramBaseFile is read after the possible save, so a name
                        // chosen in the save dialog is the one passed on.
                        this.openDiagram(_strStoryDiagramBaseFile, dd);
                        break;
                    case 1:
                        fileRegst(dd, false);
                        break;
                    default:
                        break;
                }
            }
        }

        private void diagramView_Click(object sender, EventArgs e)
        {
            // Unlike the edit and delete items, an empty selection here returns without a message.
            if (listView.SelectedItems.Count == 0)
            {
                return ;
            }
            ListViewItem oLvi = listView.SelectedItems[0];
            if (oLvi != null)
            {
                CDiagramList dd = (CDiagramList)oLvi.Tag;
                bool bSaveType = false;
                // Same save-first rule as double-click action 0: the diagram opens only once the
                // list has a file name and no unsaved changes.
                if (_strStoryDiagramBaseFile == ""|| bSave == false)
                {
                    if (MessageBox.Show("リストを保存してから実行してください。" + Environment.NewLine +
                        "保存しますか？", "Story Diagram",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        bSaveType = xmlFileSave();
                    }
                    else
                    {
                        bSaveType = false;
                    }
                }
                else
                {
                    bSaveType = true;
                }
                if (bSaveType == true)
                {
                    this.openDiagram(_strStoryDiagramBaseFile, dd);
                }
            }
        }
    }
}
