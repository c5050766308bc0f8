/*
 * Holds one repair or modification record for a vehicle. The trouble side has a date, an odometer
 * reading, an outline, a detail, a cause, a status and a priority. The repair side has a date, an
 * odometer reading, the work done, and parts, labour and total costs. Each private field backs one
 * get/set property that stores the value unchanged, and the full constructor fills every field at
 * once. The explicit IComparable implementation orders records by the odometer reading at trouble
 * time, so a sort puts them in distance order, not date order.
 */
using System;

namespace ZenreTix
{
    /// <summary>
    /// カルテ（修理・改造）データ
    /// </summary>
    public class KarteData : IComparable
    {
        /// <summary> 識別ID </summary>
        private int _KarteID;
        /// <summary> 故障発生日 </summary>
        private DateTime _TroubleDate;
        /// <summary> 故障発生オド </summary>
        private float _TroubleOdd;
        /// <summary> 故障概要 </summary>
        private String _TroubleOutline;
        /// <summary> 故障詳細 </summary>
        private String _TroubleDetail;
        /// <summary> 故障ステータス（ListElement.StatuListの添え字） </summary>
        private int _TroubleStatus;
        /// <summary> 故障修理優先順位（ListElement.PriorityListの添え字） </summary>
        private int _TroublePriority;
        /// <summary> 故障原因 </summary>
        private String _TroubleReason;
        /// <summary> 修理完了日 </summary>
        private DateTime _RepairDate;
        /// <summary> 修理完了オド </summary>
        private float _RepairOdd;
        /// <summary> 整備内容 </summary>
        private String _RepairDetail;
        /// <summary> 部品代 </summary>
        private int _PartsCosts;
        /// <summary> 工料代 </summary>
        private int _RepairCosts;
        /// <summary> 合計金額 </summary>
        private int _TotalCosts;

        /// <summary>識別ID</summary>
        public int KarteID
        {
            get { return _KarteID; }
            set { _KarteID = value; }
        }
        /// <summary>故障発生日</summary>
        public DateTime TroubleDate
        {
            get { return _TroubleDate; }
            set { _TroubleDate = value; }
        }
        /// <summary>故障発生オド</summary>
        public float TroubleOdd
        {
            get { return _TroubleOdd; }
            set { _TroubleOdd = value; }
        }
        /// <summary>故障概要</summary>
        public String TroubleOutline
        {
            get { return _TroubleOutline; }
            set { _TroubleOutline = value; }
        }
        /// <summary>故障詳細</summary>
        public String TroubleDetail
        {
            get { return _TroubleDetail; }
            set { _TroubleDetail = value; }
        }
        /// <summary>故障ステータス</summary>
        public int TroubleStatus
        {
            get { return _TroubleStatus; }
            // Stored as given; nothing here checks it against ListElement.StatuList, so keeping it
            // a valid index is left to whoever sets it.
            set { _TroubleStatus = value; }
        }
        /// <summary>故障修理優先順位</summary>
        public int TroublePriority
        {
            get { return _TroublePriority; }
            // Same as TroubleStatus: an unchecked index, here into ListElement.PriorityList.
            set { _TroublePriority = value; }
        }
        /// <summary>故障原因</summary>
        public String TroubleReason
        {
            get { return _TroubleReason; }
            set { _TroubleReason = value; }
        }
        /// <summary>修理完了日</summary>
        public DateTime RepairDate
        {
            get { return _RepairDate; }
            set { _RepairDate = value; }
        }
        /// <summary>修理完了オド</summary>
        public float RepairOdd
        {
            get { return _RepairOdd; }
            set { _RepairOdd = value; }
        }
        /// <summary>整備内容</summary>
        public String RepairDetail
        {
            get { return _RepairDetail; }
            set { _RepairDetail = value; }
        }
        /// <summary>部品代</summary>
        public int PartsCosts
        {
            get { return _PartsCosts; }
            set { _PartsCosts = value; }
        }
        /// <summary>工料代</summary>
        public int RepairCosts
        {
            get { return _RepairCosts; }
            set { _RepairCosts = value; }
        }
        /// <summary>合計金額</summary>
        public int TotalCosts
        {
            get { return _TotalCosts; }
            // Kept as its own value; nothing in this class sums PartsCosts and RepairCosts into
            // it, so the three can disagree if they are set separately.
            set { _TotalCosts = value; }
        }

        /// <summary>
        /// Leaves every field at its default: 0 for the id, indices, costs and odometer readings,
        /// DateTime.MinValue for both dates and null for the strings.
        /// </summary>
        public KarteData()
        {

        }
        public KarteData(int karteid, DateTime troubledate, float troubleodd, String troubleoutline, String troubledetail,
                         int troublestatus, int troublepriority, String troublereason, DateTime repairdate, float repairodd, String repairdetail,
                         int partscosts, int repaircosts, int totalcosts)
        {
            _KarteID = karteid;
            _TroubleDate = troubledate;
            _TroubleOdd = troubleodd;
            _TroubleOutline = troubleoutline;
            _TroubleDetail = troubledetail;
            _TroubleStatus = troublestatus;
            _TroublePriority = troublepriority;
            _TroubleReason = troublereason;
            _RepairDate = repairdate;
            _RepairOdd = repairodd;
            _RepairDetail = repairdetail;
            _PartsCosts = partscosts;
            _RepairCosts = repaircosts;
            _TotalCosts = totalcosts;
        }

        /// <summary>
        /// 故障発生オドで比較
        /// </summary>
        int IComparable.CompareTo(object o)
        {
            // Throws InvalidCastException when o is not a KarteData; a null o casts to null, and
            // the next line then throws NullReferenceException.
            KarteData other = (KarteData)o;
            // For example, 1200.5 against 980 returns 1, so the record with the larger trouble
            // odometer sorts later.
            if (this._TroubleOdd > other._TroubleOdd)
            {
                return 1;
            }
            if (this._TroubleOdd < other._TroubleOdd)
            {
                return -1;
            }
            // Equal readings give 0. A NaN on either side also gives 0, because both tests above
            // are false. In either case their relative order after a sort is not fixed by this
            // method.
            return 0;
        }
    }
}
