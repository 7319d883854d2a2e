/*
 * Rebuilds the video wall configuration from a pattern file. The pattern file lists one group file
 * path per line. For each group file, the code reads the group, registers any unit addresses it
 * does not know yet (probing the units first in Synchronize mode), and reads one xlsx unit file
 * per distinct IP address. It then gives every monitor a fresh unit ID, loads its unit data, and
 * adds the group. All steps read and change one shared VideoWallConfiguratorObject. Groups are
 * cleared only at the start, so groups added before a failing line remain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using BRIVIRIO.Xlsx;
using BRIVIRIO.IO;
using BRIVIRIO.Repository;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// このクラスは、パターンファイル・グループファイル・ユニットファイルを読み込んで、
	/// ビデオウォールコンフィギュレーターの設定を変更します。
	/// </summary>
	public class LoadSettingFileController
	{
		#region properties
		/// <summary>
		/// Shared target that every method reads and changes; it is set only by the constructor.
		/// </summary>
		private VideoWallConfiguratorObject VideoWallConfiguratorObject
		{
			get;
			set;
		}
		#endregion

		#region constructor
		public LoadSettingFileController(VideoWallConfiguratorObject videoWallConfiguratorObject)
		{
			VideoWallConfiguratorObject = videoWallConfiguratorObject;
		}
		#endregion

		#region methods

		/// <summary>
		/// Returns false as soon as one group line fails to load its unit files, without reading
		/// the remaining lines.
		/// </summary>
		public bool ReadVideoWallPatternFile(string videoWallPatternFilePath)
		{
			ClearGroup();

			// Set before any line is read, so it is kept even if loading fails; e.g.
			// "walls/Wall1.pat" gives "Wall1".
			VideoWallConfiguratorObject.PatternName = Path.GetFileNameWithoutExtension(videoWallPatternFilePath);
			using (StreamReader sr = new StreamReader(videoWallPatternFilePath))
			{
				// Peek returns -1 at end of stream, so each remaining line, blank ones included,
				// is treated as a group file path.
				while (-1 < sr.Peek())
				{
					var contents = sr.ReadLine();
					if (!ReadGroupFileAndUnitFile(contents))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// グループファイルを読み込んで
		/// グループファイルに書いてあるグループ情報を<see cref="VideoWallConfiguratorObject"/>に反映させるとともに、
		/// グループファイルに書いてあるユニットファイルを読み込んで、<see cref="VideoWallConfiguratorObject"/>に反映させます。
		/// </summary>
		/// <param name="groupFilePath"></param>
        /// <returns>ユニットファイルを全て読み込めたときはtrue。
        /// 読み込めなかったときはfalse。	</returns>
        private bool ReadGroupFileAndUnitFile(string groupFilePath)
		{
			GroupFileReader gfr = new GroupFileReader();
			GroupFile groupFile = gfr.Read(groupFilePath);

			MultiDisplayGroup group = groupFile.MultiDisplayGroup;

			// Must run before ApplyUnit, because GetProductInformation finds each monitor's
			// product info by IP address in ProductInformationGroup; a failed validation throws
			// IOException here instead of returning false.
			IfNeedAddIPAddress(group);

			Dictionary<string, XlsxFileObject> fileObjects = null;
			if (!ReadUnitFile(groupFile, out fileObjects))
            {
				// The group is not added, but product infos registered at the step above stay in
				// the configurator.
				return false;
            }

			ApplyUnit(group, fileObjects);

			// The group is added only after all of its monitors have their units applied.
			VideoWallConfiguratorObject.MultiDisplayGroups.AddIfNeedChangedName(group);
			return true;
        }

		/// <summary>
		/// ユニットファイルを読み込んで、<paramref name="fileObjects"/>にセットします。
		/// </summary>
		/// <param name="groupFile"></param>
		/// <param name="fileObjects"></param>
        /// <returns>ユニットファイルを全て読み込めたときはtrue。
        /// 読み込めなかったときはfalse。	</returns>
        private bool ReadUnitFile(GroupFile groupFile, out Dictionary<string, XlsxFileObject> fileObjects)
        {
			// The out parameter must be assigned on the catch path too; only COMException becomes
			// false, and any other exception propagates to the caller.
			fileObjects = null;
			try
			{
				fileObjects = GetFileObjects(groupFile);
			}
			catch(COMException)
            {
				return false;
            }
			return true;
        }

		/// <summary>
		/// <see cref="VideoWallConfiguratorObject"/>からGroupを削除します。
		/// </summary>
		private void ClearGroup()
		{
			VideoWallConfiguratorObject.MultiDisplayGroups.Clear();
		}

		/// <summary>
		/// <paramref name="group"/>に入っているUnitをそれぞれ適用していきます。
		/// </summary>
		/// <param name="group"></param>
		/// <param name="fileObjects"></param>
		private void ApplyUnit(MultiDisplayGroup group, Dictionary<string, XlsxFileObject> fileObjects)
		{
			// Monitors are indexed from 1; e.g. a 2x3 group visits
			// (1,1),(1,2),(1,3),(2,1),(2,2),(2,3).
			for (int h = 1; h <= group.Horizontal; h++)
			{
				for (int v = 1; v <= group.Vertical; v++)
				{
					MultiDisplayMonitor monitor = group.Monitors[h, v];
					// Throws ArgumentNullException for a monitor without a Tag, although
					// GetFileObjects and IfNeedAddIPAddress skip such monitors.
					var productInfo = GetProductInformation(monitor);

					// Each monitor gets a new 32-hex-digit ID without hyphens, registered and then
					// resolved back to a MultiDisplayUnitID.
					var id = Guid.NewGuid().ToString("N");
					VideoWallConfiguratorObject.AddUnitID(productInfo, id);
					var unitID = VideoWallConfiguratorObject.GetID(id);
					ChangeLinkIDOfSameIPAddress(group, productInfo.HostName, unitID);

					// fileObjects is keyed by tag IPAddress, so HostName must equal that address,
					// or the indexer throws KeyNotFoundException; monitors sharing an address all
					// get the same loaded unit data.
					XlsxFileObject fileObject = fileObjects[productInfo.HostName];
					ApplyUnit(fileObject, id);
				}
			}
		}

		private ProductInformation GetProductInformation(MultiDisplayMonitor monitor)
		{
			var idTag = monitor.Tag;
			if(idTag == null)
			{
				throw new ArgumentNullException();
			}
			var ipaddress = idTag.IPAddress;
			return VideoWallConfiguratorObject.ProductInformationGroup.Search(ipaddress);
		}

		/// <summary>
		/// UnitをVideoWallConfiguratorObjectに設定します。
		/// </summary>
		/// <param name="fileObject"></param>
		/// <param name="productID"></param>
		private void ApplyUnit(XlsxFileObject fileObject, string productID)
		{
			// The lookup key is the ID just registered by AddUnitID, so this must follow that
			// call.
			ProductModelUnit unit = VideoWallConfiguratorObject.ProductModelUnits[productID];
			ApplyUnit(unit, fileObject);
		}

		private void ApplyUnit(ProductModelUnit unit, XlsxFileObject fileObject)
		{
			XlsxFileObjectLoader.Load(unit, VideoWallConfiguratorObject.Dispatcher, fileObject);
		}


		/// <summary>
		/// グループファイルに書いてあるUnitファイルを読み込んで、IPAddressとData(Excelのファイルの中身のデータ)のペアをDictionaryに入れます。
		/// </summary>
		/// <param name="groupFile"></param>
		/// <returns></returns>
		private Dictionary<string, XlsxFileObject> GetFileObjects(GroupFile groupFile)
		{
			// Keyed by IP address; monitors that share an address share one entry.
			Dictionary<string, XlsxFileObject> array = new Dictionary<string, XlsxFileObject>();

			// Null tags are skipped and each address is read once; e.g. four monitors on two
			// addresses cause two xlsx reads.
			MultiDisplayGroup group = groupFile.MultiDisplayGroup;
			LANLARELSeriesUnitFileIDGroup unitFileIDs = groupFile.UnitFileIDs;

			for (int h = 1; h <= group.Horizontal; h++)
			{
				for (int v = 1; v <= group.Vertical; v++)
				{
					MultiDisplayUnitID id = group.Monitors[h, v].Tag;

					if (id != null && !array.ContainsKey(id.IPAddress))
					{
						string ipAddress = id.IPAddress;

						XlsxFileObject unit = ReadUnitFile(unitFileIDs, ipAddress);
						array.Add(ipAddress, unit);

					}
				}
			}
			return array;
		}

		private XlsxFileObject ReadUnitFile(LANLARELSeriesUnitFileIDGroup UnitFileIDs, string ipAddress)
		{
			XlsxReader xr = new XlsxReader();
			// The unit file name comes from the group file's entry for this address.
			UnitFileInfo unitFileID = UnitFileIDs.Search(ipAddress);
			string unitFileName = unitFileID.FileName;
			return xr.Read(unitFileName);
		}

		/// <summary>
		/// Groupに入っているMonitorに割り振られているIPAddressがVideoWallConfiguratorObjectにあるか確かめて、
		/// なかったら追加する。
		/// </summary>
		/// <param name="group"></param>
		private void IfNeedAddIPAddress(MultiDisplayGroup group)
		{
			// Validation runs before any product info is added, so a failed check adds nothing for
			// this group.
			if(!ValidateIPAddress(group))
			{
				throw new IOException();
			}

			for (int h = 1; h <= group.Horizontal; h++)
			{
				for (int v = 1; v <= group.Vertical; v++)
				{
					MultiDisplayUnitID id = group.Monitors[h, v].Tag;
					if(id == null)
					{
						continue;
					}
					IfNeedAddIPAddress(id);
				}
			}
		}

		/// <summary>
		/// IdをVideoWallConfiguratorObjectに追加します。
		/// </summary>
		/// <param name="id"></param>
		private void IfNeedAddIPAddress(MultiDisplayUnitID id)
		{
			if (!VideoWallConfiguratorObject.Contains(id.IPAddress))
			{
				// A missing address is registered with the tag's port and model and a fixed
				// version string.
				ProductInformation info = new ProductInformation(id.IPAddress, id.PortNumber, new VersionInformation(id.Model, "1.00"));
				VideoWallConfiguratorObject.AddProductInfo(info);
			}
		}


		/// <summary>
		/// <paramref name="group"/>内のIPAddressを検証します。
		/// </summary>
		/// <param name="group"></param>
		/// <returns></returns>
		private bool ValidateIPAddress(MultiDisplayGroup group)
		{
			// Outside Synchronize mode no unit is contacted and every group passes.
			if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
			{
				return true;
			}
			for (int h = 1; h <= group.Horizontal; h++)
			{
				for (int v = 1; v <= group.Vertical; v++)
				{
					// Unlike the other loops, a null tag reaches the per-ID check, which throws
					// ArgumentNullException in Synchronize mode.
					MultiDisplayUnitID id = group.Monitors[h, v].Tag;
					if (!ValidateIPAddress(id))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// <paramref name="id"/>を検証します。
		/// ユニットが見つからなければfalse。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private bool ValidateIPAddress(MultiDisplayUnitID id)
		{
			if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
			{
				return true;
			}
			if(id == null)
			{
				throw new ArgumentNullException();
			}

			var searcher = new ProductModelUnitSearcher(
				VideoWallConfiguratorObject.SocketPool, 
				id.Model, 
				id.PortNumber);
			// The probe goes through the shared SocketPool using the tag's model and port; a null
			// reply means the unit was not found.
			if(searcher.SendCommandByIsExistSerchTarget(id.IPAddress) == null)
			{
				return false;
			}
			return true;
		}

		private void ChangeLinkIDOfSameIPAddress(MultiDisplayGroup group, string ipAddress, MultiDisplayUnitID id)
		{
			group.Monitors.MatchTarget(ipAddress, id);
		}
		#endregion
	}
}
