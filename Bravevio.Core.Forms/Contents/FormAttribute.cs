/*
 * Class-level attribute that stores one title string in Title, allowed once per class and not
 * inherited by subclasses.
 */
#nullable enable

using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Contents
{
    #region FormAttribute クラス

    // フォームコンポーネントクラス用の属性クラス
    [Serializable]
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class FormAttribute : Attribute
    {
        #region コンストラクタ
        public FormAttribute(string title)
        {
            // ウィンドウのタイトルを保持する
            this.Title = title;
        }


        #region Private Prohibit
        /// <summary>
        /// The private parameterless constructor leaves only the one-argument constructor usable,
        /// so each use of the attribute must pass a title.
        /// </summary>
        private FormAttribute()
        {
            // ウィンドウのタイトルを保持する
            Title = string.Empty;
        }
        #endregion
        #endregion


        #region プロパティ

        public string Title { get; private set; }
        #endregion
    }
    #endregion
}
