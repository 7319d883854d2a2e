/*
 * Writes every entry of a UnitFilesSet to its own XLSX file, building each workbook from the
 * entry's unit and reporting progress through optional callbacks.
 */
namespace BRIVIRIO.LANLARELSeries {

	using BRIVIRIO.Repository;
	using BRIVIRIO.Xlsx;

	/// <summary>
	/// LANLARELSeriesの機器情報(XLSXファイル)を書き出す。
	/// </summary>
	public class UnitFilesWriter {
		
		/// <summary>
		/// XLSXファイル書き出し
		/// </summary>
		private XlsxWriter Writer { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UnitFilesWriter() {
			Writer = new XlsxWriter();
		}

		/// <summary>
		/// UnitFilesSetの内容をXLSXファイルに書き出し
		/// </summary>
		/// <param name="fileSet"></param>
		public void Write(UnitFilesSet fileSet, System.Action<int> setSheetCountAction = null, System.Action writedSheetAction = null) {
			foreach (var unitFile in fileSet) {
				var xlsx = XlsxFileObjectFactory.Create(unitFile.Unit);
				var sheetCount = xlsx.Count;
				// The sheet count is reported before that file is written, letting a caller size
				// its progress per file; writedSheetAction is passed on to the writer unchanged.
				setSheetCountAction?.Invoke(sheetCount);
				Writer.Write(unitFile.FileName, xlsx, writedSheetAction);
			}
		}
	}
}
