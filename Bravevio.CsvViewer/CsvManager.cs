using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace Bravevio.CsvViewer
{
   /// <summary>
   /// クラス情報：CSVファイル操作クラス
   /// </summary>
   public class CsvManager
   {
      /// <summary>
      /// パスからCSVデータを取得
      /// </summary>
      public static List<string[]> GetCsvDataFromPath(string path)
      {
         // CSVデータが格納されているリストを作成
         List<string[]> csvdata = new List<string[]>();

         // ファイルの文字コードをShiftJISに指定して、CSVデータを取得する
         using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
         using (TextReader textReader = new StreamReader(fileStream, System.Text.Encoding.GetEncoding("shift-jis")))
         {
            // 最初の行を変数に格納する。※ヘッダー行
            string buf = textReader.ReadLine();

            // csvデータが存在しなくなるまで
            while (buf != null)
            {
               // 改行文字対応
               while (buf.Count(x => x.Equals('"')) % 2 == 1)
               {
                  // A quoted field holding a line break leaves an odd number of double quotes, so
                  // the following physical lines are joined until the quotes balance.
                  string next = textReader.ReadLine();
                  if (next == null)
                  {
                     // If the file ends inside an open quote, the partial record is kept as it
                     // stands instead of being dropped.
                     break;
                  }
                  // The break is restored as CRLF whatever the file used, so a field keeps its
                  // line break in that one form.
                  buf += "\r\n" + next;
               }

               // 取得した文字列をカンマで区切る。タブ文字は半角スペースに置き換える。
               string[] data = buf.Replace('\t', ' ').Split(new char[] { ',' });

               // 帰ってきたデータを見て、先頭の「"」と末尾の「"」を削除
               // ※CSVファイルがテキストで変換されている
               for (int i = 0; i < data.Length; i++)
               {
                  // Only the outer quotes are stripped; a field that itself contained a comma has
                  // already been split apart above, and a piece that is a lone quote is kept.
                  if (data[i].Length >= 2 && data[i].StartsWith("\"") && data[i].EndsWith("\""))
                  {
                     data[i] = data[i].Substring(1, data[i].Length - 2);
                  }
               }

               // 区切った文字列が格納されている配列をリストに追加する
               csvdata.Add(data);

               // CSVデータの次の行を変数に格納
               buf = textReader.ReadLine();
            }
         }

         // The first element is the header row; an empty file gives an empty list.
         return csvdata;
      }


   }
}
