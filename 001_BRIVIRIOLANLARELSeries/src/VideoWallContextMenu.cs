using System.Windows.Forms;

using BRIVIRIO.IO;
using BRIVIRIO.Repository;

namespace BRIVIRIO.LANLARELSeries {
    /// <summary>
    /// メニューのID.
    /// </summary>
    public enum VideoWallContextMenu {
        /// <summary>
        /// Members are numbered from 0 in declaration order, so inserting one shifts every later
        /// ID.
        /// </summary>
        InputAspect = 0,
        OutputAspect,
        FrontSettings,
        Settings,

        Bezel,

        /// <summary>
        /// Actions on the monitors that are currently selected.
        /// </summary>
        AutoLink,
        Copy,
        BezelCopy,
        Clear,
        SelectAll,

        /// <summary>
        /// GroupSettingWindowを表示します。
        /// </summary>
        GroupSettings,
        /// <summary>
        /// 全体の設定を行うウィンドウへの遷移です。
        /// </summary>
        VideoWallPattern,
        /// <summary>
        /// テストパターンへの遷移です。
        /// </summary>
        TestPattern,
        /// <summary>
        /// モニターの比を維持するかしないかの選択を行うためのウィンドウ
		/// への遷移です。
        /// </summary>
        AspectMode,
    }
}
