using System;

namespace StoryDiagram
{
    /// <summary>
    /// One entry of the diagram list file, as read and written by CLilac.
    /// </summary>
    public class CDiagramList
    {
        /// <summary>
        /// Dataがあるかどうか
        /// </summary>
        public Boolean bData { get; set; }
        /// <summary>
        ///  データベース内のDataの状態を表す。
        ///  0:no Data
        ///  1:データあり
        ///  2:データを削除
        /// </summary>
        public int isData { get; set; }
        /// <summary>
        ///   データを削除したかどうかを示す
        ///  0:no Delete
        ///  1:Dataを削除
        /// </summary>
        public int isDelete { get; set; }
        /// <summary>
        ///  表示順の順 順に1 ～nの連番   0 は ない
        /// </summary>
        public int index { get; set; }
        ///  <summary>
        /// 名前
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// XMLファイル名
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// メモ
        /// </summary>
        public string memo { get; set; }
                 
        /// <summary>
        /// bData starts false, which CLilac.dbUpdate treats as a placeholder and never stores. The
        /// string fields start empty, so dbSave's ToString and Escape calls see text.
        /// </summary>
        public CDiagramList()
        {
            bData = false;
            isData = 0;
            isDelete = 0;
            index = 0;
            name = "";
            fileName = "";
            memo = "";
        }
    }
}
