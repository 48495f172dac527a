/*
 * Holds the settings for a text import: which kind of data is being imported, the file names, the
 * imported DataTable and DataSet, and the column mapping pattern. ImportType chooses one of four
 * item tables, whose rows are {item number, item name, flag}. GetItemMei and IsHiddenRow read
 * through that choice, while GetColumnIndex reads the mapping held in ImportPatern. IsHiddenRow
 * uses the pattern's Shimei, Furigana, Address and Yubin values to decide which items are
 * redundant, and it also rewrites the flag column of the staff table as a side effect. LoadConfig
 * copies the stored pattern for the current ImportType and InputPatern into ImportPatern, and
 * SaveConfig copies it back, so both values must be set before either call.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hotei30
{
    public class TextImportManager
	{
		/// <summary>
		/// 市町村項目
		/// </summary>
		 public string[,]  KSITYO_ITEM = new string[,] { { "0", "市町村名", "true"}
													,{"1","郵便番号(前)",""}
													,{"2","郵便番号(後)",""}
													,{"3","郵便番号",""}
													,{"4","提出先名称(上段)",""}
													,{"5","提出先名称(下段)",""}
													,{"6","提出先所在地(上段)",""}
													,{"7","提出先所在地(下段)",""}
													,{"8","提出先所在地",""}
													};

		/// <summary>
		/// 社員情報項目
		/// </summary>
		private	string[,]  KSYAIN_ITEM = new string[,] { { "0", "社員No.", "true"}
													,{"1","所属",""}
													,{"2","氏名(カナ)",""}
													,{"3","氏名(カナ)・姓",""}
													,{"4","氏名(カナ)・名",""}
													,{"5","氏名","true"}
													,{"6","氏名・姓","true"}
													,{"7","氏名・名","true"}
													,{"8","役職名",""}
													,{"9","郵便番号(前)",""}
													,{"10","郵便番号(後)",""}
													,{"11","郵便番号",""}
													,{"12","住所(上段)",""}
													,{"13","住所(下段)",""}
													,{"14","住所",""}
													,{"15","提出市町村",""}
													,{"16","法人役員該当",""}
													,{"17","住民税の徴収方法",""}
													,{"18","生年月日",""}
													,{"19","配偶者の有無",""}
													,{"20","世帯主氏名",""}
													,{"21","世帯主続柄",""}
													,{"22","入社年月日",""}
													,{"23","退職年月日",""}
													};

		/// <summary>
		/// 受給者情報項目
		/// </summary>
		public string[,] KJUKYU_ITEM = new string[,] { { "0", "受給者No.", ""}
													,{"1","郵便番号(前)",""}
													,{"2","郵便番号(後)",""}
													,{"3","郵便番号",""}
													,{"4","住所",""}
													,{"5","住所１",""}
													,{"6","住所２",""}
													,{"7","氏名(カナ)",""}
													,{"8","氏名","true"}
													};

		/// <summary>
		/// 給与・賞与計算期間情報
		/// </summary>
		private	string[,]  KYUYO_SYOUYO_ITEM = new string[,] { { "0", "社員No.", "true"}
													,{"1","氏名","true"}
													,{"2","総支給金額",""}
													,{"3","非課税分",""}
													,{"4","差引",""}
													,{"5","健康保険",""}
													,{"6","厚生年金",""}
													,{"7","雇用保険",""}
													,{"8","その他保険料",""}
													,{"9","計",""}
													,{"10","社保控除後",""}
													,{"11","税率",""}
													,{"12","所得税",""}
													,{"13","住民税",""}
													,{"14","その他控除額",""}
													,{"15","控除額計",""}
													,{"16","差引支給額",""}
													,{"17","扶養者数",""}
													};


		public static readonly string TSITYO	= "TEXT_T_0_SITYO";
		public static readonly string TSYAIN	= "TEXT_T_0_SYAIN";
		public static readonly string TJUKYU	= "TEXT_T_0_JUKYU";
		public static readonly string TFUDOU	= "TEXT_T_0_FUDOU";
		public static readonly string TKYUYO	= "TEXT_T_0_KYUYO";
		public static readonly string TSYOYO	= "TEXT_T_0_SYOYO";

		/// <summary>
		/// 入力情報種別
		/// </summary>
		public enum InputType
		{
			///<summary>市町村情報</summary>
			市町村情報 = 0,
			///<summary>社員情報</summary>
			社員情報 = 1,
			///<summary>受給者情報</summary>
			受給者情報 = 2,
			///<summary>不動産情報</summary>
			不動産情報 = 3,
			///<summary>給与データ</summary>
			給与データ = 4,
			///<summary>賞与データ</summary>
			賞与データ = 5
		}

		/// <summary>
		/// importType and inputPatern together choose which stored pattern GetConfigImportPatern
		/// returns. inputPatern starts at 0, which selects a fresh, unconfigured pattern.
		/// </summary>
		private InputType	importType ;
		private int			inputPatern;

		/// <summary>
		/// CSVファイルかどうか
		/// </summary>
		private bool		isCSV;
		/// <summary>
		/// ファイル名
		/// </summary>
		private string 			fileName;
		/// <summary>
		/// インポートファイル名リスト
		/// </summary>
		private List<string>	fileNames;
		/// <summary>
		/// インポートファイルのインデックスリスト
		/// </summary>
		private List<int>		filesIndex;
		/// <summary>
		/// インポートデータ
		/// </summary>
		private DataTable 		importTable;
		/// <summary>
		/// インポートデータ
		/// </summary>
		private DataSet 		importDataSet;
		/// <summary>
		/// インポートパターン
		/// </summary>
		private HoteiImportPattern importPatern;
		/// <summary>
		/// インポートキーインデックス
		/// </summary>
		private int key1Index ;
		/// <summary>
		/// インポートキーインデックス
		/// </summary>
		private int key2Index ;
		private int key3Index;

		/// <summary>
		/// Holds the last table chosen by ImportItems. It is reassigned on every get, so it never
		/// keeps a table from an earlier ImportType.
		/// </summary>
		private string[,]  importItems;

		public TextImportManager()
		{
			importType				= InputType.社員情報;
			isCSV					= true;
			fileName				= "";
			fileNames				= new List<string>();
			filesIndex				= new List<int>();
			importTable				= new DataTable();
			importDataSet			= new DataSet();
			// ImportPatern is created once here and later filled in place by LoadConfig, so
			// callers that hold this object see the loaded values.
			importPatern			= new HoteiImportPattern();
		}

		/// <summary>インポート情報種別</summary>
		public InputType ImportType
		{
			get{ return importType;}
			set {importType = value ;}
		}

		/// <summary>インポートパターン</summary>
		public int InputPatern
		{
			get{ return inputPatern;}
			set {inputPatern = value ;}
		}

		/// <summary>CSVファイルかどうか</summary>
		public bool IsCSV
		{
			get{ return isCSV;}
			set {isCSV = value ;}
		}

		/// <summary>ファイル名</summary>
		public string FileName
		{
			get{ return fileName;}
			set {fileName = value ;}
		}

		/// <summary>インポートファイル名リスト</summary>
		public List<string> FileNames
		{
			get{ return fileNames;}
			set {fileNames = value ;}
		}

		/// <summary>インポートファイルのインデックスリスト</summary>
		public List<int> FilesIndex
		{
			get{ return filesIndex;}
			set {filesIndex = value ;}
		}

		/// <summary> インポートデータ </summary>
		public DataTable ImportTable
		{
			get{ return importTable;}
			set {importTable = value ;}
		}

		/// <summary> インポートDataSet </summary>
		public DataSet ImportDataSet
		{
			get{ return importDataSet;}
			set {importDataSet = value ;}
		}

		/// <summary> インポートパターン </summary>
		public HoteiImportPattern ImportPatern
		{
			get{ return importPatern;}
			set {importPatern = value ;}
		}

		/// <summary> インポートキーインデックス </summary>
		public int Key1Index
		{
			get{ return key1Index;}
			set {key1Index = value ;}
		}

		/// <summary> インポートキーインデックス </summary>
		public int Key2Index
		{
			get{ return key2Index;}
			set {key2Index = value ;}
		}

		/// <summary> インポートキーインデックス </summary>
		public int Key3Index
		{
			get{ return key3Index;}
			set {key3Index = value ;}
		}

		/// <summary>
		/// インポート項目
		/// </summary>
		public string[,] ImportItems
		{
			get
			{
				// Each item table has three columns per row: the item number as a string, the
				// display name, and a flag that is "true" or empty. The getter returns the field
				// array itself, not a copy, so writes to ImportItems[row,2] change the shared
				// table for this instance. The result is reset to null first, so an ImportType
				// value outside the enum yields null.
				importItems= null;
				switch (ImportType)
				{
				case InputType.社員情報:
					importItems = KSYAIN_ITEM;
					break;
				case InputType.市町村情報:
					importItems = KSITYO_ITEM;
					break;
				// Recipient and real estate data share the recipient table, so item numbers 0–8
				// name the same fields for both types.
				case InputType.受給者情報:
				case InputType.不動産情報:
					importItems = KJUKYU_ITEM;
					break;
				// Salary and bonus data share one table. IsHiddenRow treats them differently only
				// for item 11.
				case InputType.給与データ:
				case InputType.賞与データ:
					importItems = KYUYO_SYOUYO_ITEM;
					break;
				}
				return importItems;
			}
		}


		/// <summary>
		/// インポート項目名称の取得
		/// </summary>
		/// <param name="index_">項目番号</param>
		/// <returns name="result">項目名称</returns>
		public string GetItemMei( string index_ )
		{
			string  result = "";
			
			try
			{
				// Length counts every cell of the two-dimensional array, so dividing by 3 gives
				// the row count. For example, the municipality table has 27 cells and therefore 9
				// rows.
				for (int cnt= 0 ;cnt<ImportItems.Length/3; cnt ++)
				{
					// Matching compares the item number string in column 0, so "5" in the staff
					// table returns the name in row 5. If nothing matches, or if ImportItems is
					// null and the catch swallows the exception, the result stays "".
					if( ImportItems[cnt,0] == index_ )
					{
						result = ImportItems[cnt,1];
						break;
					}
				}
			}
			catch{}
			
			return result;
		}

		/// <summary>
		/// 指定した項目のカラムインデックスを求める
		/// </summary>
		/// <param name="index_"></param>
		/// <returns></returns>
		public int GetColumnIndex( int index_ )
		{
			int columnIndex = 0;
			
			try
			{
				// Returns the ColumnIndex of the first mapping entry whose Index equals the item
				// number.
				for(int cnt = 0 ;cnt <ImportPatern.MappingData.Items.Count;cnt++)
				{
					MappingItem item = (MappingItem)ImportPatern.MappingData.Items[cnt];
					
					if( index_ == item.Index )
					{
						columnIndex = item.ColumnIndex;
						break;
					}
				}
			}
			catch{}
			
			// If no entry matches or the loop throws, the result is 0. This is the same value
			// returned for an item mapped to the first column.
			return columnIndex;
		}
		/// <summary>
		/// 非表示行か
		/// </summary>
		/// <param name="index_"></param>
		/// <returns></returns>
		public bool IsHiddenRow(int index_)
		{
			// Uses the pattern currently held in ImportPatern.
			return IsHiddenRow( index_, ImportPatern );
		}
		/// <summary>
		/// 非表示行か
		/// </summary>
		/// <param name="index_"></param>
		/// <returns></returns>
		public bool IsHiddenRow(int index_,HoteiImportPattern pattern_)
		{
			// enable is only ever set to true and never back to false, so the checks below combine
			// as OR: an item is hidden if any one setting hides it.
			bool enable = false;
			
			// With Shimei 0, the staff table's items 6 and 7 are hidden and their flags are
			// cleared, while item 5 gets its flag set. Any other value reverses this. The flags
			// change only when the method is called with those item numbers, so a caller must
			// query items 5, 6 and 7 to bring the table in line with the pattern.
			if(pattern_.Shimei == 0)
			{
				if(ImportType == InputType.社員情報)
				{
					if(index_ == 6 || index_ == 7)
					{
						enable = true;
						ImportItems[6,2]="";
						ImportItems[7,2]="";
					}
					else if( index_ == 5 )
					{
						ImportItems[5,2]="true";
					}
				}
			}
			else
			{
				if(ImportType == InputType.社員情報)
				{
					if(index_ == 5)
					{
						enable = true;
						ImportItems[5,2]="";
					}
					else if(index_ == 6 || index_ == 7)
					{
						ImportItems[6,2]="true";
						ImportItems[7,2]="true";
					}
				}
			}

			// Furigana 0 hides staff items 3 and 4, and any other value hides staff item 2. Only
			// staff data is affected by this setting.
			if(pattern_.Furigana == 0)
			{
				if(ImportType == InputType.社員情報 && (index_ == 3 || index_ == 4 ) )
				{
					enable = true;
				}
			}
			else
			{
				if(ImportType == InputType.社員情報 && index_ == 2  )
				{
					enable = true;
				}
			}

			// Address 0 hides the upper and lower address items and keeps the single address item.
			// Any other value hides the single item instead. The item numbers differ by table:
			// staff uses 12/13 versus 14, municipality uses 6/7 versus 8, and recipient and real
			// estate use 5/6 versus 4.
			if(pattern_.Address == 0)
			{
				if(ImportType == InputType.社員情報)
				{
					if(index_ == 12 || index_ == 13)
					{
						enable = true;
					}
				}
				else if (ImportType == InputType.市町村情報)
				{
					if(index_ == 6 || index_ == 7)
					{
						enable = true;
					}
				}
				else if( ImportType == InputType.受給者情報|| importType == InputType.不動産情報 )
				{
					if(index_ == 5 || index_ == 6)
					{
						enable = true;
					}
				}
			}
			else if( ImportType == InputType.社員情報)
			{
				if(index_ == 14 )
				{
					enable = true;
				}
			}
			else if  (ImportType == InputType.市町村情報)
			{
				if(index_ == 8 )
				{
					enable = true;
				}
			}
			else if( ImportType == InputType.受給者情報 || ImportType == InputType.不動産情報)
			{
				if(index_ == 4 )
				{
					enable = true;
				}
			}
			
			// Only Yubin 2 keeps the two-part postal code and hides the combined one; any other
			// value hides the two parts. For example, staff data with Yubin 1 hides items 9 and 10
			// and shows 11, while Yubin 2 hides item 11 instead.
			if(pattern_.Yubin != 2 )
			{
				if(ImportType == InputType.社員情報)
				{
					if(index_ == 9 || index_ == 10)
					{
						enable = true;
					}
				}
				else if (ImportType == InputType.市町村情報)
				{
					if(index_ == 1 || index_ == 2)
					{
						enable = true;
					}
				}
				else if(ImportType == InputType.受給者情報 || ImportType == InputType.不動産情報)
				{
					if(index_ == 1 || index_ == 2)
					{
						enable = true;
					}
				}
			}
			else if( ImportType == InputType.社員情報 )
			{
				if(index_ == 11 )
				{
					enable = true;
				}
			}
			else if ( ImportType == InputType.市町村情報)
			{
				if(index_ == 3 )
				{
					enable = true;
				}
			}
			else if( ImportType == InputType.受給者情報|| ImportType == InputType.不動産情報)
			{
				if(index_ == 3 )
				{
					enable = true;
				}
			}

			// For salary and bonus data, items 4, 9, 10, 15 and 16 are always hidden, and item 11
			// is hidden only for salary data. None of the earlier blocks sets enable for these two
			// types, because none of their branches names them.
			if (ImportType == InputType.給与データ || ImportType == InputType.賞与データ)
			{				
				// The item number is compared as its decimal string, so index_ 11 matches case
				// "11".
				switch (index_.ToString() )
				{
					case "4":
					case "9":
					case "10":
					case "15":
					case "16":
						enable = true;						
						break;

					case "11":
						if(ImportType == InputType.給与データ)
						{
							enable = true;
						}
						break;
				}				
			}
			

			
			return enable;
		}

		/// <summary>取り込みパターン</summary>
		/// <returns name="result">取込みパターン</returns>
		public HoteiImportPattern GetConfigImportPatern()
		{
			// Starts from a fresh pattern, which every listed ImportType case overwrites.
			HoteiImportPattern result = new HoteiImportPattern();
			
			switch( ImportType )
			{
				case InputType.社員情報:
				{
					// InputPatern 1, 2 or 3 selects one of three stored patterns for the type. Any
					// other value, including the initial 0, gives a new unconfigured pattern.
					switch(this.InputPatern.ToString() )
					{
						case "1": result = ConfigManager.GetInstance().Setting.HoteiSetting.Syain1; break;
						case "2": result = ConfigManager.GetInstance().Setting.HoteiSetting.Syain2; break;
						case "3": result = ConfigManager.GetInstance().Setting.HoteiSetting.Syain3; break;
						default:	result = new HoteiImportPattern() ; break;
					}
				} break;
				case InputType.市町村情報:
				{
					switch(this.InputPatern.ToString() )
					{
						case "1": result = ConfigManager.GetInstance().Setting.HoteiSetting.Sityou1; break;
						case "2": result = ConfigManager.GetInstance().Setting.HoteiSetting.Sityou2; break;
						case "3": result = ConfigManager.GetInstance().Setting.HoteiSetting.Sityou3; break;
						default:	result = new HoteiImportPattern() ; break;
					}
				} break;
				case InputType.受給者情報:
				{
					switch(this.InputPatern.ToString() )
					{
						case "1": result = ConfigManager.GetInstance().Setting.HoteiSetting.Jukyu1; break;
						case "2": result = ConfigManager.GetInstance().Setting.HoteiSetting.Jukyu2; break;
						case "3": result = ConfigManager.GetInstance().Setting.HoteiSetting.Jukyu3; break;
						// For recipient and real estate data, the fallback pattern forces Address
						// to 0. As a result, IsHiddenRow hides items 5 and 6 and keeps the single
						// address item 4.
						default:	result = new HoteiImportPattern() ; result.Address = 0; break;
					}
				}break;
				case InputType.不動産情報:
				{
					switch(this.InputPatern.ToString() )
					{
						case "1": result = ConfigManager.GetInstance().Setting.HoteiSetting.Fudou1; break;
						case "2": result = ConfigManager.GetInstance().Setting.HoteiSetting.Fudou2; break;
						case "3": result = ConfigManager.GetInstance().Setting.HoteiSetting.Fudou3; break;
						default:	result = new HoteiImportPattern() ; result.Address = 0; break;
					}
				}break;
				case InputType.賞与データ:
				{
					switch(this.InputPatern.ToString() )
					{
						case "1": result = ConfigManager.GetInstance().Setting.HoteiSetting.Syoyo1; break;
						case "2": result = ConfigManager.GetInstance().Setting.HoteiSetting.Syoyo2; break;
						case "3": result = ConfigManager.GetInstance().Setting.HoteiSetting.Syoyo3; break;
						default:	result = new HoteiImportPattern() ; break;
					}
				}break;
				case InputType.給与データ:
				{
					switch(this.InputPatern.ToString() )
					{
						case "1": result = ConfigManager.GetInstance().Setting.HoteiSetting.Kyuyo1; break;
						case "2": result = ConfigManager.GetInstance().Setting.HoteiSetting.Kyuyo2; break;
						case "3": result = ConfigManager.GetInstance().Setting.HoteiSetting.Kyuyo3; break;
						default:	result = new HoteiImportPattern() ; break;
					}
				}break;
			}
			
			return result;
		}


		/// <summary>
		/// 取り込みパターン読込み
		/// </summary>
		public void LoadConfig()
		{
			// Copies the stored values into the existing ImportPatern rather than replacing it, so
			// the object returned by ImportPatern stays the same instance.
			HoteiImportPattern result = GetConfigImportPatern();
			
			ImportPatern.IsEmpty		= result.IsEmpty;
			ImportPatern.PaternName		= result.PaternName;
			ImportPatern.StartRowIndex	= result.StartRowIndex;
			ImportPatern.TitleRowIndex	= result.TitleRowIndex;
			ImportPatern.Shimei			= result.Shimei;
			ImportPatern.Furigana		= result.Furigana;
			ImportPatern.Address		= result.Address;
			ImportPatern.Yubin			= result.Yubin;
			ImportPatern.Date			= result.Date;
			ImportPatern.IsGokeiRow		= result.IsGokeiRow;
			
			// The list is cleared before copying so that mappings from an earlier load do not
			// remain. Each MappingItem is rebuilt, so later edits to ImportPatern's items do not
			// reach the stored pattern's items.
			ImportPatern.MappingData.Items.Clear();
			for (int cnt = 0 ;cnt < result.MappingData.Items.Count;cnt++)
			{
				MappingItem item = (MappingItem) result.MappingData.Items[cnt];
				
				ImportPatern.MappingData.Items.Add(new MappingItem( item.Index , item.ColumnIndex , item.ColumnName ));
			}
		}

		/// <summary>
		/// 取り込みパターン書込み
		/// </summary>
		/// <param name="importPattern_">取込みパターン</param>
		public void SaveConfig(HoteiImportPattern importPattern_)
		{
			// A null argument writes into the pattern that GetConfigImportPatern returns for the
			// current ImportType and InputPatern.
			HoteiImportPattern result = importPattern_==null?GetConfigImportPatern():importPattern_;
			
			// IsEmpty is set to false on every save, whatever ImportPatern holds.
			result.IsEmpty				= false;
			result.PaternName			= ImportPatern.PaternName;
			result.StartRowIndex		= ImportPatern.StartRowIndex;
			result.TitleRowIndex		= ImportPatern.TitleRowIndex;
			result.Shimei				= ImportPatern.Shimei;
			result.Furigana				= ImportPatern.Furigana;
			result.Address				= ImportPatern.Address;
			result.Yubin				= ImportPatern.Yubin;
			result.Date					= ImportPatern.Date;
			result.IsGokeiRow			= ImportPatern.IsGokeiRow;
			
			// Mapping entries are cleared and rebuilt as new MappingItem objects, so the target
			// never shares item objects with ImportPatern.
			result.MappingData.Items.Clear();
			for (int cnt = 0 ;cnt < ImportPatern.MappingData.Items.Count;cnt++)
			{
				MappingItem item = (MappingItem)ImportPatern.MappingData.Items[cnt];
				
				result.MappingData.Items.Add(new MappingItem( item.Index , item.ColumnIndex , item.ColumnName ));
			}
		}
	}
}
