/*
 * Holds a category and item string pair that compares by value, so instances can be matched or
 * used as keys in hash-based collections through IEquatable and GetHashCode.
 */
using System;

namespace Bravevio.CsvViewer
{
   /// <summary>
   /// クラス情報：カテゴリ・アイテムクラス(DB表示構成：大分類、小分類用クラス)
   /// </summary>
   public class CatItem : IEquatable<CatItem>
   {
      /// <summary>
      /// プロパティ：category
      /// </summary>
      public string category { get; set; }

      /// <summary>
      /// プロパティ：item
      /// </summary>
      public string item { get; set; }

      /// <summary>
      /// メソッド：Equals
      /// </summary>
      public bool Equals(CatItem other)
      {
         if (other == null) return false;
         // Both fields are compared ordinally, and a null field on each side counts as equal
         // because string.Equals(null, null) is true.
         return (string.Equals(other.category, this.category) && string.Equals(other.item, this.item));
      }

      /// <summary>
      /// メソッド：GetHashCode
      /// </summary>
      public override int GetHashCode()
      {
         // categoryとitemのハッシュ値でXorを取ったものをハッシュ値とする。
         return (this.category?.GetHashCode() ?? 0) ^ (this.item?.GetHashCode() ?? 0);
      }
   }
}
