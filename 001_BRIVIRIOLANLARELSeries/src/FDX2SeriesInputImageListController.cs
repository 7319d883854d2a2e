/*
 * Turns the INPUT IMAGE list's delete and paste actions into settings changes for the current
 * product and multi-display unit. Delete resets one numbered entry through
 * FDX2SeriesInputImageInitializer. Paste copies the entry numbered CopyNumber onto the target
 * number. Both return false when the helper reports failure, and true otherwise.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// FDX2シリーズのINPUT IMAGEリストのコントローラです。
    /// </summary>
    public class FDX2SeriesInputImageListController : FDX2SeriesMenuSettingsListController
    {
        #region コンストラクタ
        /// <summary>
        /// [FDX2SeriesInputImageListControllerクラス]の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="unitIDs">物理的なディスプレイユニットID一覧</param>
        /// <param name="videoWallConfiguratorObject">FlexWall3000 VideoWall Configuratorのオブジェクト</param>
        /// <param name="pageTree">ページのツリー</param>
        /// <param name="dataGridView">データグリッドビュー</param>
        public FDX2SeriesInputImageListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView) :
            base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            // MenuKey is assigned after the base constructor has finished, so code in that
            // constructor sees its earlier value.
            MenuKey = "INPUT IMAGE";
        }
        #endregion

        #region 機能
        /// <summary>
        /// 削除を実行します。
        /// </summary>
        /// <param name="number">番号</param>
        /// <returns>
        /// 成否
        /// </returns>
        protected override bool RunDelete(int number)
        {
            // Deleting only resets the "INPUT_IMAGE,INPUT_ASPECT" setting for this number, using
            // this controller's updater creator.
            if (!new FDX2SeriesInputImageInitializer(UpdaterCreator).Initialize(GetProductID(), number))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 貼付けを実行します。
        /// </summary>
        /// <param name="number">番号</param>
        /// <returns>
        /// 成否
        /// </returns>
        protected override bool RunPaste(int number)
        {
            // CopyNumber is the source entry and number is the destination, both within the same
            // multi-display unit.
            if (!new FDX2SeriesInputImageCopy(UpdaterCreator, QueryCreator).Copy(GetMultiDisplayUnitID(), CopyNumber, number))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
