/*
 * Presenter that fetches master settings, combo lists and CSV rows through DataManager for a
 * loader form. Some calls keep their results in list properties that the form reads afterwards,
 * and others return the data directly.
 */
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Logging;
using Bravevio.CsvViewer.Data;
using System.Collections.Generic;
using Bravevio.CsvViewer.Forms.Contents.Loader;


namespace Bravevio.CsvViewer.Forms.Contents.Loader
{
    public class DBLoaderPresenter : PresenterBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBLoaderPresenter()
        {
        }

        /// <summary>
        /// Get-only, so this one list instance lasts as long as the presenter; RequestDisplayData
        /// clears and refills it in place.
        /// </summary>
        public List<CsvViewerDispItem> CsvViewerDispItems { get; } = new List<CsvViewerDispItem>();

        public List<ComboDispItem> ComboList { get; set; } = new List<ComboDispItem>();

        public List<ComboDispItemRptType> ComboListRpt { get; set; } = new List<ComboDispItemRptType>();

        #region フォーム一覧データ取得

        /// <summary>
        ///  フォーム一覧データ取得
        /// </summary>
        public void RequestDisplayData(string appId, string id)
        {
            // マスタ一覧
            CsvViewerDispItems.Clear();
            // Only appId is passed to DataManager.
            CsvViewerDispItems.AddRange(DataManager.GetMasterSetting(appId));

        }

        /// <summary>
        ///  コンボ一覧データ取得
        /// </summary>
        public void RequestCombo(string apiNm, string appkn_id, string id, string table_name, string value_column, string name_column, Dictionary<string, string> param)
        {
            // マスタ一覧
            ComboList.Clear();
            // Clear empties the previous list object, then the property is pointed at the list
            // DataManager returns, so a reference taken earlier sees an empty list.
            ComboList = DataManager.GetMasterCombo(apiNm, appkn_id, id, table_name, value_column, name_column, param, "");

        }

        /// <summary>
        /// Uses the same query as RequestCombo but returns the result and leaves ComboList
        /// untouched.
        /// </summary>
        public List<ComboDispItem> RequestComboForAsync(string apiNm, string appkn_id, string id, string table_name, string value_column, string name_column, Dictionary<string, string> param)
        {
            // マスタ一覧
            return DataManager.GetMasterCombo(apiNm, appkn_id, id, table_name, value_column, name_column, param, "");
        }

        /// <summary>
        /// フォーム一覧データ取得
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<string[]> GetCsvData(Dictionary<string, string> param, string apiNm)
        {
            // Passes the call to DataManager and stores nothing in the presenter.
            return DataManager.GetOutputCsvData(param, apiNm);
        }

        #endregion

        public void RequestComboRptType(string apiNm, string appkn_id, string id, string table_name, string value_column, string name_column, Dictionary<string, string> param)
        {
            // マスタ一覧
            ComboListRpt.Clear();
            // Works the same way as RequestCombo, but for the report-type combo list.
            ComboListRpt = DataManager.GetMasterComboRptType(apiNm, appkn_id, id, table_name, value_column, name_column, param, "");
        }
    }
}
