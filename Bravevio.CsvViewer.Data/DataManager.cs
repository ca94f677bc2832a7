/*
 * Loads server settings from the system settings CSV into static properties, then uses HTTP POST
 * to fetch screen settings, CSV export rows and combo choices from that server. Every public
 * static method works on one shared instance created when the type loads. Initialize or
 * ReadingSystemSetteiItem must run first to fill ServerName, PortNo and ServiceName.
 * GetMasterSetting then builds and stores the client, and the other request methods post through
 * it. A response is used only when ApiStatus is 1; otherwise an empty list comes back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Bravevio.Core;
using Bravevio.Core.Data;
using Bravevio.Core.Logging;
using Bravevio.Core.WebService;
using Bravevio.CsvViewer.Data.Entities;

namespace Bravevio.CsvViewer.Data
{
    /// <summary>
    /// DBアクセスおよびデータ抽出したDA層の本体のクラス
    /// DA本体のクラスでは、今回使いそうなクラスのインスタンスはこちらから呼び出せるようにしておく
    /// </summary>
    public partial class DataManager
    {
        #region シングルトンの利用
        // スレッドセーフなシングルトンの実装
        public static readonly string AppTitle = "CSV VIEWER";
        /// <summary>
        /// Created once during type initialization, which the runtime runs on a single thread. The
        /// protected constructor keeps code outside derived classes from making a second instance.
        /// </summary>
        private static readonly DataManager _instance = new DataManager();
        /// <summary>
        /// Guards only the write of _systemItem in ReadSystemSetteiItem; SetConfigSystemInf reads
        /// _systemItem without taking it.
        /// </summary>
        private readonly object _thisLock = new object();
        protected DataManager()
        {
        }
        protected static DataManager Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>データマネージャの初期化処理</summary>
        public static int Initialize()
        {
            // Returns 1 when the settings file was read and stored, -1 when reading threw or gave
            // null, and 0 when the file could not be found or opened. Only a result of 1 copies
            // values into the static properties.
            return ReadingSystemSetteiItem(false);
        }

        /// <summary>データマネージャの解放処理</summary>
        public static void Terminate()
        {
        }
        #endregion

        #region 変数
        /// <summary>システム設定CSVの情報を読み込んだカスタムクラス</summary>
        private SystemCsvItem _systemItem;
        #endregion

        #region メソッド

        #region プロパティ

        /// <summary>システム設定CSVの読込み先パスを返却</summary>
        private string ReadSystemPath
        {
            // The backslash-separated relative path is handed to Support.ResolveFilePath, so the
            // final location depends on that helper. The file name comes from
            // CsvFileKind.System.GetText().
            get { return Support.ResolveFilePath(Path.Combine("..\\Configs", CsvFileKind.System.GetText()));}
        }

        /// <summary>アクセスするストリームサーバ名</summary>
        public static string ServerName { get; set; }

        /// <summary>アクセスするストリームポート番号</summary>
        public static string PortNo { get; set; }

        /// <summary>アクセスするストリームサービス名</summary>
        public static string ServiceName { get; set; }

        /// <summary>CSVのアップロードサイズ（バイト）</summary>
        public static string UploadSize { get; set; }

        /// <summary>起動モード</summary>
        public static string BootMode { get; set; }

        /// <summary>
        /// Filled from the settings item's AppknId by SetConfigSystemInf, like the properties
        /// above.
        /// </summary>
        public static string AppKnId { get; set; }

        #endregion

        #region システム情報の取得

        /// <summary>
        /// システム設定CSVの情報を読込む
        /// </summary>
        /// <param name="isReadOnly">システム設定クラス変数をセットしないか</param>
        /// <returns>処理が成功したか</returns>
        private int ReadSystemSetteiItem(bool isReadOnly = false)
        {
            DataManager instance = Instance;

            //初期化
            bool isSystemPath = false;
            // Example: if the path check fails, isSystemPath stays false and the result is 0.
            // Unless isReadOnly is true, the empty SystemCsvItem built below, with nothing read
            // into it, then replaces _systemItem.
            int bufRetVal = 0;
            SystemCsvItem bufSystemItem = new SystemCsvItem();
            string sysPath = string.Empty;

            //システム情報CSVファイルのパスを取得する
            try
            {
                sysPath = instance.ReadSystemPath;
                // CheckFileReading logs and returns false by itself; this catch handles exceptions
                // raised while building the path.
                isSystemPath = instance.CheckFileReading(sysPath);
            }
            catch (Exception ex)
            {
                //ログを出力
                Logger.WriteError(CallerInfo.New(), ex);
            }

            //システム情報に必要な情報を取得
            if (isSystemPath == true)
            {
                try
                {
                    bufSystemItem = DataSupport.ReadInformationCsvItem<SystemCsvItem>(sysPath);
                    // A null result from the reader counts as failure (-1), and unless isReadOnly
                    // is true, null is then stored in _systemItem.
                    if (bufSystemItem != null)
                    {
                        bufRetVal = 1;
                    }
                    else
                    {
                        bufRetVal = -1;
                    }

                }
                catch (Exception ex)
                {
                    //ログを出力し、戻り値に-1を設定
                    Logger.WriteError(CallerInfo.New(), ex);
                    // Clearing the buffer makes a failed read store null rather than a partly
                    // filled item.
                    bufSystemItem = null;
                    bufRetVal = -1;
                }
            }

            //主機能用のデータ保持クラスにシステム情報を格納
            if (isReadOnly == false)
            {
                // With isReadOnly true, the outcome is only returned as a status and _systemItem
                // keeps its earlier value.
                lock (instance._thisLock)
                {
                    instance._systemItem = bufSystemItem;
                }
            }

            return bufRetVal;
        }

        /// <summary>
        /// システム環境情報を設定
        /// </summary>
        private void SetConfigSystemInf()
        {
            // Called only after a result of 1. Any exception is logged, and properties assigned
            // before it keep their new values.
            try
            {
                DataManager instance = Instance;
                ServerName = instance._systemItem.ServerName;
                PortNo = instance._systemItem.PortNo;
                ServiceName = instance._systemItem.ServiceName;
                UploadSize = instance._systemItem.UploadSize;
                BootMode = instance._systemItem.BootMode;
                AppKnId = instance._systemItem.AppknId;

            }
            catch (Exception ex)
            {
                Logger.WriteError(CallerInfo.New(), ex);
            }
        }
        #endregion

        #region ファイル存否の確認

        /// <summary>
        /// 指定したファイルが存在し、読み込み可能かどうか
        /// </summary>
        /// <param name="filePath">存否を確認したいファイル</param>
        /// <returns>判定結果</returns>
        private bool CheckFileReading(string filePath)
        {
            // Any exception from the check, not just a missing file, gives false after being
            // logged.
            try
            {
                //読み込めない場合は例外がスローされるので、スローされなければ存在する
                DataSupport.CheckReadFile(filePath);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError(CallerInfo.New(), ex);
                return false;
            }
        }
        #endregion

        #endregion

        #region アプリ

        #region CSV設定用

        /// <summary>
        /// Every GetMasterSetting call clears, refills and returns this same list, so a list
        /// returned earlier shows the newer contents after the next call.
        /// </summary>
        List<CsvViewerDispItem> setList = new List<CsvViewerDispItem>();

        /// <summary>CSV設定の取得</summary>
        public static IEnumerable<CsvViewerDispItem> GetMasterSetting(string appkn_id)
        {
            DataManager instance = Instance;

            // A new client is built on every call and kept in webService for the other request
            // methods.
            instance.webService = new WebService("HTTP", ServerName, PortNo);

            Dictionary<string, string> parametor = new Dictionary<string, string>
            {
                { "appkn_id", appkn_id }
            };

            instance.setList.Clear();
            // Sends appkn_id to the fixed path ServiceName + "/get_master_setting".
            GetMasterSetting GetMaster = instance.webService.Post<Dictionary<string, string>, GetMasterSetting>(ServiceName + "/get_master_setting", parametor);
            // Any other status leaves the list empty, since it was cleared above.
            if (GetMaster.ApiStatus == 1)
            {
                // With no rows, Count - 1 is -1 and the loop does not run. Columns 0 to 27 are
                // read by position and trimmed of trailing whitespace. Columns 17 and 24 go
                // through ParseEnum, falling back to HyjFlg.Off and ApiTiming.OnStart.
                for(int i = 0; i <= GetMaster.ApiList.Rows.Count - 1; i++)
                {
                    instance.setList.Add(new CsvViewerDispItem
                    {
                        HyjlblId = GetMaster.ApiList.Rows[i][0].ToString().TrimEnd(),
                        SdiknrNo = GetMaster.ApiList.Rows[i][1].ToString().TrimEnd(),
                        AppknSbId = GetMaster.ApiList.Rows[i][2].ToString().TrimEnd(),
                        CtgrTyp = GetMaster.ApiList.Rows[i][3].ToString().TrimEnd(),
                        HssFlg = GetMaster.ApiList.Rows[i][4].ToString().TrimEnd(),
                        KmkLblID = GetMaster.ApiList.Rows[i][5].ToString().TrimEnd(),
                        HyjjnNo = GetMaster.ApiList.Rows[i][6].ToString().TrimEnd(),
                        KmkTyp = GetMaster.ApiList.Rows[i][7].ToString().TrimEnd(),
                        InptPtn = GetMaster.ApiList.Rows[i][8].ToString().TrimEnd(),
                        MaxLength = GetMaster.ApiList.Rows[i][9].ToString().TrimEnd(),
                        DefaultVal = GetMaster.ApiList.Rows[i][10].ToString().TrimEnd(),
                        ApiNm = GetMaster.ApiList.Rows[i][11].ToString().TrimEnd(),
                        KshnColmnNm = GetMaster.ApiList.Rows[i][12].ToString().TrimEnd(),
                        TableNm = GetMaster.ApiList.Rows[i][13].ToString().TrimEnd(),
                        ColmnNm = GetMaster.ApiList.Rows[i][14].ToString().TrimEnd(),
                        ColmnVal = GetMaster.ApiList.Rows[i][15].ToString().TrimEnd(),
                        ColumWidth = GetMaster.ApiList.Rows[i][16].ToString().TrimEnd(),
                        HyjFlg = ParseEnum(GetMaster.ApiList.Rows[i][17].ToString().TrimEnd(), HyjFlg.Off),
                        HnsyFlg = GetMaster.ApiList.Rows[i][18].ToString().TrimEnd(),
                        IconHyjFlg = GetMaster.ApiList.Rows[i][19].ToString().TrimEnd(),
                        StrAliment = GetMaster.ApiList.Rows[i][20].ToString().TrimEnd(),
                        DecimalPoint = GetMaster.ApiList.Rows[i][21].ToString().TrimEnd(),
                        Filepath = GetMaster.ApiList.Rows[i][22].ToString().TrimEnd(),
                        HnksshkFlg = GetMaster.ApiList.Rows[i][23].ToString().TrimEnd(),
                        ApiTiming = ParseEnum(GetMaster.ApiList.Rows[i][24].ToString().TrimEnd(), ApiTiming.OnStart),
                        KeyFlg = GetMaster.ApiList.Rows[i][25].ToString().TrimEnd(),
                        KmkLblNm = GetMaster.ApiList.Rows[i][26].ToString().TrimEnd(),
                        TmpExt = GetMaster.ApiList.Rows[i][27].ToString().TrimEnd()
                    });
                }
            }
            return instance.setList;
        }

        /// <summary>CSV出力用データの取得</summary>
        public static List<string[]> GetOutputCsvData(Dictionary<string, string> param, string apiNm)
        {
            DataManager instance = Instance;

            List<string[]> data = new List<string[]>();

            Dictionary<string, string> request = new Dictionary<string, string>
            {
            };

            if (param != null)
            {
                // request starts empty, so every key of param is copied. ToDictionary meets no
                // duplicate, because param is itself a dictionary.
                request = request
                    .Concat(param.Where(pair => !request.ContainsKey(pair.Key)))
                    .ToDictionary(pair => pair.Key, pair => pair.Value);
            }

            // apiNm is appended to ServiceName after a slash, and the post goes through the client
            // GetMasterSetting stored.
            GetCSVData CSVData = instance.webService.Post<Dictionary<string, string>, GetCSVData>(ServiceName + "/" + apiNm, request);
            if (CSVData.ApiStatus == 1)
            {
                for (int i = 0; i < CSVData.ApiList.Rows.Count; i++)
                {
                    // Each cell becomes its trimmed string; a DBNull cell becomes an empty string.
                    data.Add(Array.ConvertAll(CSVData.ApiList.Rows[i].ItemArray, x => x.ToString().TrimEnd()));
                }
            }

            // With no rows, the list is returned without a header, so the caller gets an empty
            // list rather than a header-only CSV.
            if (!(data.Any()))
            {
                return data;
            }

            // CSVのヘッダを挿入する
            data.Insert(0, CreateCSVHeader(param, apiNm));

            return data;
        }

        /// <summary>
        /// CSVのヘッダを作成する
        /// </summary>
        /// <param name="param"></param>
        /// <param name="apiNm"></param>
        /// <returns></returns>
        private static string[] CreateCSVHeader(Dictionary<string, string> param, string apiNm)
        {
            // 点検CSVのヘッダを作成
            if(string.Equals(apiNm, APIName.DairyCheckApiNm))
            {
                // Names are matched ordinally and case-sensitively. The empty strings hold places
                // so that each named header keeps a fixed index among the 11 entries.
                return new string[]
                {
                    CSVColumnHeader.COLNM_DairyCheck_Num,
                    CSVColumnHeader.COLNM_DairyCheck_ChkDt,
                    CSVColumnHeader.COLNM_DairyCheck_Choku,
                    "",
                    "",
                    CSVColumnHeader.COLNM_DairyCheck_Cate,
                    CSVColumnHeader.COLNM_DairyCheck_Item,
                    "",
                    "",
                    CSVColumnHeader.COLNM_DairyCheck_Val,
                    CSVColumnHeader.COLNM_DairyCheck_Res
                };
            }

            // 点検CSVのヘッダを作成
            if (string.Equals(apiNm, APIName.DairyCheckFennenexApiNm))
            {
                // Example: with mode "DATA", the cell is COLNM_DairyCheck_Dt, a space, then
                // COLNM_DairyCheck_Kai. Any other mode leaves only the trailing space after the
                // date header.
                string bufDt = $"{CSVColumnHeader.COLNM_DairyCheck_Dt} ";
                // Here param must be non-null and contain "mode", or the indexer throws.
                // GetOutputCsvData passes its param through unchanged.
                if (string.Equals(param["mode"], "DATA"))
                {
                    bufDt += CSVColumnHeader.COLNM_DairyCheck_Kai;
                }
                return new string[]
                {
                    CSVColumnHeader.COLNM_DairyCheck_Num,
                    bufDt,
                    CSVColumnHeader.COLNM_DairyCheck_Choku,
                    "",
                    "",
                    CSVColumnHeader.COLNM_DairyCheck_Cate,
                    CSVColumnHeader.COLNM_DairyCheck_Item,
                    "",
                    "",
                    CSVColumnHeader.COLNM_DairyCheck_Val,
                    CSVColumnHeader.COLNM_DairyCheck_Res
                };
            }

            // 作業CSVのヘッダを作成
            if (string.Equals(apiNm, APIName.ProductRecordApiNm))
            {
                // 15 entries, with blanks as fixed-position placeholders like the check headers.
                return new string[]
                {
                    CSVColumnHeader.COLNM_ProductRecord_Num,
                    CSVColumnHeader.COLNM_ProductRecord_StartDt,
                    "",
                    "",
                    CSVColumnHeader.COLNM_ProductRecord_Type1,
                    CSVColumnHeader.COLNM_ProductRecord_Type2,
                    "",
                    "",
                    CSVColumnHeader.COLNM_ProductRecord_Cate,
                    CSVColumnHeader.COLNM_ProductRecord_Append,
                    CSVColumnHeader.COLNM_ProductRecord_Item,
                    "",
                    "",
                    CSVColumnHeader.COLNM_ProductRecord_Val,
                    CSVColumnHeader.COLNM_ProductRecord_Res
                };
            }

            // For any other apiNm, the header is null, and GetOutputCsvData still inserts it as
            // the first element.
            return null;
        }

        private static T ParseEnum<T>(string s, T def) where T : struct
        {

            // This TryParse overload is case-sensitive and also accepts numeric strings, even
            // numbers with no named member. An empty or unmatched string yields def.
            if (Enum.TryParse(s, out T buf))
            {
                return buf;
            }
            return def;
        }


        #endregion

        #region コンボ用データの取得

        /// <summary>コンボ選択肢の取得</summary>
        public static List<ComboDispItem> GetMasterCombo(string apiNm, string appkn_id, string id, string table_name, string value_column, string name_column, Dictionary<string, string> param, string ctrlNm = "")
        {
            DataManager instance = Instance;

            List<ComboDispItem> list = new List<ComboDispItem>();

            // These five keys always reach the server with the arguments' values.
            Dictionary<string, string> parametor = new Dictionary<string, string>
            {
                { "appkn_id", appkn_id }, { "id", id }, { "table_name", table_name }, { "value_column", value_column }, { "name_column", name_column }
            };

            if (param != null)
            {
                // Caller pairs are added only for keys not already present, so the five fixed keys
                // win. Example: param {"id":"9","line":"A"} still sends the id argument and adds
                // line=A.
                parametor = parametor
                    .Concat(param.Where(pair => !parametor.ContainsKey(pair.Key)))
                    .ToDictionary(pair => pair.Key, pair => pair.Value);
            }

            // Posts through the client GetMasterSetting stored. The response is read into the
            // GetMasterSetting entity, and only its first two columns are used.
            GetMasterSetting GetMaster = instance.webService.Post<Dictionary<string, string>, GetMasterSetting>(ServiceName + "/" + apiNm, parametor);
            if (GetMaster.ApiStatus == 1)
            {
                for (int i = 0; i <= GetMaster.ApiList.Rows.Count - 1; i++)
                {
                    // Column 0 becomes Code and column 1 Name, each trimmed at the end. The
                    // initializer overwrites the nulls passed to the constructor.
                    list.Add(new ComboDispItem(null, null)
                    {
                        Code = GetMaster.ApiList.Rows[i][0].ToString().TrimEnd(),
                        Name = GetMaster.ApiList.Rows[i][1].ToString().TrimEnd()
                    });
                }
            }
            return list;
        }

        /// <summary>コンボ選択肢の取得</summary>
        public static List<ComboDispItemRptType> GetMasterComboRptType(string apiNm, string appkn_id, string id, string table_name, string value_column, string name_column, Dictionary<string, string> param, string ctrlNm = "")
        {
            DataManager instance = Instance;

            List<ComboDispItemRptType> list = new List<ComboDispItemRptType>();

            Dictionary<string, string> parametor = new Dictionary<string, string>
            {
                { "appkn_id", appkn_id }, { "id", id }, { "table_name", table_name }, { "value_column", value_column }, { "name_column", name_column }
            };

            if (param != null)
            {
                parametor = parametor
                    .Concat(param.Where(pair => !parametor.ContainsKey(pair.Key)))
                    .ToDictionary(pair => pair.Key, pair => pair.Value);
            }

            // Same request as GetMasterCombo, built with the same key-merging rule.
            GetMasterSetting GetMaster = instance.webService.Post<Dictionary<string, string>, GetMasterSetting>(ServiceName + "/" + apiNm, parametor);
            if (GetMaster.ApiStatus == 1)
            {
                for (int i = 0; i <= GetMaster.ApiList.Rows.Count - 1; i++)
                {
                    // The third column fills AppKnSbID, so the response must carry at least three
                    // columns per row.
                    list.Add(new ComboDispItemRptType(null, null, null)
                    {
                        Code = GetMaster.ApiList.Rows[i][0].ToString().TrimEnd(),
                        Name = GetMaster.ApiList.Rows[i][1].ToString().TrimEnd(),
                        AppKnSbID = GetMaster.ApiList.Rows[i][2].ToString().TrimEnd()
                    });
                }
            }
            return list;
        }


        #endregion

        /// <summary>ストリーミングサーバ設定読み込み</summary>
        public static int ReadingSystemSetteiItem(bool isReadOnly = false)
        {
            DataManager instance = Instance;
            // 1 is the only positive result, so the static properties are refreshed only after a
            // successful read. With isReadOnly true, the new read is not stored, so the properties
            // are copied from the _systemItem held before this call.
            int retVal = instance.ReadSystemSetteiItem(isReadOnly);
            if(retVal > 0)
            {
                instance.SetConfigSystemInf();
            }
            return retVal;
        }

        #endregion
    }
}
