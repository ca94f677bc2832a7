/*
 * Holds the web service client used for requests and a set of endpoint path constants grouped by
 * screen. Only GetMasterSetting assigns the client. GetOutputCsvData, GetMasterCombo and
 * GetMasterComboRptType then reuse it, so they rely on GetMasterSetting having run first. The
 * paths are compile-time strings, each beginning with a slash.
 */
using Bravevio.Core.WebService;

namespace Bravevio.CsvViewer.Data
{
    public partial class DataManager
    {
        /// <summary>
        /// Each GetMasterSetting call replaces this with a client built from the ServerName and
        /// PortNo current at that moment. A later change to those static properties reaches the
        /// other request methods only after GetMasterSetting is called again.
        /// </summary>
        private WebService webService;


        #region HTTP通信API処理名

        // 共通
        private const string ApiNmWebCheck = "/check_webapi";

        // CSV系
        private const string ApiNmKumi = "/get_mst_km";
        /// <summary>
        /// Each value starts with a slash, the same form as the literal that GetMasterSetting
        /// appends directly to ServiceName. GetOutputCsvData, GetMasterCombo and
        /// GetMasterComboRptType instead add their own slash before the name they receive.
        /// </summary>
        private const string ApiNmLine = "/get_mst_ln";
        private const string ApiNmGetMstSft = "/get_mst_sft";
        private const string ApiNmAonBroad = "/get_aon_broad_file_list";
        private const string ApiNmSheet = "/get_sheet_sssj_no1";
        private const string ApiNmGetLabelLogging = "/get_label_logging";
        private const string ApiNmGetSygColList = "/get_syg_col_list";
        private const string ApiNmGetSetubiLogging = "/get_setubi_logging";
        private const string ApiNmGetBroadFileInfo = "/get_broad_file_info";
        private const string ApiNmGet4MRptList = "/get_4m_rpt_list";
        private const string ApiNmGetHnktnList = "/get_hnktn_list";
        private const string ApiNmGetHnktnCnblist = "/get_hnktn_cnblist";
        private const string ApiNmGetNcjtknList = "/get_ncjtkn_list";
        private const string ApiNmGetNcjtknInfo = "/get_ncjtkn_info";
        private const string ApiNmGetLossRptList = "/get_loss_rpt_list";
        private const string ApiNmGetLossRptInfo = "/get_loss_rpt_info";
        private const string ApiNmSearchUserNm = "/search_partial_user_nm";
        private const string ApiNmTraceSummaryUser = "/get_trace_summary_list_of_user";
        private const string ApiNmSgyKti = "/get_sgy_kti_list_of_user_and_knr_key";
        private const string ApiNmSygPlcKmkList = "/get_syg_plc_kmk_list";
        private const string ApiNmTraceSummarySouti = "/get_trace_summary_list_of_ln";

        //１画面側
        private const string ApiNmTerminal = "/get_mst_pc";
        /// <summary>
        /// These are const fields, so their values are copied into referencing code at compile
        /// time. Changing one takes effect only in code that is rebuilt.
        /// </summary>
        private const string ApiNmCheckLogin = "/check_usr";
        private const string ApiNmGetLoginInfo = "/findUser";
        private const string ApiNmWorkerCount = "/get_worker_cnt";
        private const string ApiNmSumTime = "/get_mst_rsk";
        private const string ApiNmWorkerStatusGrid = "/get_grid_woker_status";
        private const string ApiNmAlertGrid = "/get_grid_alert";
        private const string ApiNmSumPlcMst = "/get_mst_syy_plc";
        private const string ApiNmSumPlcAlarm = "/get_mst_syy_plc_alarm";
        private const string ApiNmICcardCheck = "/check_ic_card";
        private const string ApiNmCheckUserLine = "/check_line_and_usr";
        private const string ApiNmGetZaihi = "/get_zaihi";
        private const string ApiNmSetZaihi = "/set_zaihi";
        private const string ApiNmSetCurrent = "/set_current";
        private const string ApiNmGetCurrent = "/get_current_info";
        private const string ApiNmSetChangeShift = "/set_change_shift_current";
        private const string ApiNmCreateCurrent = "/set_create_current";
        private const string ApiNmChangeWorker = "/set_change_worker";
        private const string ApiNmGetNoticeToWorker = "/get_to_woker_msg";
        private const string ApiNmGetNoticeToWorkerRead = "/set_woker_msg_read_flg";
        private const string ApiNmSetNoticeToManager = "/set_to_manager_msg";
        private const string ApiNmGetNoticeToWorkerHistory = "/get_to_woker_hst_msg";

        //２画面側
        private const string ApiNmSetNoticeToWorker = "/set_to_woker_msg";
        private const string ApiNmDeleteNoticeToWorker = "/del_to_woker_msg";
        private const string ApiNmGetNoticeToManager = "/get_to_manager_msg";
        private const string ApiNmSgyKtiGrid = "/get_grid_sgy_kti";
        private const string ApiNmWorkerProcessMaster = "/get_mst_sgy_kti";
        private const string ApiNmSgyListGrid = "/get_grid_sgy_list";
        private const string ApiNmCheckSgyGrid = "/check_grid_sgy_list";
        private const string ApiNmSetSgyListGrid = "/set_grid_sgy_list";
        private const string ApiNmWorkerListHistoryGrid = "/get_grid_woker_list_hst";
        private const string ApiNmGetMstSski = "/get_mst_sski";
        private const string ApiNmWorkerListWorkerGrid = "/get_grid_woker_list_woker";
        private const string ApiNmWorkerListExperiencedGrid = "/get_grid_woker_list_exp";
        private const string ApiNmWorkerCalendarGrid = "/get_grid_woker_calendar";

        // 入荷モニター用
        private const string ApiNmShiresaki = "/Shiresaki";
        private const string ApiNmShiresaki_Shizai = "/Shiresaki_Shizai";
        #endregion
    }
}
