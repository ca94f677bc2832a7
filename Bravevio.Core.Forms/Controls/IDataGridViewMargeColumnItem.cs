#nullable enable

using System;
using System.Collections.Generic;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// HeaderCellItems returns a List, so callers can add or remove an implementer's header items
    /// in place.
    /// </summary>
    public interface IDataGridViewMargeColumnItem
    {
        /// <summary>
        /// インデックスを取得する
        /// </summary>
        Int32 Index { get; }

        /// <summary>
        /// 表示するかどうかを取得する
        /// </summary>
        Boolean Displayed { get; }

        /// <summary>
        /// 幅を取得する
        /// </summary>
        Int32 Width { get; }

        /// <summary>
        /// ヘッダセルアイテムを取得する
        /// </summary>
        List<DataGridViewHeaderCellItem> HeaderCellItems { get; }
    }
}
