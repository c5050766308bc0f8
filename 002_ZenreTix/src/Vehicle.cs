/*
 * Keeps one vehicle's basic details and four record lists (fuel entries, planned maintenance,
 * maintenance log and repair records), each mirrored to its own XML file under ./data named by the
 * zero-padded vehicle ID and a per-kind extension. ReadyVehicleData must run before any list
 * member, because it creates the four lists and loads each file row by row through the matching
 * Add method. Every Add and Remove edits the in-memory list, re-sorts it with the element type's
 * own comparison and then rewrites that kind's whole file from the list. Callers pick new IDs with
 * the Get...ID methods and read entries back by sorted position through the Get...Data copy
 * methods, which fill an object the caller passes in.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Data;

namespace ZenreTix
{
	/// <summary>
	/// Vehicle に関するクラスです。
	/// </summary>
	public class Vehicle : System.IComparable
	{
		//定数群
		public const int RESULT_SUCCESS = 0;			//正常リターン
		/// <summary>
		/// RESULT_FAILURE, DATA_NOT_EXIST and VOID_ID all equal -1 while RESULT_SUCCESS is 0; the
		/// Search methods return VOID_ID for "not found", so any valid list position they return is
		/// 0 or more.
		/// </summary>
		public const int RESULT_FAILURE = -1;			//失敗リターン
		public const int DATA_NOT_EXIST = -1;			//取得無し
		public const int VOID_ID = -1;					//ID無し

		//ファイル関係定数群
		private const string FILEEXT_NENPI = ".nen";				//燃費用拡張子
		/// <summary>
		/// Each record kind has its own file whose path is "./data/" plus the vehicle ID formatted
		/// "00000000" plus its extension, e.g. ID 42 gives ./data/00000042.mpl for plans and
		/// ./data/00000042.nen for fuel data; a negative ID such as -5 gives "-00000005".
		/// </summary>
		private const string FILEEXT_MAINTENANCE_PLAN = ".mpl";		//メンテナンス予定用拡張子
		private const string FILEEXT_MAINTENANCE_LOG = ".mlg";		//メンテナンスログ用拡張子
		private const string FILEEXT_KARTE = ".kar";				//カルテ用拡張子

		//フォルダ名定数群
		private const string FLDNAME = "./data";					//データフォルダ名

		//XMLデータセット名定数群
		private const string XML_DATASETNAME_NENPI = "NenpiDataList";												//データセット名
		/// <summary>
		/// ReadXml keeps the element names found in the file, so the table name here and the column
		/// tags below must match what SaveNenpiData wrote; MakeNenpiDataList looks the table up by
		/// this exact name.
		/// </summary>
		private const string XML_TABLENAME_NENPI	= "NenpiData";													//テーブル名
		/// <summary>
		/// ID, Odd and Memo are also written and read as string literals in the fuel methods, so
		/// renaming these three constants alone would not change the file format.
		/// </summary>
		private const string XMLTAG_NENPI_ID		= "ID";															//識別ID
		private const string XMLTAG_NENPI_DATETIME	= "DateTime";													//記録日時
		private const string XMLTAG_NENPI_ODD		= "Odd";														//オド
		private const string XMLTAG_NENPI_TRIP		= "Trip";														//トリップ
		private const string XMLTAG_NENPI_GAS		= "Gas";														//ガソリン使用量
		private const string XMLTAG_NENPI_MONEY		= "Money";														//ガソリン料金
		private const string XMLTAG_NENPI_NENPI		= "Nenpi";														//燃費
		private const string XMLTAG_NENPI_MEMO		= "Memo";														//メモ

		//メンテナンス予定データセット名定数群
		private const string XML_DATASETNAME_MAINTENANCE_PLAN = "MaintenancePlanDataList";							//データセット名
		/// <summary>
		/// The plan table name is looked up by MakeMaintenancePlanDataList and written by
		/// SaveMaintenancePlanData, so both sides stay in step only through this constant.
		/// </summary>
		private const string XML_TABLENAME_MAINTENANCE_PLAN		= "MaintenancePlanData";							//テーブル名
		private const string XMLTAG_MAINTENANCE_PLAN_ID			= "ID";												//識別ID
		private const string XMLTAG_MAINTENANCE_PLAN_ITEM		= "ITEM";											//作業項目
		private const string XMLTAG_MAINTENANCE_PLAN_DATE		= "Date";											//予定日
		private const string XMLTAG_MAINTENANCE_PLAN_ODD		= "Odd";											//予定オド
		private const string XMLTAG_MAINTENANCE_PLAN_MEMO		= "Memo";											//メモ
		private const string XMLTAG_MAINTENANCE_PLAN_ALERT		= "Alert";											//アラートチェックマーク
		private const string XMLTAG_MAINTENANCE_PLAN_USEDATE	= "UseDate";										//予定用日付

		//メンテナンスログデータセット名定数群
		private const string XML_DATASETNAME_MAINTENANCE_LOG = "MaintenanceLogDataList";							//データセット名
		private const string XML_TABLENAME_MAINTENANCE_LOG	= "MaintenanceLogData";									//テーブル名
		private const string XMLTAG_MAINTENANCE_LOG_ID		= "ID";													//識別ID
		private const string XMLTAG_MAINTENANCE_LOG_ITEM	= "ITEM";												//作業項目
		private const string XMLTAG_MAINTENANCE_LOG_DATE	= "Date";												//実行日
		private const string XMLTAG_MAINTENANCE_LOG_ODD		= "Odd";												//実行オド
		private const string XMLTAG_MAINTENANCE_LOG_MEMO	= "Memo";												//メモ

		//カルテデータセット名定数群
		private const string XML_DATASETNAME_KARTE = "KarteDataList";												//データセット名
		private const string XML_TABLENAME_KARTE	= "KarteData";													//テーブル名
		private const string XMLTAG_KARTE_ID			= "ID";														//識別ID
		private const string XMLTAG_KARTE_TROUBLE_DATE	= "TroubleDate";											//故障発生日
		private const string XMLTAG_KARTE_TROUBLE_ODD	= "TroubleOdd";												//故障発生オド
		private const string XMLTAG_KARTE_TROUBLE_OUTLINE = "TroubleOutline";										//故障概要
		private const string XMLTAG_KARTE_TROUBLE_DETAIL = "TroubleDetail";											//故障詳細
		private const string XMLTAG_KARTE_TROUBLE_STATUS = "TroubleStatus";											//故障ステータス
		private const string XMLTAG_KARTE_TROUBLE_PRIORITY = "TroublePriority";										//故障修理優先順位
		private const string XMLTAG_KARTE_TROUBLE_REASON = "TroubleReason";											//故障原因
		private const string XMLTAG_KARTE_REPAIR_DATE	= "RepairDate";												//修理完了日
		private const string XMLTAG_KARTE_REPAIR_ODD	= "RepairOdd";												//修理完了オド
		/// <summary>
		/// The constant is used as it stands; its value "RepairDetail" is the element name under
		/// which the repair detail column is both written and read.
		/// </summary>
		private const string XMLTAG_KARTE_PEPAIR_DETAIL	= "RepairDetail";											//整備内容
		private const string XMLTAG_KARTE_PARTS_COSTS	= "PartsCosts";												//部品代
		private const string XMLTAG_KARTE_REPAIR_COSTS	= "RepairCosts";											//工料代
		/// <summary>
		/// TotalCosts is kept as its own column; nothing in this class derives it from PartsCosts
		/// and RepairCosts.
		/// </summary>
		private const string XMLTAG_KARTE_TOTAL_COSTS	= "TotalCosts";												//合計金額

		//ID最大値
		private const int NENPI_ID_MAX = int.MaxValue - 1;											//燃費情報ID最大値
		private const int MAINTENANCE_PLAN_ID_MAX = int.MaxValue - 1;								//メンテナンス予定ID最大値
		private const int MAINTENANCE_LOG_ID_MAX = int.MaxValue - 1;								//メンテナンスログID最大値
		private const int KARTE_ID_MAX = int.MaxValue - 1;											//カルテID最大値

		//メンバ群
		private int vehicleID;													// 車両ID
		private string vehicleName;												// 車両名
		private string licenseNumber;											// 登録番号
		private string vehicleNumber;											// 車体番号
		private string vehicleMemo;												// メモ
		/// <summary>
		/// The four lists stay null after construction and are created only by ReadyVehicleData
		/// through the Make... methods; until then every Count property and list method throws
		/// NullReferenceException.
		/// </summary>
		private List<NenpiData> nenpiDataList;									// 燃費データリスト
		private List<MaintenancePlanData> maintenancePlanDataList;				// メンテナンス予定データリスト
		private List<MaintenanceLogData> maintenanceLogDataList;				// メンテナンスログデータリスト
		private List<KarteData> karteDataList;									// メンテナンスカルテデータリスト

		/// <summary>
		/// 車両IDのプロパティです。
		/// <value>車両ID</value>
		/// </summary>
		public int VehicleID
		{
			get{ return this.vehicleID; }
			set{ this.vehicleID  = value; }
		}

		/// <summary>
		/// 車両名のプロパティです。
		/// <value>車両名</value>
		/// </summary>
		public string VehicleName
		{
			get{ return this.vehicleName; }
			set{ this.vehicleName  = value; }
		}

		/// <summary>
		/// 登録番号のプロパティです。
		/// <value>登録番号</value>
		/// </summary>
		public string LicenseNumber
		{
			get{ return this.licenseNumber; }
			set{ this.licenseNumber  = value; }
		}

		/// <summary>
		/// 車体番号のプロパティです。
		/// 車体番号
		/// </summary>
		public string VehicleNumber
		{
			get{ return this.vehicleNumber; }
			set{ this.vehicleNumber  = value; }
		}

		/// <summary>
		/// 車両メモのプロパティです。
		/// MYCAR用メモ
		/// </summary>
		public string VehicleMemo
		{
			get{ return this.vehicleMemo; }
			set{ this.vehicleMemo  = value; }
		}

		/// <summary>
		/// 燃費情報リストの件数のプロパティです。
		/// <value>燃費情報リストの件数</value>
		/// </summary>
		public int NenpiCount
		{
			get{ return this.nenpiDataList.Count; }
		}

		/// <summary>
		/// メンテナンス予定情報リストの件数のプロパティです。
		/// <value>メンテナンス予定情報リストの件数</value>
		/// </summary>
		public int MaintenancePlanCount
		{
			get{ return this.maintenancePlanDataList.Count; }
		}

		/// <summary>
		/// メンテナンスログ情報リストの件数のプロパティです。
		/// <value>メンテナンスログ情報リストの件数</value>
		/// </summary>
		public int MaintenanceLogCount
		{
			get{ return this.maintenanceLogDataList.Count; }
		}

		/// <summary>
		/// カルテ情報リストの件数のプロパティです。
		/// <value>カルテ情報リストの件数</value>
		/// </summary>
		public int KarteCount
		{
			get{ return this.karteDataList.Count; }
		}

		/// <summary>
		/// コンストラクタです。
		/// MYCAR基本情報を設定します。
		/// 番号関係が未設定の場合はnullをセットしてください。
		/// </summary>
		/// <param name="id">識別ID</param>
		/// <param name="name">車両名</param>
		/// <param name="licensenumber">登録番号</param>
		/// <param name="vehiclenumber">車体番号</param>
		/// <param name="vehiclememo">MYCAR用メモ書き</param>
		public Vehicle(int id, string name, string licensenumber, string vehiclenumber, string vehiclememo)
		{
			//プロパティ設定
			this.vehicleID		= id;
			// Only the basic fields are set here; no file is touched until ReadyVehicleData is
			// called.
			this.vehicleName	= name;
			this.licenseNumber	= licensenumber;
			this.vehicleNumber	= vehiclenumber;
			this.vehicleMemo	= vehiclememo;
		}

		/// <summary>
		/// CompareToメソッド
		/// 並び替え用１
		/// VehicleIDで比較
		/// </summary>
		/// <param name="o">比較クラスのインスタンス</param>
		/// <returns>比較結果</returns>
		int System.IComparable.CompareTo(object o)
		{
			// The cast throws InvalidCastException for a non-Vehicle argument, and a null argument
			// throws NullReferenceException when its field is read; as an explicit interface
			// member this comparison is reached only through IComparable, as when a collection of
			// vehicles is sorted with the default comparer.
			Vehicle comp = (Vehicle) o;

			// Only vehicleID is compared: IDs 3 and 7 give -1, so sorting puts vehicles in
			// ascending ID order, and two vehicles with the same ID compare as equal whatever
			// their names.
			if(this.vehicleID > comp.vehicleID)
			{//大きい
				return 1;
			}

			if(this.vehicleID < comp.vehicleID)
			{//小さい
				return -1;
			}

			//等しい
			return 0;
		}

		/// <summary>
		/// 燃費データリストなどの作成を行います。
		/// </summary>
		public void ReadyVehicleData()
		{
			//燃費データリスト作成
			MakeNenpiDataList();
			//メンテナンス予定データリスト作成
			MakeMaintenancePlanDataList();
			//メンテナンスログデータリスト作成
			MakeMaintenanceLogDataList();
			//カルテデータリスト作成
			MakeKarteDataList();
		}

		#region 燃費管理
		/// <summary>
		/// 燃費データリストを作成します。
		/// </summary>
		private void MakeNenpiDataList()
		{
			//データリストを初期化
			this.nenpiDataList = new List<NenpiData>();
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_NENPI;
			//ファイルが無ければ終了
			if(File.Exists(filename) == false)
			{
				// A vehicle with no fuel file yet keeps an empty list; the file first appears on
				// the first save.
				return;
			}
			//読み込みデータセット作成
			DataSet xmlDataSet = new DataSet();
			//XML情報取得
			xmlDataSet.ReadXml(filename);
			//テーブル件数確認無し
			if(xmlDataSet.Tables.Count <= 0)
			{
				// A file written from an empty list holds only the root element, which ReadXml
				// turns into no table, so the list is left empty.
				return;
			}
			//燃費データリスト作成
			foreach(DataRow dr in xmlDataSet.Tables[XML_TABLENAME_NENPI].Rows)
			{
				// Each value starts at a default that stays when its column is missing or
				// unparsable: the current time for the date, 0 for numbers and "" for the memo.
				// The file is read without a schema, so values arrive as text and Convert parses
				// them.
				int i = 0;
				DateTime dt = DateTime.Now;
				float odd = 0;
				float trip = 0;
				float gas = 0;
				int money = 0;
				float nenpi = 0;
				string memo = "";
				//識別ID
				try
				{
					// The ID is the only required value: a row whose ID is missing or not an
					// integer is dropped with continue, while every other field falls back to its
					// default.
					i = Convert.ToInt32(dr["ID"]);
				}
				catch
				{
					//取得できなかったら、燃費データ破たんなので、この燃費データはあきらめる
					continue;
				}
				//記録日時
				try
				{
					// A column absent from the whole table makes the indexer throw, and a cell
					// missing only in this row holds DBNull, which the conversion rejects; both
					// are caught and the default stays.
					dt = Convert.ToDateTime(dr[Vehicle.XMLTAG_NENPI_DATETIME]);
				}
				catch{}
				//オド
				try
				{
					odd = Convert.ToSingle(dr["Odd"]);
				}
				catch{}
				//トリップ
				try
				{
					trip = Convert.ToSingle(dr[Vehicle.XMLTAG_NENPI_TRIP]);
				}
				catch{}
				//給油量
				try
				{
					gas = Convert.ToSingle(dr[Vehicle.XMLTAG_NENPI_GAS]);
				}
				catch{}
				//給油料金
				try
				{
					// Money is parsed as a whole number: text such as "12.5" makes Convert.ToInt32
					// throw FormatException and the row keeps 0.
					money = Convert.ToInt32(dr[Vehicle.XMLTAG_NENPI_MONEY]);
				}
				catch{}
				//燃費
				try
				{
					// The stored fuel economy is taken as it is; it is not recomputed from Trip
					// and Gas here.
					nenpi = Convert.ToSingle(dr[Vehicle.XMLTAG_NENPI_NENPI]);
				}
				catch{}
				//メモ
				try
				{
					// Each row then goes through AddNenpiData, which rewrites the fuel file after
					// every row, so loading n rows saves the file n times; a repeated ID in the
					// file replaces the earlier row, leaving only the last one.
					memo = Convert.ToString(dr["Memo"]);
				}
				catch{}

				//燃費データ追加
				this.AddNenpiData(i, dt, odd, trip, gas, money, nenpi, memo);
			}
			//オドでソートし直し
			this.nenpiDataList.Sort();
		}

		/// <summary>
		/// 燃費データを追加します。
		/// ※呼び出しでSaveが呼ばれるので、追加しまくる時は注意してください。
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="dt">記録日時</param>
		/// <param name="odd">オド</param>
		/// <param name="trip">トリップ</param>
		/// <param name="gas">給油量</param>
		/// <param name="money">給油料金</param>
		/// <param name="nenpi">燃費</param>
		/// <param name="memo">メモ</param>
		public void AddNenpiData(int id, DateTime dt, float odd, float trip, float gas, int money, float nenpi, string memo)
		{
			//ID検索
			if(this.SearchNenpiData(id) != Vehicle.VOID_ID)
			{//見つかったら一度削除する
				// An existing ID is replaced rather than duplicated: RemoveNenpiData drops the old
				// entry and saves, then the new entry is added, the list re-sorted and saved
				// again, so an update writes the file twice.
				this.RemoveNenpiData(id);
			}
			//リストに作成した燃費データをオドでソートして追加
			this.nenpiDataList.Add(new NenpiData(id, dt, odd, trip, gas, money, nenpi, memo));
			//オドでソートし直し
			this.nenpiDataList.Sort();
			//ファイルに保存
			this.SaveNenpiData();
		}

		/// <summary>
		/// 燃費データを削除します。
		/// </summary>
		/// <param name="id">ID</param>
		public void RemoveNenpiData(int id)
		{
			//ID検索
			int index = this.SearchNenpiData(id);
			// An unknown ID returns here with no save, so removing an absent ID leaves both list
			// and file untouched.
			if(index == Vehicle.VOID_ID)
			{
				return;
			}
			//データ削除
			this.nenpiDataList.RemoveAt(index);
			//オドでソートし直し
			this.nenpiDataList.Sort();
			//ファイルに保存
			this.SaveNenpiData();
		}

		/// <summary>
		/// 燃費データを検索します。
		/// </summary>
		/// <param name="id">識別ID</param>
		public int SearchNenpiData(int id)
		{
			//件数分ループ
			for(int i = 0; i < this.nenpiDataList.Count; i++)
			{
				// Linear search by ID; the result is a position in the current sorted list, which
				// shifts after any add or remove, so an index should not be kept across those
				// calls.
				if(this.nenpiDataList[i].ID == id)
				{//IDが同じ
					return i;
				}
			}
			//見つからなかった
			return Vehicle.VOID_ID;
		}

		/// <summary>
		/// 給油日時が一致するデータがあるかどうか確認します。
		/// </summary>
		/// <param name="dt">検査する日時</param>
		/// <returns>true 同じ日時のデータあり false 無し</returns>
		public bool IsExistSameDateTimeNenpiData(DateTime dt)
		{
			//件数分ループ
			for(int i = 0; i < this.nenpiDataList.Count; i++)
			{
				// DateTime equality compares ticks only, so a match needs the exact same instant
				// down to the tick; a value one second apart is not a match.
				if(this.nenpiDataList[i].DT == dt)
				{//日時が一致
					return true;
				}
			}
			// An empty list always gives false.
			return false;
		}

		/// <summary>
		/// 給油データリストを保存をします。
		/// </summary>
		public void SaveNenpiData()
		{
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_NENPI;
			//フォルダが無かったら作成
			if(Directory.Exists(FLDNAME) == false)
			{
				// The folder is resolved against the process's current directory, as is the
				// "./data/" prefix of the file name.
				Directory.CreateDirectory(FLDNAME);
			}
			//データセット作成
			DataSet xmlDataSet = new DataSet(XML_DATASETNAME_NENPI);
			//テーブル作成
			DataTable xmlTBL = xmlDataSet.Tables.Add(XML_TABLENAME_NENPI);
			//テーブルにフィールド作成
			xmlTBL.Columns.Add("ID", typeof(int));											//ID
			// Column order must match the argument order of Rows.Add below, which fills columns by
			// position.
			xmlTBL.Columns.Add(XMLTAG_NENPI_DATETIME, typeof(DateTime));					//記録日時
			xmlTBL.Columns.Add("Odd", typeof(float));										//オド
			xmlTBL.Columns.Add(XMLTAG_NENPI_TRIP, typeof(float));							//トリップ距離
			xmlTBL.Columns.Add(XMLTAG_NENPI_GAS, typeof(float));							//給油量
			xmlTBL.Columns.Add(XMLTAG_NENPI_MONEY, typeof(Int32));							//給油料金
			xmlTBL.Columns.Add(XMLTAG_NENPI_NENPI, typeof(float));							//燃費
			// WriteXml below writes the rows without a schema and replaces any existing file, so
			// the file holds exactly the list's entries at the time of the call, in sorted order.
			xmlTBL.Columns.Add("Memo", typeof(string));										//メモ
			//燃費データ件数分ループ
			for(int i = 0; i < this.nenpiDataList.Count; i++)
			{
				//フィールドに燃費データを追加
				xmlTBL.Rows.Add(
					this.nenpiDataList[i].ID,
					this.nenpiDataList[i].DT,
					this.nenpiDataList[i].Odd,
					this.nenpiDataList[i].Trip,
					this.nenpiDataList[i].Gas,
					this.nenpiDataList[i].Money,
					this.nenpiDataList[i].Nenpi,
					this.nenpiDataList[i].Memo
				);
			}
			//XML情報を保存
			xmlDataSet.WriteXml(filename);
		}

		/// <summary>
		/// 燃費データをひとつ取得する。
		/// </summary>
		/// <param name="index">取得するデータ添え字</param>
		/// <param name="nd">見つかったらセット</param>
		/// <returns>0:見つかった 0以外:見つからない</returns>
		public int GetNenpiData(int index, NenpiData nd)
		{
			//添え字が範囲外なら、見つからない認定
			if(index < 0 || index >= this.nenpiDataList.Count)
			{
				// index is a position in the sorted list, not an ID; out-of-range values, any
				// negative one included, return -1 and leave nd unchanged.
				return Vehicle.DATA_NOT_EXIST;
			}
			// Fields are copied one by one into the caller's object, which must be non-null; the
			// stored entry itself is not handed out, so editing nd does not change the list, and
			// changes go back through AddNenpiData with the same ID.
			nd.ID     = this.nenpiDataList[index].ID;
			nd.DT     = this.nenpiDataList[index].DT;
			nd.Odd    = this.nenpiDataList[index].Odd;
			nd.Trip   = this.nenpiDataList[index].Trip;
			nd.Gas    = this.nenpiDataList[index].Gas;
			nd.Money  = this.nenpiDataList[index].Money;
			nd.Nenpi  = this.nenpiDataList[index].Nenpi;
			nd.Memo   = this.nenpiDataList[index].Memo;

			//正常終了
			return Vehicle.RESULT_SUCCESS;
		}

		/// <summary>
		/// 現在のオドを取得する
		/// </summary>
		/// <returns>0:無し 0以外:オド</returns>
		public float GetCrntOdd()
		{
			// An empty list yields 0; otherwise the Odd of the last entry in sorted order is
			// returned, taken straight from the list as the element comparison arranged it.
			if(this.nenpiDataList.Count <= 0)
			{
				return 0;
			}
			//データリストの最後の値確認
			return this.nenpiDataList[this.nenpiDataList.Count - 1].Odd;
		}

		/// <summary>
		/// 空きIDを取得します。
		/// 空いているID番号でいい感じにいちばん小さいものを求めてリターンで返します。
		/// </summary>
		/// <returns>空いているID番号</returns>
		public int GetNenpiID()
		{
			//最大数ループにチャレンジ
			for(int i = 0; i <= NENPI_ID_MAX; i++)
			{
				//IDフラグ
				bool flg = true;
				//データ件数分ループ
				for(int j = 0; j < this.nenpiDataList.Count; j++)
				{
					// Smallest-free-ID search: each candidate i from 0 upward is checked against
					// every entry, so for IDs {0, 1, 3} candidates 0 and 1 are taken and 2 is
					// returned, and IDs freed by removal are reused. The work grows with the entry
					// count times the position of the first gap.
					if(this.nenpiDataList[j].ID == i)
					{//一緒だったら、IDフラグをオフにしてループ終了
						flg = false;
						break;
					}
				}
				
				// The candidate is free only when no entry carried it; VOID_ID is reached only if
				// every value from 0 to the limit is in use.
				if(flg == true)
				{//見つかったら、IDのリターンを返す
					return i;
				}
			}
			//存在しないＩＤ
			return Vehicle.VOID_ID;
		}
		#endregion

		#region メンテナンス予定
		/// <summary>
		/// メンテナンス予定データリストを作成します。
		/// </summary>
		private void MakeMaintenancePlanDataList()
		{
			//データリストを初期化
			this.maintenancePlanDataList = new List<MaintenancePlanData>();
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_MAINTENANCE_PLAN;
			//ファイルが無ければ終了
			if(File.Exists(filename) == false)
			{
				// As with fuel data, a missing plan file leaves an empty list.
				return;
			}
			//読み込みデータセット作成
			DataSet xmlDataSet = new DataSet();
			//XML情報取得
			xmlDataSet.ReadXml(filename);
			//テーブル件数確認無し
			if(xmlDataSet.Tables.Count <= 0)
			{
				// A file saved from an empty plan list gives no table and the list stays empty.
				return;
			}
			//メンテナンス予定データリスト作成
			foreach(DataRow dr in xmlDataSet.Tables[XML_TABLENAME_MAINTENANCE_PLAN].Rows)
			{
				// Defaults used when a column is missing or unparsable: the current time for the
				// date, 0 for the odometer, "" for text, the alert flag on and the use-date flag
				// off.
				int planid = 0;
				string maintenanceitem = "";
				DateTime scheduleddate = DateTime.Now;
				float scheduledodd = 0;
				string maintenancememo = "";
				bool issetalert = true;
				bool isusedate = false;
				//識別ID
				try
				{
					// A row without a readable integer PlanID is skipped entirely.
					planid = Convert.ToInt32(dr[Vehicle.XMLTAG_MAINTENANCE_PLAN_ID]);
				}
				catch
				{
					//取得できなかったら、データ破たんなので、このデータはあきらめる
					continue;
				}
				//作業項目
				try
				{
					maintenanceitem = Convert.ToString(dr[Vehicle.XMLTAG_MAINTENANCE_PLAN_ITEM]);
				}
				catch{}
				//予定日
				try
				{
					scheduleddate = Convert.ToDateTime(dr[Vehicle.XMLTAG_MAINTENANCE_PLAN_DATE]);
				}
				catch{}
				//予定オド
				try
				{
					scheduledodd = Convert.ToSingle(dr[Vehicle.XMLTAG_MAINTENANCE_PLAN_ODD]);
				}
				catch{}
				//メモ
				try
				{
					maintenancememo = Convert.ToString(dr[Vehicle.XMLTAG_MAINTENANCE_PLAN_MEMO]);
				}
				catch{}
				//アラートチェックマーク
				try
				{
					// Convert.ToBoolean on text accepts "True" or "False" in any letter case,
					// which covers the "true"/"false" that WriteXml stores; other text such as "1"
					// throws and the default is kept.
					issetalert = Convert.ToBoolean(dr[Vehicle.XMLTAG_MAINTENANCE_PLAN_ALERT]);
				}
				catch{}
				//予定用日付
				try
				{
					// Each loaded row is saved through AddMaintenancePlanData, so the plan file is
					// rewritten once per row, and a repeated PlanID keeps only its last row.
					isusedate = Convert.ToBoolean(dr[Vehicle.XMLTAG_MAINTENANCE_PLAN_USEDATE]);
				}
				catch{}

				//メンテナンス予定データ追加
				this.AddMaintenancePlanData(planid, maintenanceitem, scheduleddate, scheduledodd, maintenancememo, issetalert, isusedate);
			}

			//オドでソートし直し
			this.maintenancePlanDataList.Sort();
		}

		/// <summary>
		/// メンテナンス予定データを追加します。
		/// ※呼び出しでSaveが呼ばれるので、追加しまくる時は注意してください。
		/// </summary>
		/// <param name="planid">識別ID</param>
		/// <param name="maintenanceitem">作業項目</param>
		/// <param name="scheduleddate">予定日</param>
		/// <param name="scheduledodd">予定オド</param>
		/// <param name="maintenancememo">メモ</param>
		/// <param name="issetalert">アラートチェックマーク</param>
		/// <param name="isusedate">予定用日付</param>
		public void AddMaintenancePlanData(int planid, string maintenanceitem, DateTime scheduleddate, float scheduledodd, string maintenancememo, bool issetalert, bool isusedate)
		{
			//ID検索
			if(this.SearchMaintenancePlanData(planid) != Vehicle.VOID_ID)
			{//見つかったら一度削除する
				// Replace semantics keyed on PlanID: the old entry is removed and saved, then the
				// new one is added, sorted and saved.
				this.RemoveMaintenancePlanData(planid);
			}
			//リストに作成したデータをオドでソートして追加
			this.maintenancePlanDataList.Add(new MaintenancePlanData(planid, maintenanceitem, scheduleddate, scheduledodd, maintenancememo, issetalert, isusedate));
			//オドでソートし直し
			this.maintenancePlanDataList.Sort();
			//ファイルに保存
			this.SaveMaintenancePlanData();
		}

		/// <summary>
		/// メンテナンス予定データを削除します。
		/// </summary>
		/// <param name="id">ID</param>
		public void RemoveMaintenancePlanData(int id)
		{
			//ID検索
			int index = this.SearchMaintenancePlanData(id);
			// An unknown PlanID changes nothing and saves nothing.
			if(index == Vehicle.VOID_ID)
			{
				return;
			}
			//データ削除
			this.maintenancePlanDataList.RemoveAt(index);
			//オドでソートし直し
			this.maintenancePlanDataList.Sort();
			//ファイルに保存
			this.SaveMaintenancePlanData();
		}

		/// <summary>
		/// メンテナンス予定データを検索します。
		/// </summary>
		/// <param name="id">識別ID</param>
		public int SearchMaintenancePlanData(int id)
		{
			//件数分ループ
			for(int i = 0; i < this.maintenancePlanDataList.Count; i++)
			{
				// Matches on PlanID and returns a sorted-list position or VOID_ID.
				if(this.maintenancePlanDataList[i].PlanID == id)
				{//IDが同じ
					return i;
				}
			}
			//見つからなかった
			return Vehicle.VOID_ID;
		}

		/// <summary>
		/// データリストを保存をします。
		/// </summary>
		public void SaveMaintenancePlanData()
		{
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_MAINTENANCE_PLAN;
			//フォルダが無かったら作成
			if(Directory.Exists(FLDNAME) == false)
			{
				Directory.CreateDirectory(FLDNAME);
			}
			//データセット作成
			DataSet xmlDataSet = new DataSet(XML_DATASETNAME_MAINTENANCE_PLAN);
			//テーブル作成
			DataTable xmlTBL = xmlDataSet.Tables.Add(XML_TABLENAME_MAINTENANCE_PLAN);
			//テーブルにフィールド作成
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_PLAN_ID, typeof(int));					//識別ID
			// Both flags are written as bool columns, stored in the file as "true"/"false" text
			// that the loader parses back with Convert.ToBoolean.
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_PLAN_ITEM, typeof(string));				//作業項目
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_PLAN_DATE, typeof(DateTime));				//予定日
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_PLAN_ODD, typeof(float));					//予定オド
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_PLAN_MEMO, typeof(string));				//メモ
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_PLAN_ALERT, typeof(bool));				//アラートチェックマーク
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_PLAN_USEDATE, typeof(bool));				//予定用日付
			//データ件数分ループ
			for(int i = 0; i < this.maintenancePlanDataList.Count; i++)
			{
				//フィールドにデータを追加
				xmlTBL.Rows.Add(
					this.maintenancePlanDataList[i].PlanID,
					this.maintenancePlanDataList[i].MaintenanceItem,
					this.maintenancePlanDataList[i].ScheduledDate,
					this.maintenancePlanDataList[i].ScheduledOdd,
					this.maintenancePlanDataList[i].MaintenanceMemo,
					this.maintenancePlanDataList[i].IsSetAlert,
					this.maintenancePlanDataList[i].IsUseDate
				);
			}
			//XML情報を保存
			xmlDataSet.WriteXml(filename);
		}

		/// <summary>
		/// メンテナンス予定データをひとつ取得する。
		/// </summary>
		/// <param name="index">取得するデータ添え字</param>
		/// <param name="mpd">見つかったらセット</param>
		/// <returns>0:見つかった 0以外:見つからない</returns>
		public int GetMaintenancePlanData(int index, MaintenancePlanData mpd)
		{
			//添え字が範囲外なら、見つからない認定
			if(index < 0 || index >= this.maintenancePlanDataList.Count)
			{
				// Same contract as GetNenpiData: an out-of-range index returns DATA_NOT_EXIST and
				// mpd is left as passed.
				return Vehicle.DATA_NOT_EXIST;
			}
			// mpd must be a non-null instance supplied by the caller; it receives copies of all
			// seven fields.
			mpd.PlanID				= this.maintenancePlanDataList[index].PlanID;
			mpd.MaintenanceItem		= this.maintenancePlanDataList[index].MaintenanceItem;
			mpd.ScheduledDate		= this.maintenancePlanDataList[index].ScheduledDate;
			mpd.ScheduledOdd		= this.maintenancePlanDataList[index].ScheduledOdd;
			mpd.MaintenanceMemo		= this.maintenancePlanDataList[index].MaintenanceMemo;
			mpd.IsSetAlert			= this.maintenancePlanDataList[index].IsSetAlert;
			mpd.IsUseDate			= this.maintenancePlanDataList[index].IsUseDate;

			//正常終了
			return Vehicle.RESULT_SUCCESS;
		}

		/// <summary>
		/// メンテナンス予定データの空きIDを取得します。
		/// 空いているID番号でいい感じにいちばん小さいものを求めてリターンで返します。
		/// </summary>
		/// <returns>空いているID番号</returns>
		public int GetMaintenancePlanID()
		{
			//最大数ループにチャレンジ
			for(int i = 0; i <= MAINTENANCE_PLAN_ID_MAX; i++)
			{
				//IDフラグ
				bool flg = true;
				//データ件数分ループ
				for(int j = 0; j < this.maintenancePlanDataList.Count; j++)
				{
					// Same smallest-free-ID search as GetNenpiID, over PlanID values only, so plan
					// IDs are numbered independently of fuel, log and repair IDs.
					if(this.maintenancePlanDataList[j].PlanID == i)
					{//一緒だったら、IDフラグをオフにしてループ終了
						flg = false;
						break;
					}
				}
				
				if(flg == true)
				{//見つかったら、IDのリターンを返す
					return i;
				}
			}
			//存在しないＩＤ
			return Vehicle.VOID_ID;
		}
		#endregion
		#region メンテナンスログ
		/// <summary>
		/// メンテナンスログデータリストを作成します。
		/// </summary>
		private void MakeMaintenanceLogDataList()
		{
			//データリストを初期化
			this.maintenanceLogDataList = new List<MaintenanceLogData>();
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_MAINTENANCE_LOG;
			//ファイルが無ければ終了
			if(File.Exists(filename) == false)
			{
				// A missing log file leaves the log list empty.
				return;
			}
			//読み込みデータセット作成
			DataSet xmlDataSet = new DataSet();
			//XML情報取得
			xmlDataSet.ReadXml(filename);
			//テーブル件数確認無し
			if(xmlDataSet.Tables.Count <= 0)
			{
				return;
			}
			//データリスト作成
			foreach(DataRow dr in xmlDataSet.Tables[XML_TABLENAME_MAINTENANCE_LOG].Rows)
			{
				// Defaults when a column is missing or unparsable: the execution date falls back
				// to the current time, the odometer to 0 and text to "".
				int logid = 0;
				string maintenanceitem = "";
				DateTime executedate = DateTime.Now;
				float executeodd = 0;
				string maintenancememo = "";
				//識別ID
				try
				{
					// A row without a readable integer LogID is skipped entirely.
					logid = Convert.ToInt32(dr[Vehicle.XMLTAG_MAINTENANCE_LOG_ID]);
				}
				catch
				{
					//取得できなかったら、データ破たんなので、このデータはあきらめる
					continue;
				}
				//作業項目
				try
				{
					maintenanceitem = Convert.ToString(dr[Vehicle.XMLTAG_MAINTENANCE_LOG_ITEM]);
				}
				catch{}
				//実行日
				try
				{
					executedate = Convert.ToDateTime(dr[Vehicle.XMLTAG_MAINTENANCE_LOG_DATE]);
				}
				catch{}
				//実行オド
				try
				{
					// Non-numeric odometer text throws FormatException and the reading stays 0.
					executeodd = Convert.ToSingle(dr[Vehicle.XMLTAG_MAINTENANCE_LOG_ODD]);
				}
				catch{}
				//メモ
				try
				{
					// Each loaded row is saved through AddMaintenanceLogData, rewriting the log
					// file once per row; a repeated LogID keeps only its last row.
					maintenancememo = Convert.ToString(dr[Vehicle.XMLTAG_MAINTENANCE_LOG_MEMO]);
				}
				catch{}

				//メンテナンスログデータ追加
				this.AddMaintenanceLogData(logid, maintenanceitem, executedate, executeodd, maintenancememo);
			}

			//オドでソートし直し
			this.maintenanceLogDataList.Sort();
		}

		/// <summary>
		/// データを追加します。
		/// ※呼び出しでSaveが呼ばれるので、追加しまくる時は注意してください。
		/// </summary>
		/// <param name="logid">識別ID</param>
		/// <param name="maintenanceitem">作業項目</param>
		/// <param name="executedate">実行日</param>
		/// <param name="executeodd">実行オド</param>
		/// <param name="maintenancememo">メモ</param>
		public void AddMaintenanceLogData(int logid, string maintenanceitem, DateTime executedate, float executeodd, string maintenancememo)
		{
			//ID検索
			if(this.SearchMaintenanceLogData(logid) != Vehicle.VOID_ID)
			{//見つかったら一度削除する
				// Replace semantics keyed on LogID: the old entry is removed and saved, then the
				// new one is added, sorted and saved.
				this.RemoveMaintenanceLogData(logid);
			}
			//リストに作成したデータをオドでソートして追加
			this.maintenanceLogDataList.Add(new MaintenanceLogData(logid, maintenanceitem, executedate, executeodd, maintenancememo));
			//オドでソートし直し
			this.maintenanceLogDataList.Sort();
			//ファイルに保存
			this.SaveMaintenanceLogData();
		}

		/// <summary>
		/// データを削除します。
		/// </summary>
		/// <param name="id">ID</param>
		public void RemoveMaintenanceLogData(int id)
		{
			//ID検索
			int index = this.SearchMaintenanceLogData(id);
			// An unknown LogID changes nothing and saves nothing.
			if(index == Vehicle.VOID_ID)
			{
				return;
			}
			//データ削除
			this.maintenanceLogDataList.RemoveAt(index);
			//オドでソートし直し
			this.maintenanceLogDataList.Sort();
			//ファイルに保存
			this.SaveMaintenanceLogData();
		}

		/// <summary>
		/// データを検索します。
		/// </summary>
		/// <param name="id">識別ID</param>
		public int SearchMaintenanceLogData(int id)
		{
			//件数分ループ
			for(int i = 0; i < this.maintenanceLogDataList.Count; i++)
			{
				// Matches on LogID and returns a sorted-list position or VOID_ID.
				if(this.maintenanceLogDataList[i].LogID == id)
				{//IDが同じ
					return i;
				}
			}
			//見つからなかった
			return Vehicle.VOID_ID;
		}

		/// <summary>
		/// データリストを保存をします。
		/// </summary>
		public void SaveMaintenanceLogData()
		{
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_MAINTENANCE_LOG;
			//フォルダが無かったら作成
			if(Directory.Exists(FLDNAME) == false)
			{
				Directory.CreateDirectory(FLDNAME);
			}
			//データセット作成
			DataSet xmlDataSet = new DataSet(XML_DATASETNAME_MAINTENANCE_LOG);
			//テーブル作成
			DataTable xmlTBL = xmlDataSet.Tables.Add(XML_TABLENAME_MAINTENANCE_LOG);
			//テーブルにフィールド作成
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_LOG_ID, typeof(int));				//識別ID
			// Column order must match the Rows.Add arguments below, which fill the five columns by
			// position.
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_LOG_ITEM, typeof(string));		//作業項目
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_LOG_DATE, typeof(DateTime));		//実行日
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_LOG_ODD, typeof(float));			//実行オド
			xmlTBL.Columns.Add(Vehicle.XMLTAG_MAINTENANCE_LOG_MEMO, typeof(string));		//メモ
			//データ件数分ループ
			for(int i = 0; i < this.maintenanceLogDataList.Count; i++)
			{
				//フィールドにデータを追加
				xmlTBL.Rows.Add(
					this.maintenanceLogDataList[i].LogID,
					this.maintenanceLogDataList[i].MaintenanceItem,
					this.maintenanceLogDataList[i].ExecuteDate,
					this.maintenanceLogDataList[i].ExecuteOdd,
					this.maintenanceLogDataList[i].MaintenanceMemo
				);
			}
			//XML情報を保存
			xmlDataSet.WriteXml(filename);
		}

		/// <summary>
		/// メンテナンスログデータをひとつ取得する。
		/// </summary>
		/// <param name="index">取得するデータ添え字</param>
		/// <param name="mld">見つかったらセット</param>
		/// <returns>0:見つかった 0以外:見つからない</returns>
		public int GetMaintenanceLogData(int index, MaintenanceLogData mld)
		{
			//添え字が範囲外なら、見つからない認定
			if(index < 0 || index >= this.maintenanceLogDataList.Count)
			{
				// Same contract as the other Get...Data methods: an out-of-range index returns
				// DATA_NOT_EXIST and mld is left as passed.
				return Vehicle.DATA_NOT_EXIST;
			}
			// mld must be a non-null caller-supplied instance; it receives copies of all five
			// fields.
			mld.LogID				= this.maintenanceLogDataList[index].LogID;
			mld.MaintenanceItem		= this.maintenanceLogDataList[index].MaintenanceItem;
			mld.ExecuteDate			= this.maintenanceLogDataList[index].ExecuteDate;
			mld.ExecuteOdd			= this.maintenanceLogDataList[index].ExecuteOdd;
			mld.MaintenanceMemo		= this.maintenanceLogDataList[index].MaintenanceMemo;

			//正常終了
			return Vehicle.RESULT_SUCCESS;
		}

		/// <summary>
		/// メンテナンスログデータの空きIDを取得します。
		/// 空いているID番号でいい感じにいちばん小さいものを求めてリターンで返します。
		/// </summary>
		/// <returns>空いているID番号</returns>
		public int GetMaintenanceLogID()
		{
			//最大数ループにチャレンジ
			for(int i = 0; i <= MAINTENANCE_LOG_ID_MAX; i++)
			{
				//IDフラグ
				bool flg = true;
				//データ件数分ループ
				for(int j = 0; j < this.maintenanceLogDataList.Count; j++)
				{
					// Free IDs are drawn from maintenance log entries alone, e.g. LogIDs {1, 2}
					// give 0.
					if(this.maintenanceLogDataList[j].LogID == i)
					{//一緒だったら、IDフラグをオフにしてループ終了
						flg = false;
						break;
					}
				}
				
				if(flg == true)
				{//見つかったら、IDのリターンを返す
					return i;
				}
			}
			//存在しないＩＤ
			return Vehicle.VOID_ID;
		}
		#endregion
		#region カルテ
		/// <summary>
		/// カルテデータリストを作成します。
		/// </summary>
		private void MakeKarteDataList()
		{
			//データリストを初期化
			this.karteDataList = new List<KarteData>();
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_KARTE;
			//ファイルが無ければ終了
			if(File.Exists(filename) == false)
			{
				// A missing repair-record file leaves the list empty.
				return;
			}
			//読み込みデータセット作成
			DataSet xmlDataSet = new DataSet();
			//XML情報取得
			xmlDataSet.ReadXml(filename);
			//テーブル件数確認無し
			if(xmlDataSet.Tables.Count <= 0)
			{
				// A file saved from an empty list gives no table and the list stays empty.
				return;
			}
			//データリスト作成
			foreach(DataRow dr in xmlDataSet.Tables[XML_TABLENAME_KARTE].Rows)
			{
				// Fourteen values with defaults: both dates fall back to the current time, so a
				// row missing RepairDate loads with the load time as its repair date, numbers fall
				// back to 0 and text to "".
				int karteid = 0;
				DateTime troubledate = DateTime.Now;
				float troubleodd = 0;
				string troubleoutline = "";
				string troubledetail = "";
				int troublestatus = 0;
				int troublepriority = 0;
				string troublereason = "";
				DateTime repairdate = DateTime.Now;
				float repairodd = 0;
				string repairdetail = "";
				int partscosts = 0;
				int repaircosts = 0;
				int totalcosts = 0;
				//識別ID
				try
				{
					// A row without a readable integer KarteID is skipped entirely.
					karteid = Convert.ToInt32(dr[Vehicle.XMLTAG_KARTE_ID]);
				}
				catch
				{
					//取得できなかったら、データ破たんなので、このデータはあきらめる
					continue;
				}
				//故障発生日
				try
				{
					troubledate = Convert.ToDateTime(dr[Vehicle.XMLTAG_KARTE_TROUBLE_DATE]);
				}
				catch{}
				//故障発生オド
				try
				{
					troubleodd = Convert.ToSingle(dr[Vehicle.XMLTAG_KARTE_TROUBLE_ODD]);
				}
				catch{}
				//故障概要
				try
				{
					troubleoutline = Convert.ToString(dr[Vehicle.XMLTAG_KARTE_TROUBLE_OUTLINE]);
				}
				catch{}
				//故障詳細
				try
				{
					troubledetail = Convert.ToString(dr[Vehicle.XMLTAG_KARTE_TROUBLE_DETAIL]);
				}
				catch{}
				//故障ステータス
				try
				{
					// Status and priority are plain integers in the file; non-integer text leaves
					// 0.
					troublestatus = Convert.ToInt32(dr[Vehicle.XMLTAG_KARTE_TROUBLE_STATUS]);
				}
				catch{}
				//故障修理優先順位
				try
				{
					troublepriority = Convert.ToInt32(dr[Vehicle.XMLTAG_KARTE_TROUBLE_PRIORITY]);
				}
				catch{}
				//故障原因
				try
				{
					troublereason = Convert.ToString(dr[Vehicle.XMLTAG_KARTE_TROUBLE_REASON]);
				}
				catch{}
				//修理完了日
				try
				{
					repairdate = Convert.ToDateTime(dr[Vehicle.XMLTAG_KARTE_REPAIR_DATE]);
				}
				catch{}
				//修理完了オド
				try
				{
					repairodd = Convert.ToSingle(dr[Vehicle.XMLTAG_KARTE_REPAIR_ODD]);
				}
				catch{}
				//整備内容
				try
				{
					// Read under the same XMLTAG_KARTE_PEPAIR_DETAIL tag that SaveKarteData
					// writes.
					repairdetail = Convert.ToString(dr[Vehicle.XMLTAG_KARTE_PEPAIR_DETAIL]);
				}
				catch{}
				//部品代
				try
				{
					partscosts = Convert.ToInt32(dr[Vehicle.XMLTAG_KARTE_PARTS_COSTS]);
				}
				catch{}
				//工料代
				try
				{
					repaircosts = Convert.ToInt32(dr[Vehicle.XMLTAG_KARTE_REPAIR_COSTS]);
				}
				catch{}
				//合計金額
				try
				{
					// TotalCosts is read as stored: parts 3000 and repair 2000 saved with a total
					// of 4500 load back as 4500. Each row is then saved through AddKarteData, and
					// a repeated KarteID keeps only its last row.
					totalcosts = Convert.ToInt32(dr[Vehicle.XMLTAG_KARTE_TOTAL_COSTS]);
				}
				catch{}

				//カルテデータ追加
				this.AddKarteData(karteid, troubledate, troubleodd, troubleoutline, troubledetail, 
					troublestatus, troublepriority, troublereason, repairdate, repairodd, repairdetail, 
					partscosts, repaircosts, totalcosts);
			}

			//オドでソートし直し
			this.karteDataList.Sort();
		}

		/// <summary>
		/// データを追加します。
		/// ※呼び出しでSaveが呼ばれるので、追加しまくる時は注意してください。
		/// </summary>
		/// <param name="karteid">識別ID</param>
		/// <param name="troubledate">故障発生日</param>
		/// <param name="troubleodd">故障発生オド</param>
		/// <param name="troubleoutline">故障概要</param>
		/// <param name="troubledetail">故障詳細</param>
		/// <param name="troublestatus">故障ステータス</param>
		/// <param name="troublepriority">故障修理優先順位</param>
		/// <param name="troublereason">故障原因</param>
		/// <param name="repairdate">修理完了日</param>
		/// <param name="repairodd">修理完了オド</param>
		/// <param name="repairdetail">整備内容</param>
		/// <param name="partscosts">部品代</param>
		/// <param name="repaircosts">工料代</param>
		/// <param name="totalcosts">合計金額</param>
		public void AddKarteData(int karteid, DateTime troubledate, float troubleodd, string troubleoutline, string troubledetail, 
								int troublestatus, int troublepriority, string troublereason, DateTime repairdate, float repairodd, string repairdetail, 
								int partscosts, int repaircosts, int totalcosts)
		{
			//ID検索
			if(this.SearchKarteData(karteid) != Vehicle.VOID_ID)
			{//見つかったら一度削除する
				// Replace semantics keyed on KarteID: the old entry is removed and saved, then the
				// new one is added, sorted and saved.
				this.RemoveKarteData(karteid);
			}
			//リストに作成したデータをオドでソートして追加
			this.karteDataList.Add(new KarteData(karteid, troubledate, troubleodd, troubleoutline, troubledetail, 
								troublestatus, troublepriority, troublereason, repairdate, repairodd, repairdetail, 
								partscosts, repaircosts, totalcosts));
			//オドでソートし直し
			this.karteDataList.Sort();
			//ファイルに保存
			this.SaveKarteData();
		}

		/// <summary>
		/// カルテデータを削除します。
		/// </summary>
		/// <param name="id">ID</param>
		public void RemoveKarteData(int id)
		{
			//ID検索
			int index = this.SearchKarteData(id);
			// An unknown KarteID changes nothing and saves nothing.
			if(index == Vehicle.VOID_ID)
			{
				return;
			}
			//データ削除
			this.karteDataList.RemoveAt(index);
			//オドでソートし直し
			this.karteDataList.Sort();
			//ファイルに保存
			this.SaveKarteData();
		}

		/// <summary>
		/// カルテデータを検索します。
		/// </summary>
		/// <param name="id">識別ID</param>
		public int SearchKarteData(int id)
		{
			//件数分ループ
			for(int i = 0; i < this.karteDataList.Count; i++)
			{
				// Matches on KarteID and returns a sorted-list position or VOID_ID.
				if(this.karteDataList[i].KarteID == id)
				{//IDが同じ
					return i;
				}
			}
			//見つからなかった
			return Vehicle.VOID_ID;
		}

		/// <summary>
		/// カルテデータリストを保存をします。
		/// </summary>
		public void SaveKarteData()
		{
			//ファイル名を決定
			String filename = "./data/" + this.vehicleID.ToString("00000000") + FILEEXT_KARTE;
			//フォルダが無かったら作成
			if(Directory.Exists(FLDNAME) == false)
			{
				Directory.CreateDirectory(FLDNAME);
			}
			//データセット作成
			DataSet xmlDataSet = new DataSet(XML_DATASETNAME_KARTE);
			//テーブル作成
			DataTable xmlTBL = xmlDataSet.Tables.Add(XML_TABLENAME_KARTE);
			//テーブルにフィールド作成
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_ID, typeof(int));						//識別ID
			// The fourteen columns must stay in the same order as the Rows.Add arguments below,
			// which fill them by position.
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TROUBLE_DATE, typeof(DateTime));		//故障発生日
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TROUBLE_ODD, typeof(float));			//故障発生オド
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TROUBLE_OUTLINE, typeof(string));		//故障概要
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TROUBLE_DETAIL, typeof(string));		//故障詳細
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TROUBLE_STATUS, typeof(int));			//故障ステータス
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TROUBLE_PRIORITY, typeof(int));			//故障修理優先順位
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TROUBLE_REASON, typeof(string));		//故障原因
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_REPAIR_DATE, typeof(DateTime));			//修理完了日
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_REPAIR_ODD, typeof(float));				//修理完了オド
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_PEPAIR_DETAIL, typeof(string));			//整備内容
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_PARTS_COSTS, typeof(int));				//部品代
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_REPAIR_COSTS, typeof(int));				//工料代
			xmlTBL.Columns.Add(Vehicle.XMLTAG_KARTE_TOTAL_COSTS, typeof(int));				//合計金額
			//データ件数分ループ
			for(int i = 0; i < this.karteDataList.Count; i++)
			{
				//フィールドにデータを追加
				xmlTBL.Rows.Add(
					this.karteDataList[i].KarteID,
					this.karteDataList[i].TroubleDate,
					this.karteDataList[i].TroubleOdd,
					this.karteDataList[i].TroubleOutline,
					this.karteDataList[i].TroubleDetail,
					this.karteDataList[i].TroubleStatus,
					this.karteDataList[i].TroublePriority,
					this.karteDataList[i].TroubleReason,
					this.karteDataList[i].RepairDate,
					this.karteDataList[i].RepairOdd,
					this.karteDataList[i].RepairDetail,
					this.karteDataList[i].PartsCosts,
					this.karteDataList[i].RepairCosts,
					this.karteDataList[i].TotalCosts
				);
			}
			//XML情報を保存
			xmlDataSet.WriteXml(filename);
		}

		/// <summary>
		/// カルテデータをひとつ取得する。
		/// </summary>
		/// <param name="index">取得するデータ添え字</param>
		/// <param name="kd">見つかったらセット</param>
		/// <returns>0:見つかった 0以外:見つからない</returns>
		public int GetKarteData(int index, KarteData kd)
		{
			//添え字が範囲外なら、見つからない認定
			if(index < 0 || index >= this.karteDataList.Count)
			{
				// Same contract as the other Get...Data methods: an out-of-range index returns
				// DATA_NOT_EXIST and kd is left as passed.
				return Vehicle.DATA_NOT_EXIST;
			}
			// kd must be a non-null caller-supplied instance; it receives copies of all fourteen
			// fields.
			kd.KarteID				= this.karteDataList[index].KarteID;
			kd.TroubleDate			= this.karteDataList[index].TroubleDate;
			kd.TroubleOdd			= this.karteDataList[index].TroubleOdd;
			kd.TroubleOutline		= this.karteDataList[index].TroubleOutline;
			kd.TroubleDetail		= this.karteDataList[index].TroubleDetail;
			kd.TroubleStatus		= this.karteDataList[index].TroubleStatus;
			kd.TroublePriority		= this.karteDataList[index].TroublePriority;
			kd.TroubleReason		= this.karteDataList[index].TroubleReason;
			kd.RepairDate			= this.karteDataList[index].RepairDate;
			kd.RepairOdd			= this.karteDataList[index].RepairOdd;
			kd.RepairDetail			= this.karteDataList[index].RepairDetail;
			kd.PartsCosts			= this.karteDataList[index].PartsCosts;
			kd.RepairCosts			= this.karteDataList[index].RepairCosts;
			kd.TotalCosts			= this.karteDataList[index].TotalCosts;

			//正常終了
			return Vehicle.RESULT_SUCCESS;
		}

		/// <summary>
		/// カルテデータの空きIDを取得します。
		/// 空いているID番号でいい感じにいちばん小さいものを求めてリターンで返します。
		/// </summary>
		/// <returns>空いているID番号</returns>
		public int GetKarteID()
		{
			//最大数ループにチャレンジ
			for(int i = 0; i <= KARTE_ID_MAX; i++)
			{
				//IDフラグ
				bool flg = true;
				//データ件数分ループ
				for(int j = 0; j < this.karteDataList.Count; j++)
				{
					// Free IDs are drawn from repair records alone, using the same smallest-gap
					// search as the other Get...ID methods.
					if(this.karteDataList[j].KarteID == i)
					{//一緒だったら、IDフラグをオフにしてループ終了
						flg = false;
						break;
					}
				}
				
				if(flg == true)
				{//見つかったら、IDのリターンを返す
					return i;
				}
			}
			//存在しないＩＤ
			return Vehicle.VOID_ID;
		}
		#endregion
	}
}
