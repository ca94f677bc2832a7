/*
 * Marks a property with the key that links it to one row of a key/value settings file.
 */
using System;

namespace Bravevio.Core.Data
{
    /// <summary>
    /// 各設定ファイル情報の設定項目列を識別する属性
    /// </summary>
    [Serializable]
    [System.AttributeUsage(System.AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public sealed class InfomationCsvAttribute : Attribute
    {
        /// <summary>
        /// 各項目の属性を初期化する。
        /// </summary>
        /// <param name="informationKey">キー</param>
        public InfomationCsvAttribute(string informationKey)
        {
            // The key must match the first column of a row exactly for DataSupport to fill the
            // property.
            this.InformationKey = informationKey;
        }

        private InfomationCsvAttribute() : this(string.Empty)
        {

        }

        /// <summary>
        /// 情報キー
        /// </summary>
        public string InformationKey
        { get; private set; }
    }
}
