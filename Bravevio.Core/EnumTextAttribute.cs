/*
 * Attaches a display text and an optional secondary text to enum members and reads them back
 * through reflection from an enum value. GetText and GetSubText perform the same lookup: the
 * value's member name, then that member's field, then the EnumTextAttribute declared on it. Both
 * fall back to an empty string when the value is null or the member has no attribute.
 */
using System;
using System.Linq;

namespace Bravevio.Core
{
    /// <summary>
    /// 列挙体の値にテキストを関連付ける属性クラス
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class EnumTextAttribute : Attribute
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="text"></param>
        public EnumTextAttribute(string text)
        {
            // With this constructor SubText stays null, and GetSubText turns that null into an
            // empty string.
            this.Text = text;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="text"></param>
        /// <param name="subText"></param>
        public EnumTextAttribute(
            string text,
            string subText)
        {
            this.Text = text;
            this.SubText = subText;
        }

        /// <summary>
        /// 基底クラス隠蔽
        /// </summary>
        private EnumTextAttribute()
        {
            this.Text = string.Empty;
            this.SubText = string.Empty;
        }

        /// <summary>
        /// テキストを取得する
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// サブテキスを取得する
        /// </summary>
        public string SubText { get; private set; }

        /// <summary>
        /// 列挙体の値に付与されている文字列を取得する
        /// </summary>
        /// <param name="value">Enum</param>
        /// <returns>Enum値に付与されている文字列</returns>
        public static string GetText(Enum value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            // The attribute is declared with Inherited false and AllowMultiple false, so at most
            // one instance can be found, and FirstOrDefault picks it.
            var att =
                type
                .GetField(name)
                .GetCustomAttributes(typeof(EnumTextAttribute), false)
                .OfType<EnumTextAttribute>()
                .FirstOrDefault();
            // A missing attribute and a null Text both give an empty string, so a value returned
            // from here is never null.
            return att?.Text ?? string.Empty;
        }

        /// <summary>
        /// 列挙体の値に付与されている文字列を取得する
        /// </summary>
        /// <param name="value">Enum</param>
        /// <returns>Enum値に付与されている文字列</returns>
        public static string GetSubText(Enum value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            var att =
                type
                .GetField(name)
                .GetCustomAttributes(typeof(EnumTextAttribute), false)
                .OfType<EnumTextAttribute>()
                .FirstOrDefault();
            // Uses the same fallback as GetText. This also covers members tagged with the
            // one-argument constructor, whose SubText is null.
            return att?.SubText ?? string.Empty;
        }
    }
}
