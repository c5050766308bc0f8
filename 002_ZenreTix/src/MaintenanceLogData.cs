/*
 * Holds one completed maintenance entry: the work item, the date and odometer reading it was done
 * at, and a memo, each behind a get/set property that stores the value unchanged. Sorting through
 * the explicit IComparable implementation orders entries by that odometer reading, not by date.
 */
using System;

namespace ZenreTix
{
    /// <summary>
    /// メンテナンス記録データ
    /// </summary>
    public class MaintenanceLogData : IComparable
    {
        /// <summary> 識別ID </summary>
        private int _LogID;
        /// <summary> 作業項目 </summary>
        private String _MaintenanceItem;
        /// <summary> 実行日 </summary>
        private DateTime _ExecuteDate;
        /// <summary> 実行オド </summary>
        private float _ExecuteOdd;
        /// <summary> メモ </summary>
        private String _MaintenanceMemo;

        /// <summary>識別ID</summary>
        public int LogID
        {
            get { return _LogID; }
            set { _LogID = value; }
        }
        /// <summary>作業項目</summary>
        public String MaintenanceItem
        {
            get { return _MaintenanceItem; }
            set { _MaintenanceItem = value; }
        }
        /// <summary>実行日</summary>
        public DateTime ExecuteDate
        {
            get { return _ExecuteDate; }
            set { _ExecuteDate = value; }
        }
        /// <summary>実行オド</summary>
        public float ExecuteOdd
        {
            get { return _ExecuteOdd; }
            set { _ExecuteOdd = value; }
        }
        /// <summary>メモ</summary>
        public String MaintenanceMemo
        {
            get { return _MaintenanceMemo; }
            set { _MaintenanceMemo = value; }
        }

        /// <summary>
        /// Fields stay at their defaults: LogID and ExecuteOdd 0, ExecuteDate DateTime.MinValue,
        /// item and memo null.
        /// </summary>
        public MaintenanceLogData()
        {

        }
        public MaintenanceLogData(int logid, String maintenanceitem, DateTime executedate, float executeodd, String maintenancememo)
        {
            _LogID = logid;
            _MaintenanceItem = maintenanceitem;
            _ExecuteDate = executedate;
            _ExecuteOdd = executeodd;
            _MaintenanceMemo = maintenancememo;
        }

        /// <summary>
        /// 実行オドで比較
        /// </summary>
        int IComparable.CompareTo(object o)
        {
            // A non-MaintenanceLogData argument throws InvalidCastException; null fails on the
            // field access below.
            MaintenanceLogData other = (MaintenanceLogData)o;
            if (this._ExecuteOdd > other._ExecuteOdd)
            {
                return 1;
            }
            if (this._ExecuteOdd < other._ExecuteOdd)
            {
                return -1;
            }
            // Equal readings, or NaN on either side, fall through to 0; for example, 5000 against
            // 5000 returns 0, while 4800 against 5000 returns -1.
            return 0;
        }
    }
}
