using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// マージ機能を持つ<see cref="DataGridView"/>のテキストボックス列を表します。
    /// </summary>
    public class DataGridViewMargeTextBoxColumn
        : DataGridViewTextBoxColumn, IDataGridViewMargeColumnItem
    {
        /// <summary>
        /// <see cref="DataGridViewMargeTextBoxColumn"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public DataGridViewMargeTextBoxColumn()
        {
            // Cells made from this template are merge text box cells.
            this.CellTemplate = new DataGridViewMargeTextBoxCell();
            this.HeaderCellItems = new List<DataGridViewHeaderCellItem>();
            // The merge header cell reads HeaderCellItems through IDataGridViewMargeColumnItem
            // when it sizes and paints.
            this.HeaderCell = new DataGridViewMargeColumnHeaderCell();
            this.MargeRepeatedCellValue = false;
        }

        /// <summary>
        /// この列のテンプレートとして使われるセルです。
        /// </summary>
        public sealed override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }

            set
            {
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// ヘッダーセルの設定のコレクションを取得または設定します。
        /// </summary>
        [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("ヘッダーセルの設定のコレクションを取得または設定します。")]
        public List<DataGridViewHeaderCellItem> HeaderCellItems { get; set; }

        /// <summary>
        /// 連続するデータをマージするかを表す値を取得または設定します。
        /// </summary>
        [DefaultValue(false),
        Description("連続するデータをマージするかを表す値を取得または設定します。")]
        public bool MargeRepeatedCellValue { get; set; }

        /// <summary>
        /// このインスタンスのコピーを作成します。
        /// </summary>
        /// <returns>このインスタンスのコピーである新しいオブジェクトです。</returns>
        public override object Clone()
        {
            // The clone shares the same HeaderCellItems list instance, so a change to the list in
            // either column shows in both. The constructor resets the merge setting, so it is
            // copied back.
            var target = ((DataGridViewMargeTextBoxColumn)base.Clone());
            target.HeaderCellItems = this.HeaderCellItems;
            target.MargeRepeatedCellValue = this.MargeRepeatedCellValue;
            return target;
        }

        /// <summary>
        /// <see cref="IDataGridViewMargeColumnItem.Index"/>の明示実装です。
        /// </summary>
        int IDataGridViewMargeColumnItem.Index => this.Index;
    }
}
