/*
 * Holder classes for combo box choices: one carries a code and a display name, the other adds a
 * third id string. Both compare by value, so separately built instances with the same strings are
 * equal and hash alike. DataManager.GetMasterCombo and GetMasterComboRptType fill lists of these
 * from server rows.
 */
using System;
using System.Collections.Generic;

namespace Bravevio.CsvViewer.Data
{
    /// <summary>コンボ表示プロパティクラス</summary>
    public class ComboDispItem
    {
        /// <summary>コード値</summary>
        public String Code { get; set; }
        /// <summary>名称</summary>
        public String Name { get; set; }

        /// <summary>コンストラクタ</summary>
        public ComboDispItem(string code, string name)
        {
            // Code and Name stay settable after construction. Both feed Equals and GetHashCode, so
            // changing them while an instance is a key in a hash-based collection makes it
            // unfindable.
            Code = code;
            Name = name;
        }

        /// <summary>
        /// Strings are compared ordinally, so two null Codes count as equal. A null obj, or an
        /// object of another type, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as ComboDispItem;
            return item != null &&
                   Code == item.Code &&
                   Name == item.Name;
        }

        /// <summary>
        /// The two field hashes are combined by multiply-and-add, so equal objects hash alike. A
        /// null field contributes 0, and overflow wraps in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -168117446;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Code);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            return hashCode;
        }
    }

    /// <summary>コンボ表示プロパティクラス 報告書属性</summary>
    public class ComboDispItemRptType
    {
        /// <summary>コード値</summary>
        public String Code { get; set; }
        /// <summary>名称</summary>
        public String Name { get; set; }
        /// <summary>接続分類ID</summary>
        public String AppKnSbID { get; set; }

        /// <summary>コンストラクタ</summary>
        public ComboDispItemRptType(string code, string name, string id)
        {
            Code = code;
            Name = name;
            AppKnSbID = id;
        }

        /// <summary>
        /// Works like ComboDispItem.Equals with AppKnSbID as a third field. Neither class derives
        /// from the other, so an instance of one never equals an instance of the other.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as ComboDispItemRptType;
            return item != null &&
                   Code == item.Code &&
                   Name == item.Name &&
                   AppKnSbID == item.AppKnSbID;
        }

        /// <summary>
        /// AppKnSbID is folded in by the same step as the first two fields.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -168117446;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Code);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AppKnSbID);
            return hashCode;
        }
    }
}
