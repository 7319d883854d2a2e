/*
 * Builds a list of output file paths, each paired with one device unit, from a target folder and a
 * set of units. Create looks only at the first unit's model to choose how the list is built. For
 * the LANLAREL models it walks every monitor of the multi-display group and names each file after
 * the monitor's grid position. For the FDX models it makes a single entry for the first unit,
 * named after its model and the current time. Enumerating the set yields entries in the order they
 * were added, which is the order UnitFilesWriter writes them.
 */
namespace BRIVIRIO.LANLARELSeries {

	using BRIVIRIO.Repository;
	using BRIVIRIO.Xlsx;

	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// LANLARELSeries機器の情報のXLSXファイルを作成します。
	/// </summary>
	public class UnitFilesSet : IEnumerable<UnitFile> {

		/// <summary>
		/// XLSXファイル情報のセット
		/// </summary>
		private List<UnitFile> Table { get; set; }

		/// <summary>
		/// ファイルを作成するフォルダ
		/// </summary>
		private string FolderName { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="folderName"></param>
		public UnitFilesSet(string folderName) {
			FolderName = folderName;
			Table = new List<UnitFile>();
		}

		/// <summary>
		/// ファイル情報を追加します。
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="unit"></param>
		public void Add(string fileName, ProductModelUnit unit) {
			// The path is joined with a literal backslash and no extension is added here, so a
			// folderName that already ends in a backslash gives a doubled separator.
			Table.Add(new UnitFile(this.FolderName + "\\" + fileName, unit));
		}

		public static UnitFilesSet Create(string folderName, IEnumerable<ProductModelUnit> units, MultiDisplayGroup group) {

			// The model family is decided by the first unit alone, and First throws
			// InvalidOperationException when units is empty.
			var productModel = units.First().ProductModel;

			switch (productModel) {
			case ProductModel.LANLAREL_01UHD:
			case ProductModel.LANLAREL_01HD:
				return CreateInLANLARELSeries(folderName, units, group);

			case ProductModel.FDX_S16U:
			case ProductModel.FDX_S16:
			case ProductModel.FDX_S32U:
			case ProductModel.FDX_S32:
			case ProductModel.FDX_S08U:
			case ProductModel.FDX_S08:
			case ProductModel.FDX_S64U:
			case ProductModel.FDX_S64:
				return CreateInFDX2Series(folderName, units, group);

			default:
				// Any model not listed above throws, so callers must handle unsupported models
				// before calling.
				throw new System.ArgumentException();
			}
		}

		/// <summary>
		/// DFSシリーズの場合に使用します。
		/// </summary>
		/// <param name="folderName"></param>
		/// <param name="units"></param>
		/// <param name="group"></param>
		/// <returns></returns>
		public static UnitFilesSet CreateInLANLARELSeries(string folderName, IEnumerable<ProductModelUnit> units, MultiDisplayGroup group) {
			var set = new UnitFilesSet(folderName);
			var ms = units.ToList();
			var h = group.Horizontal;
			var v = group.Vertical;
			// Both loops are inclusive from 1, so Monitors is read with one-based indices; all
			// vertical positions of column 1 are added before column 2.
			for (int i = 1; i <= h; i++) {
				for (int j = 1; j <= v; j++) {
					var monitor = group.Monitors[i, j];
					var productID = monitor.ID;
					var ipaddress = monitor.Tag.IPAddress;
					// First throws if no unit carries the monitor's ID; a monitor at horizontal 2,
					// vertical 3 gets the name "H2V3".
					var unit = ms.First(s => s.ProductID == productID);
					var name = "H" + monitor.Position.Horizontal + "V" + monitor.Position.Vertical;
					set.Add(name, unit);
				}
			}
			return set;
		}

		/// <summary>
		/// FDX2シリーズの場合に使用します。
		/// </summary>
		/// <param name="folderName"></param>
		/// <param name="units"></param>
		/// <param name="group"></param>
		/// <returns></returns>
		public static UnitFilesSet CreateInFDX2Series(string folderName, IEnumerable<ProductModelUnit> units, MultiDisplayGroup group) {
			var set = new UnitFilesSet(folderName);
			var unit = units.ToList().First();
			// The current time's text depends on culture, so "/", spaces and ":" are each replaced
			// with "_" to keep the name usable as a file name.
			var name = unit.ProductModel.ToString() + "_" + System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "_");
			set.Add(name, unit);
			return set;
		}

		public IEnumerator<UnitFile> GetEnumerator() {
			return ((IEnumerable<UnitFile>)this.Table).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return ((IEnumerable<UnitFile>)this.Table).GetEnumerator();
		}
	}
}
