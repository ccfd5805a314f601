/*
 * The dialog behind Chart > New, Edit and Delete. New makes an entry with a file name that no other
 * chart has, edit keeps the entry's file name, and delete shows the entry read-only and marks it
 * with IsDelete 1. GetResultData hands the result to FrmMain, which merges it through CLilac.
 */
using System;
using System.Windows.Forms;

namespace StoryDiagram.fileList
{
    public partial class FrmFileRegst : Form
    {
        // 編集中のデータ
        private readonly CDiagramList _dd;
        // 削除フラグ
        private readonly bool _bDelete;

        /// <summary>
        /// 新規登録
        /// </summary>
        public FrmFileRegst() : this(new CDiagramList() { BData = true, IsData = 1, FileName = Guid.NewGuid().ToString("N") }, false)
        {
            Text = "関係図の新規登録";
        }

        /// <summary>
        /// 編集・削除
        /// </summary>
        /// <param name="dd">対象データ</param>
        /// <param name="bDelete">削除フラグ</param>
        public FrmFileRegst(CDiagramList dd, bool bDelete)
        {
            InitializeComponent();
            _dd = dd;
            _bDelete = bDelete;
            textName.Text = dd.Name;
            textMemo.Text = dd.Memo;
            if (bDelete)
            {
                Text = "関係図の削除";
                textName.ReadOnly = true;
                textMemo.ReadOnly = true;
                buttonOK.Text = "削除";
            }
            StartPosition = FormStartPosition.Manual;
            Location = StoryDiagram.Properties.Settings.Default.frmFileRegistPoint;
        }

        /// <summary>
        /// 結果のデータを返す。元のデータは変えない。
        /// </summary>
        public CDiagramList GetResultData()
        {
            return new CDiagramList()
            {
                BData = _dd.BData,
                IsData = _dd.IsData,
                IsDelete = _bDelete ? 1 : _dd.IsDelete,
                Index = _dd.Index,
                Name = textName.Text,
                FileName = _dd.FileName,
                Memo = textMemo.Text
            };
        }

        private void FrmFileRegst_FormClosed(object sender, FormClosedEventArgs e)
        {
            StoryDiagram.Properties.Settings.Default.frmFileRegistPoint = Location;
            StoryDiagram.Properties.Settings.Default.Save();
        }
    }
}
