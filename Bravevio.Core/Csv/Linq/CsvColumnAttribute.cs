using System;

namespace Bravevio.Core.Csv.Linq
{
    /// <summary>
    /// CSVの列とプロパティを関連付ける属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class CsvColumnAttribute : Attribute
    {
        /// <summary>
        /// 列の位置（1始まり）
        /// </summary>
        public int FieldOrder { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string FieldName { get; set; }
    }
}
