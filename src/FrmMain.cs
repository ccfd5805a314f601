/*
 * Keeps an in-memory array of diagram records and shows it in a list, loads it from a project file
 * and saves it back through CLilac, and opens one window per diagram. Edits go from the menu or a
 * double-click into FileRegst. FileRegst runs the FrmFileRegst dialog and hands the result to
 * CLilac.DbUpdate. The array that comes back replaces _dd, RefreshEx redraws the list, and bSave
 * is set to false. New, Open, Save and Save As share _strStoryDiagramBaseFile and bSave, and each
 * asks the user about unsaved changes before it throws them away. Opening a diagram first needs a
 * saved list so that FrmDiagram gets a real file path, and window positions and sizes are kept in
 * application settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CorePack;

namespace StoryDiagram
{
    public partial class FrmMain : Form
    {
        #region クラス変数
        // ベースとなるXMLファイルを保持する
        private string _strStoryDiagramBaseFile;

        /// <summary>
        /// リストが保存されているかどうか
        /// </summary>
        private bool bSave;

        // レコードを保持する配列
        private CDiagramList[] _dd;
        #endregion

        #region Form－コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMain()
        {
            // InitializeComponent must run first because it creates listView and the menus. An
            // empty path means no project file yet, bSave true means there is nothing unsaved, and
            // an empty array keeps every foreach over _dd free of null.
            InitializeComponent();
            // クラス変数の初期化
            this._strStoryDiagramBaseFile = "";
            bSave = true;
            _dd = new CDiagramList[0];

            // 初期設定の場合（始めて起動した場合）
            if (StoryDiagram.Properties.Settings.Default.defaultFolder == "")
            {
                // On the first start defaultFolder is empty, so it is filled from
                // CCorePack.MyDocumentsPath and saved at once. Later runs skip this branch, and
                // the open and save dialogs always get a start folder.
                StoryDiagram.Properties.Settings.Default.defaultFolder = CorePack.CCorePack.MyDocumentsPath;
                StoryDiagram.Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region Form－メソッド

        #region Form－初期化処理
        /// <summary>
        /// フォームの初期化を行う
        /// </summary>
        private void FrmInit()
        {
            // StoryDiagramフォームの初期化
            this.Location = StoryDiagram.Properties.Settings.Default.frmMainPoint;
            // A zero width or height means no usable size was stored, so the window falls back to
            // 360x240 instead of coming back with zero size. The stored location is used as it is.
            if (StoryDiagram.Properties.Settings.Default.frmMainSize.Height == 0 || (StoryDiagram.Properties.Settings.Default.frmMainSize.Width == 0))
            {
                this.Size = new Size(360, 240);
            }
            else
            {
                this.Size = StoryDiagram.Properties.Settings.Default.frmMainSize;
            }
        }
        #endregion
        #region 保存ファイル用メソッド群
        /// <summary>
        /// 画面項目の更新を行う
        /// </summary>
        /// <returns>処理結果が返却される。falseの場合はエラー</returns>
        private bool RefreshEx()
        {
            bool bRes = false;

            // リスト
            this.listView.Items.Clear();

            // Rebuilds the whole list from _dd each time. Only records with BData true and
            // IsDelete 0 are listed. Any other record stays in _dd, and DbSave still receives it.
            // Each row's Tag holds the record itself, so the edit, delete and view handlers get it
            // back from the selected row. The three cells fill the No, name and memo columns in
            // that order.
            foreach (CDiagramList ev in this._dd)
            {
                if (ev.BData && ev.IsDelete == 0)
                {
                    ListViewItem li = new ListViewItem(){Text = ev.Index.ToString(), ToolTipText = ev.Name, Tag = ev};
                    li.SubItems.Add(ev.Name);
                    li.SubItems.Add(ev.Memo);
                    this.listView.Items.Add(li);
                }
            }
            return bRes;
        }

        /// <summary>
        /// FileRegistを起動する
        /// </summary>
        /// <param name="dd">追加・編集データ</param>
        /// <param name="bDelete">削除フラグ</param>
        private void FileRegst(CDiagramList dd, bool bDelete)
        {
            // FileRegstのロケーション
            if (StoryDiagram.Properties.Settings.Default.frmFileRegistPoint.X == 0)
            {
                // A stored dialog location of exactly (0,0) counts as unset, so the main window's
                // current location is stored and saved in its place. A location that is zero on
                // one axis only is kept.
                if (StoryDiagram.Properties.Settings.Default.frmFileRegistPoint.Y == 0)
                {
                    StoryDiagram.Properties.Settings.Default.frmFileRegistPoint = Location;
                    StoryDiagram.Properties.Settings.Default.Save();
                }
            }
            StoryDiagram.fileList.FrmFileRegst frm;
            // Picks the dialog mode. Delete uses the record with a true flag. A record without
            // BData, as DiagramNew builds one, gets the parameterless constructor. Any other
            // record opens for editing with a false flag.
            if (bDelete)
            {
                frm = new fileList.FrmFileRegst(dd, true);
            }
            else
            {
                if (!dd.BData)
                {
                    frm = new fileList.FrmFileRegst();
                }
                else
                {
                    frm = new fileList.FrmFileRegst(dd, false);
                }
            }
            // Only OK changes anything. The dialog's result goes to a CLilac built on the current
            // path and array, and DbUpdate's returned array becomes _dd. The path may still be
            // empty here if nothing was saved yet. Cancel leaves both _dd and bSave untouched.
            if (frm.ShowDialog() == DialogResult.OK)
            {

                dd = frm.GetResultData();
                CLilac dbManager = new CLilac(_strStoryDiagramBaseFile, _dd);

                _dd = dbManager.DbUpdate(dd);
                bSave = false;

                RefreshEx();
            }
            frm.Dispose();
        }

        /// <summary>
        /// Shows the window for the given record, or brings forward one that is already open. Both
        /// callers reach this only after the list is saved, so strBaseFile names a file on disk.
        /// </summary>
        private void OpenDiagram(string strBaseFile, CDiagramList dd)
        {
            // FrmDiagramのロケーション
            if (StoryDiagram.Properties.Settings.Default.frmDiagramPoint.X == 0)
            {
                // Uses the same (0,0) rule as FileRegst: the unset diagram location takes the main
                // window's current location.
                if (StoryDiagram.Properties.Settings.Default.frmDiagramPoint.Y == 0)
                {
                    StoryDiagram.Properties.Settings.Default.frmDiagramPoint = Location;
                    StoryDiagram.Properties.Settings.Default.Save();
                }
            }
            // FrmDiagramのサイズ設定
            if (StoryDiagram.Properties.Settings.Default.frmDiagramSize.Width == 0 || StoryDiagram.Properties.Settings.Default.frmDiagramSize.Height == 0)
            {
                // A stored diagram size with a zero dimension is replaced by the main window's
                // current size and saved.
                StoryDiagram.Properties.Settings.Default.frmDiagramSize = this.Size;
                StoryDiagram.Properties.Settings.Default.Save();
            }

            // すでに起動しているかどうか
            bool bOpen = false;
            // Any open form whose caption equals the record's Name counts as that diagram's
            // window, and the first match ends the search. Two records with the same Name
            // therefore bring up the same window.
            foreach (Form fr in Application.OpenForms)
            {
                if (fr.Text == dd.Name)
                {
                    fr.Show();
                    fr.Focus();
                    bOpen = true;
                    break;
                }
            }
            if (!bOpen)
            {
                // Shown modeless, so the main list stays usable and several diagram windows can be
                // open at once.
                FrmDiagram frmD = new FrmDiagram(strBaseFile, dd);
                frmD.Show();
            }
        }
        #endregion
        #region XMLファイル用メソッド群
        /// <summary>
        /// XMLファイルの新規作成を行う。
        /// </summary>
        private void XmlFileNew()
        {
            // Throws away path, rows and records without asking, so callers must handle unsaved
            // changes first. bSave goes back to true because an empty list has nothing to save.
            this._strStoryDiagramBaseFile = "";

            // リスト
            this.listView.Items.Clear();

            // データベース配列にNoData
            _dd = new CDiagramList[0];

            // リストに未更新
            bSave = true;
        }


        /// <summary>
        /// ベースファイルを開く。
        /// </summary>
        /// <returns>正常に開けたらTrue。</returns>
        private bool XmlFileOpen()
        {
            bool bRes = false;
            // ベースファイルの有無調査
            string strTemp = this._strStoryDiagramBaseFile;
            // The picker appears only when no path is set. FileOpen_Click clears the path first,
            // so from the menu it always appears. Cancel returns false before _dd is touched.
            if (strTemp == "")
            {
                // Openする。
                OpenFileDialog ofd = new OpenFileDialog()
                {
                    FileName = "*.sdp"
                };
                // はじめのファイル名を指定する
                // はじめに表示されるフォルダを指定する
                // 指定しない（空の文字列）の時は、現在のディレクトリが表示される
                ofd.InitialDirectory = StoryDiagram.Properties.Settings.Default.defaultFolder;
                // [ファイルの種類]に表示される選択肢を指定する
                ofd.Filter = "Story Diagram Project File(*.sdpl;*.sdpf)|*.sdp;*.sdpf|すべてのファイル(*.*)|*.*";
                // [ファイルの種類]ではじめに
                // 「Story Diagram Project File」が選択されているようにする
                ofd.FilterIndex = 1;
                // タイトルを設定する
                ofd.Title = "開くファイルを選択してください";
                // ダイアログボックスを閉じる前に現在のディレクトリを復元する
                ofd.RestoreDirectory = true;
                // 存在しないファイルの名前が指定されたとき警告を表示する
                // デフォルトでTrueなので指定する必要はない
                ofd.CheckFileExists = true;
                // 存在しないパスが指定されたとき警告を表示する
                // デフォルトでTrueなので指定する必要はない
                ofd.CheckPathExists = true;

                // ダイアログを表示する
                // ユーザーが[開く]ボタンをクリックしたらファイルを開く
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this._strStoryDiagramBaseFile = ofd.FileName;
                    strTemp = this._strStoryDiagramBaseFile;
                }
                else
                {
                    return false;
                }
            }

            // The chosen file is loaded by DbSelect and replaces _dd completely. bSave is then
            // true because memory now matches the file. A file that can't be read is reported,
            // and leaves _dd as it was and the path empty.
            CLilac dbManager = new CLilac(strTemp);
            try
            {
                _dd = dbManager.DbSelect();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ファイルを開けませんでした。" + Environment.NewLine + ex.Message, "Story Diagram");
                this._strStoryDiagramBaseFile = "";
                return false;
            }
            // 画面項目を更新
            RefreshEx();
            // リストに更新
            bSave = true;
            bRes = true;

            return bRes;
        }

        /// <summary>
        /// XMLファイルの保存内容を調べて、変更されていたら保存する
        /// </summary>
        /// <returns></returns>
        private bool IsFileSave()
        {
            // True means the caller may go on: nothing was unsaved, the user said No, or the save
            // worked. False comes from a cancelled save dialog, a failed save or an exception
            // thrown while saving.
            bool bCancelCheck;
            if (!bSave)
            {
                // 保存
                if (MessageBox.Show("内容が更新されています。" + Environment.NewLine + "ファイルに保存しますか？", "StoryDiagram", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        bCancelCheck = XmlFileSave();
                    }
                    catch
                    {
                        bCancelCheck = false;
                    }
                }
                else
                {
                    bCancelCheck = true;
                }
            }
            else
            {
                bCancelCheck = true;
            }
            return bCancelCheck;
        }

        /// <summary>
        /// 編集内容をベースファイルに保存する。
        /// </summary>
        /// <returns>True:処理が正常である　False:処理がキャンセルされた</returns>
        private bool XmlFileSave()
        {
            bool bRes;

            //　ファイル名の確認
            string strTemp = this._strStoryDiagramBaseFile;
            // Counts visible rows, not _dd. An array whose records are all hidden counts as empty.
            if (listView.Items.Count >= 1)
            {
                // Without a path the user picks one. The suggested name is the current time in
                // yyyyMMddHHmmss form with the .sdp extension.
                if (strTemp == "")
                {
                    SaveFileDialog sfd = new SaveFileDialog()
                    {
                        // はじめのファイル名を指定する
                        FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".sdp",
                        // はじめに表示されるフォルダを指定する
                        // 指定しない（空の文字列）の時は、
                        // 「マイ ドキュメント」フォルダが表示される
                        InitialDirectory = StoryDiagram.Properties.Settings.Default.defaultFolder,
                        // [ファイルの種類]に表示される選択肢を指定する
                        Filter = "Story Diagram Project File(*.sdpl;*.sdpf)|*.sdp;*.sdpf|すべてのファイル(*.*)|*.*",
                        // [ファイルの種類]ではじめに
                        // 「Story Diagram Project File」が選択されているようにする
                        FilterIndex = 1,
                        // タイトルを設定する
                        Title = "保存先のファイルを選択してください",
                        // ダイアログボックスを閉じる前に現在のディレクトリを復元する
                        RestoreDirectory = true,
                        // 既に存在するファイル名を指定したとき警告する
                        // デフォルトでTrueなので指定する必要はない
                        OverwritePrompt = true,
                        // 存在しないパスが指定されたとき警告を表示する
                        // デフォルトでTrueなので指定する必要はない
                        CheckPathExists = true
                    };

                    // ダイアログを表示する
                    // ユーザーが[保存]ボタンをクリックしたら、ファイル保存
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Yes puts the file in a StoryDiagram subfolder of the chosen folder, the
                        // path being built from CCorePack.GetFilePath and GetFileName of the
                        // chosen file. If creating the folder throws, the chosen path is used as
                        // it is. No keeps the chosen path. Cancel returns false and leaves the
                        // stored path unchanged.
                        DialogResult dRes = MessageBox.Show("保存ファイルと同じフォルダに大量のファイルが生成されます。" + Environment.NewLine + "専用のフォルダを作成してファイルを保存しますか？", "ファイル保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (dRes == DialogResult.Yes)
                        {
                            // 「はい」の場合は、専用のフォルダを作成
                            string strDir = CCorePack.GetFilePath(sfd.FileName) + "\\StoryDiagram\\";
                            string strFile = CCorePack.GetFileName(sfd.FileName);
                            strTemp = strDir + strFile;
                            try
                            {
                                System.IO.Directory.CreateDirectory(strDir);
                                this._strStoryDiagramBaseFile = strTemp;
                            }
                            catch
                            {
                                // 失敗した場合は、元のファイル名で保存
                                strTemp = sfd.FileName;
                                this._strStoryDiagramBaseFile = strTemp;
                            }
                        }
                        else if (dRes == DialogResult.No)
                        {
                            // 「いいえ」の場合は、元のファイル名で保存
                            strTemp = sfd.FileName;
                            this._strStoryDiagramBaseFile = strTemp;
                        }
                        else
                        {
                            // 「キャンセル」の場合は、保存処理をキャンセル
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }

                // DbSave writes all of _dd, hidden records included, to strTemp. An exception is
                // shown, returns false and leaves bSave as it was, so the unsaved prompt comes up
                // again later.
                CLilac dbManager = new CLilac(strTemp, _dd);
                try
                {
                    dbManager.DbSave(_dd);
                    bRes = true;
                    // 保存した
                    bSave = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("ファイルを保存できませんでした。" + Environment.NewLine + ex.Message, "Story Diagram");
                    bRes = false;
                }
            }
            else
            {
                // With no rows there is nothing to write. The path is cleared and success is
                // reported with bSave true, so New and Close go on without asking again.
                MessageBox.Show("データが1件もなく保存できません", "Story Diagram");
                this._strStoryDiagramBaseFile = "";
                bRes = true;
                bSave = true;
            }
            return bRes;
        }
        #endregion
        #region 終了時処理
        /// <summary>
        /// フォームの終了時の処理
        /// </summary>
        private void FrmSave()
        {
            // Runs from FormClosing even when the close is cancelled, so every close attempt
            // copies the current location and size, the normal ones when minimized. This method
            // makes no Save call on the settings.
            Rectangle bounds = WindowState == FormWindowState.Minimized ? RestoreBounds : Bounds;
            StoryDiagram.Properties.Settings.Default.frmMainPoint = bounds.Location;
            StoryDiagram.Properties.Settings.Default.frmMainSize = bounds.Size;
        }
        #endregion
        #endregion

        #region Form－イベント
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Placement is applied on Load, after InitializeComponent set the designer size, so
            // stored settings override it.
            FrmInit();
        }

        private void HelpSupport_Click(object sender, EventArgs e)
        {
            // Each Help item passes a fixed web address to CCorePack.Shell. These handlers touch
            // no project state.
            CCorePack.Shell("https://software-home.example/soft/StoryEditor/StoryDonation.php");
        }

        private void HelpNewSite_Click(object sender, EventArgs e)
        {
            CCorePack.Shell("https://software-home.example/soft/StoryEditor/");
        }

        private void HelpDeveloper_Click(object sender, EventArgs e)
        {
            CCorePack.Shell("https://software-home.example/blog/");
        }

        private void HelpContact_Click(object sender, EventArgs e)
        {
            CCorePack.Shell("https://software-home.example/soft/help/StoryEditor/support/");
        }

        private void HelpAbout_Click(object sender, EventArgs e)
        {
            StoryDiagram.setting.FrmAbout about = new StoryDiagram.setting.FrmAbout();
            about.ShowDialog();
        }

        private void OptionSetting_Click(object sender, EventArgs e)
        {
            StoryDiagram.setting.FrmOption opt = new StoryDiagram.setting.FrmOption();
            opt.ShowDialog();
        }
        /// <summary>
        /// 画面を閉じる前に
        /// リストが保存されているかを確認する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 保存して終了
            if (!IsFileSave())
            {
                // A false result from IsFileSave means a cancelled or failed save, so the window
                // stays open with the unsaved list still in memory.
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
            // 終了時処理
            FrmSave();
        }

        /// <summary>
        /// 新規作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileNew_Click(object sender, EventArgs e)
        {
            // Yes saves first and stops if that save is cancelled or fails. No discards the
            // changes. Cancel or closing the box stops. Only then is the list reset and the user
            // told.
            if (!bSave)
            {
                DialogResult dRes = MessageBox.Show("リストが更新されています。" + Environment.NewLine + "データを保存しますか？", "Story Diagram", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dRes == DialogResult.Yes)
                {
                    // 保存
                    if (!XmlFileSave())
                    {
                        return;
                    }
                }
                else if (dRes == DialogResult.No)
                {

                }
                else
                {
                    return;
                }
            }
            XmlFileNew();
            MessageBox.Show("新規作成を行いました", "Story Diagram");

        }

        /// <summary>
        /// 開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileOpen_Click(object sender, EventArgs e)
        {
            // XmlFileNew runs only when changes were pending and the user chose Yes or No.
            // Clearing the path afterwards makes XmlFileOpen always show the picker. If the picker
            // is cancelled or the file can't be read, the list stays cleared in that case, and
            // otherwise the current list stays with its path.
            if (!bSave)
            {
                DialogResult dRes = MessageBox.Show("リストが更新されています。" + Environment.NewLine + "データを保存しますか？", "Story Diagram", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dRes == DialogResult.Yes)
                {
                    // 保存
                    if (!XmlFileSave())
                    {
                        return;
                    }
                }
                else if (dRes == DialogResult.No)
                {
                }
                else
                {
                    return;
                }
                XmlFileNew();
            }
            string strOld = this._strStoryDiagramBaseFile;
            this._strStoryDiagramBaseFile = "";
            if (!XmlFileOpen())
            {
                this._strStoryDiagramBaseFile = strOld;
            }
        }

        private void FileSave_Click(object sender, EventArgs e)
        {
            // With a stored path the file is written straight away. Otherwise XmlFileSave asks for
            // a name. The result is not used here.
            XmlFileSave();
        }

        /// <summary>
        /// 名前をつけて保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileAsSave_Click(object sender, EventArgs e)
        {
            // Clearing the path forces XmlFileSave to show the save dialog. A cancel or failure
            // restores the old path. A success that leaves the path empty comes from the
            // empty-list branch, so the old path is restored then as well.
            string strOld = this._strStoryDiagramBaseFile;
            this._strStoryDiagramBaseFile = "";
            if (!XmlFileSave())
            {
                this._strStoryDiagramBaseFile = strOld;
            }
            else
            {
                if (this._strStoryDiagramBaseFile == "")
                {
                    this._strStoryDiagramBaseFile = strOld;
                }
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 新規登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagramNew_Click(object sender, EventArgs e)
        {
            // 新規データ
            CDiagramList dd = new CDiagramList()
            {
                BData = false
            };
            // BData false makes FileRegst open the dialog in new-entry mode.
            FileRegst(dd, false);
        }
        /// <summary>
        /// 編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagramEdit_Click(object sender, EventArgs e)
        {
            // 選択項目の確認
            if (this.listView.SelectedItems.Count == 0)
            {
                // MultiSelect is off, so SelectedItems[0] is the only selected row.
                MessageBox.Show("編集を行う。" + Environment.NewLine + "関係図を選択してください", "Story Diagram");
                return;
            }

            // 表示データの確認
            ListViewItem li = this.listView.SelectedItems[0];
            if (li != null)
            {
                CDiagramList dd = (CDiagramList)li.Tag;
                FileRegst(dd, false);
            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagramDelete_Click(object sender, EventArgs e)
        {
            // 選択項目の確認
            if (this.listView.SelectedItems.Count == 0)
            {
                MessageBox.Show("削除を行う。" + Environment.NewLine + "関係図を選択してください", "Story Diagram");
                return;
            }

            // 表示データの確認
            ListViewItem li = this.listView.SelectedItems[0];
            if (li != null)
            {
                CDiagramList dd = (CDiagramList)li.Tag;
                // Delete goes through the same dialog in delete mode, and only OK sends it on to
                // DbUpdate.
                FileRegst(dd, true);
            }
        }
        /// <summary>
        /// リストビューダブルクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView.SelectedItems.Count != 0)
            {
                ListViewItem li = this.listView.SelectedItems[0];
                if (li != null)
                {
                    CDiagramList dd = (CDiagramList)li.Tag;
                    // The listDoubleClick setting is read on every double-click. Open shows the
                    // diagram, Edit opens the edit dialog, and any other value does nothing.
                    switch (StoryDiagram.Properties.Settings.Default.listDoubleClick)
                    {
                        case (int)StoryDiagram.Properties.Settings.ListDoubleClick.Open:
                            {
                                // メモリーにあるファイルベースの更新
                                bool bCheck = false;
                                // FrmDiagram needs the project file on disk and up to date, so an
                                // unset path or unsaved changes must be saved first. If the user
                                // says No, or the save fails, no window opens.
                                if(_strStoryDiagramBaseFile == "" || !bSave)
                                {
                                    if (MessageBox.Show("リストを保存してから実行してください。" + Environment.NewLine + "保存しますか？", "Story Diagram", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                    {
                                        bCheck = XmlFileSave();
                                    }
                                }else
                                {
                                    bCheck = true;
                                }
                                if (bCheck)
                                {
                                    OpenDiagram(_strStoryDiagramBaseFile, dd);
                                }
                                break;
                            }
                        case (int)StoryDiagram.Properties.Settings.ListDoubleClick.Edit:
                            {
                                FileRegst(dd, false);
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// 関係の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagramView_Click(object sender, EventArgs e)
        {
            if (this.listView.SelectedItems.Count != 0)
            {
                ListViewItem li = this.listView.SelectedItems[0];
                if (li != null)
                {
                    CDiagramList dd = (CDiagramList)li.Tag;
                    // メモリーにあるファイルベースの更新
                    bool bCheck = false;
                    // Same rule as the Open action on double-click: no path or unsaved changes
                    // means saving first, and nothing opens unless that save succeeds.
                    if (_strStoryDiagramBaseFile == "" || !bSave)
                    {
                        if (MessageBox.Show("リストを保存してから実行してください。" + Environment.NewLine + "保存しますか？", "Story Diagram", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            bCheck = XmlFileSave();
                        }
                    }
                    else
                    {
                        bCheck = true;
                    }
                    if (bCheck)
                    {
                        OpenDiagram(_strStoryDiagramBaseFile, dd);
                    }
                }
            }
        }







        #endregion
    }
}
