/*
 * Holds one record: a date, an odometer reading, a trip distance, a fuel amount, money, a Nenpi
 * value and a memo, each behind a plain get/set property. Instances are ordered by DT alone
 * through IComparable, so a List or array of them sorted with Sort() comes out in chronological
 * order. Nothing is computed or validated here: Nenpi is whatever value the caller stores.
 */
using System;

namespace ZenreTix
{
    /// <summary>
    /// 燃費データ
    /// </summary>
    public class NenpiData : IComparable
    {
        /// <summary> ID </summary>
        private int _ID;
        /// <summary> 日時 </summary>
        private DateTime _DT;
        /// <summary> 距離計 </summary>
        private float _Odd;
        /// <summary> 区間距離 </summary>
        private float _Trip;
        /// <summary> 給油量 </summary>
        private float _Gas;
        /// <summary> 金額 </summary>
        private int _Money;
        /// <summary> 燃費 </summary>
        private float _Nenpi;
        /// <summary> メモ </summary>
        private String _Memo;

        /// <summary>経過ID</summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>日付</summary>
        public DateTime DT
        {
            get { return _DT; }
            set { _DT = value; }
        }
        /// <summary>距離計</summary>
        public float Odd
        {
            get { return _Odd; }
            set { _Odd = value; }
        }
        /// <summary>区間距離</summary>
        public float Trip
        {
            get { return _Trip; }
            set { _Trip = value; }
        }
        /// <summary>給油量</summary>
        public float Gas
        {
            get { return _Gas; }
            set { _Gas = value; }
        }
        /// <summary>金額</summary>
        public int Money
        {
            get { return _Money; }
            set { _Money = value; }
        }
        /// <summary>燃費</summary>
        public float Nenpi
        {
            get { return _Nenpi; }
            set { _Nenpi = value; }
        }
        /// <summary>メモ</summary>
        public String Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        public NenpiData()
        {

        }
        /// <summary>
        /// Stores the arguments exactly as given. The parameterless constructor instead leaves the
        /// numbers at 0, DT at DateTime.MinValue and Memo null.
        /// </summary>
        public NenpiData(int id, DateTime dt, float odd, float trip, float gas, int money, float nenpi, String memo )
        {
            _ID = id;
            _DT = dt;
            _Odd = odd;
            _Trip = trip;
            _Gas = gas;
            _Money = money;
            _Nenpi = nenpi;
            _Memo = memo;
        }

        /// <summary>
        /// Implemented explicitly, so it is reached only through IComparable, as Sort calls it, and
        /// not as a public method. An object of another type throws InvalidCastException, and null
        /// throws NullReferenceException. Records with equal DT compare as 0, and because
        /// Array.Sort is not stable, their order among themselves is not kept.
        /// </summary>
        int IComparable.CompareTo(object o)
        {
            NenpiData other = (NenpiData)o;
            if (this._DT > other._DT)
            {
                return 1;
            }
            if (this._DT < other._DT)
            {
                return -1;
            }
            return 0;
        }
    }
}
