/*
 * Defines the column positions of the maintenance-plan list, from the hidden ID at 0 through ALERT
 * at 5. It also defines the plan record: a work item, a scheduled date and odometer reading, a
 * memo and two flags. Every property stores its value unchanged. Sorting via the explicit
 * IComparable implementation uses only ScheduledOdd. ScheduledDate and IsUseDate play no part in
 * it, so plans sort by distance even when the date flag is set.
 */
using System;

namespace ZenreTix
{
    /// <summary>
    /// メンテナンス予定一覧の列
    /// </summary>
    public enum MAINTENANCEPLAN_COLUMN
    {
        /// <summary> ID（非表示） </summary>
        ID = 0,
        /// <summary> 項目 </summary>
        ITEM,
        /// <summary> 予定日 </summary>
        DATE,
        /// <summary> 予定距離 </summary>
        ODD,
        /// <summary> メモ </summary>
        MEMO,
        /// <summary> アラート </summary>
        ALERT
    }

    /// <summary>
    /// メンテナンス予定データ
    /// </summary>
    public class MaintenancePlanData : IComparable
    {
        /// <summary> 識別ID </summary>
        private int _PlanID;
        /// <summary> 作業項目 </summary>
        private String _MaintenanceItem;
        /// <summary> 予定日 </summary>
        private DateTime _ScheduledDate;
        /// <summary> 予定オド </summary>
        private float _ScheduledOdd;
        /// <summary> メモ </summary>
        private String _MaintenanceMemo;
        /// <summary> アラートチェックマーク </summary>
        private bool _IsSetAlert;
        /// <summary> 予定用日付 </summary>
        private bool _IsUseDate;

        /// <summary>識別ID</summary>
        public int PlanID
        {
            get { return _PlanID; }
            set { _PlanID = value; }
        }
        /// <summary>作業項目</summary>
        public String MaintenanceItem
        {
            get { return _MaintenanceItem; }
            set { _MaintenanceItem = value; }
        }
        /// <summary>予定日</summary>
        public DateTime ScheduledDate
        {
            get { return _ScheduledDate; }
            set { _ScheduledDate = value; }
        }
        /// <summary>予定オド</summary>
        public float ScheduledOdd
        {
            get { return _ScheduledOdd; }
            set { _ScheduledOdd = value; }
        }
        /// <summary>メモ</summary>
        public String MaintenanceMemo
        {
            get { return _MaintenanceMemo; }
            set { _MaintenanceMemo = value; }
        }
        /// <summary>アラートチェックマーク</summary>
        public bool IsSetAlert
        {
            get { return _IsSetAlert; }
            set { _IsSetAlert = value; }
        }
        /// <summary>予定用日付</summary>
        public bool IsUseDate
        {
            get { return _IsUseDate; }
            set { _IsUseDate = value; }
        }

        /// <summary>
        /// Leaves both flags false, PlanID and ScheduledOdd 0, ScheduledDate DateTime.MinValue and
        /// the strings null.
        /// </summary>
        public MaintenancePlanData()
        {

        }
        /// <summary>
        /// Arguments are stored in parameter order with no checks; issetalert and isusedate go
        /// straight into the two flags.
        /// </summary>
        public MaintenancePlanData(int planid, String maintenanceitem, DateTime scheduleddate, float scheduledodd, String maintenancememo, bool issetalert, bool isusedate)
        {
            _PlanID = planid;
            _MaintenanceItem = maintenanceitem;
            _ScheduledDate = scheduleddate;
            _ScheduledOdd = scheduledodd;
            _MaintenanceMemo = maintenancememo;
            _IsSetAlert = issetalert;
            _IsUseDate = isusedate;
        }

        /// <summary>
        /// 予定オドで比較
        /// </summary>
        int IComparable.CompareTo(object o)
        {
            // Throws InvalidCastException for any other type; null passes the cast and fails on
            // the next line.
            MaintenancePlanData other = (MaintenancePlanData)o;
            // For example, 30000 against 25000 returns 1, placing the 30000 plan after the 25000
            // one in ascending order.
            if (this._ScheduledOdd > other._ScheduledOdd)
            {
                return 1;
            }
            if (this._ScheduledOdd < other._ScheduledOdd)
            {
                return -1;
            }
            // Reached for equal readings or when either reading is NaN.
            return 0;
        }
    }
}
