using System.Collections.Generic;

namespace Bravevio.CsvViewer
{
   /// <summary>
   /// クラス情報：サマリー対象検索条件格納用クラス
   /// </summary>
   public class HistoData
   {
      /// <summary>
      /// プロパティ：タイトル
      /// </summary>
      public string Title { get; set; }

      /// <summary>
      /// プロパティ：データ一覧
      /// </summary>
      public List<decimal> Values { get; set; }

      /// <summary>
      /// プロパティ：最小値
      /// </summary>
      public decimal MinVal { get; set; }

      /// <summary>
      /// プロパティ：最大値
      /// </summary>
      public decimal MaxVal { get; set; }

      /// <summary>
      /// プロパティ：分割数
      /// </summary>
      public int DivCount { get; set; }
   }
}
