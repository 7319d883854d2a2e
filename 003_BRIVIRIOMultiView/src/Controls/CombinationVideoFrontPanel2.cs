/*
 * A panel that previews one output's grid. Subscribe must supply the grid and the settings query
 * before UpdateDiplay is called. UpdateDiplay attaches the Paint handler, sets the height from the
 * output's aspect ratio and repaints. Each paint fills the output's background color and then
 * draws the grid lines over it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.MultiView.Controls
{
    /// <summary>
    /// CombinationVideoFrontPanelの機能を持つPanelコントロール
    /// </summary>
    public class CombinationVideoFrontPanel2 : Panel
    {
        /// <summary>
        /// 合成映像グリッド情報
        /// </summary>
        private CombinationVideoGrid CombinationVideoGrid { get; set; }

        /// <summary>
        /// MultiView設定照会機能
        /// </summary>
        private IMultiViewSettingQuery MultiViewSettingQuery { get; set; }

        /// <summary>
        /// Output番号
        /// </summary>
        public int OutputNumber { get; set; }

        /// <summary>
        /// Output番号から求められる値。配列参照する時に使う。
        /// OutputNumber - 1
        /// </summary>
        public int OutputIndex { get { return OutputNumber - 1; }}

        public CombinationVideoFrontPanel2()
            : base()
        { 
        }

        /// <summary>
        /// 購読
        /// </summary>
        public void Subscribe(CombinationVideoGrid initCombinationVideoGrid, IMultiViewSettingQuery multiViewSettingQuery)
        {
            // Only references are stored here. Nothing is drawn or resized until UpdateDiplay
            // runs.
            this.CombinationVideoGrid = initCombinationVideoGrid;
            this.MultiViewSettingQuery = multiViewSettingQuery;
        }

       /// <summary>
        /// 表示更新
        /// </summary>
        public void UpdateDiplay()
        {
            //イベント再登録
            SetEventHanlder();
            //サイズ算出
            ChangeSizeFromAspect();
            //表示更新
            this.Refresh();
        }


         /// <summary>
        /// アスペクト比からサイズを換算します
        /// </summary>
        private void ChangeSizeFromAspect()
        {
            //自分自身のサイズも連動して更新
                int hPixel = MultiViewSettingQuery.GetOutputHPixel(OutputNumber);
                // The height is kept unchanged when either resolution value is zero, so no
                // division by zero happens.
                int vPixel = MultiViewSettingQuery.GetOutputVPixel(OutputNumber);
                if(hPixel == 0)return; 
                if(vPixel == 0)return; 
                // The multiplication comes before the integer division to keep precision. For
                // example, 640 × 1080 / 1920 gives 360.
                this.Height = this.Width * vPixel / hPixel;  
        }

        /// <summary>
        /// 背景色を設定されている色で塗る
        /// </summary>
        private void SetBackColor(Graphics g)
        {
            // The color is read on every paint, so a changed setting shows on the next repaint.
            // The brush is disposed right after the fill.
            using (SolidBrush brush = new SolidBrush(MultiViewSettingQuery.GetOutputBackColor(OutputNumber)))
                g.FillRectangle(brush, 0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.None;
        }

        /// <summary>
        /// イベントハンドラの登録
        /// </summary>
        private void SetEventHanlder()
        {
            //２重登録防止のため
            RemoveEventHanlder();
            // Removing a handler that was never added does nothing, so this pair leaves exactly
            // one subscription. Without the removal, each UpdateDiplay would add another handler
            // and draw the grid once more per paint.
            this.Paint += CombinationVideoFrontPanel2_Paint;
        }

        /// <summary>
        /// イベントハンドラの登録解除
        /// </summary>
        private void RemoveEventHanlder()
        {
            this.Paint -= CombinationVideoFrontPanel2_Paint;
        }


        /// <summary>
        /// 再描写イベント
        /// </summary>
        private void CombinationVideoFrontPanel2_Paint(object sender, PaintEventArgs e)
        {
            //背景色を塗る
            SetBackColor(e.Graphics);
            //ボーダ線の描画
            DrawBorderGrid(e.Graphics);
        }

        /// <summary>
        /// 境界線を描画
        /// </summary>
        public void DrawBorderGrid(Graphics g)
        {
            //使い捨て
            using (Pen gridPen = new Pen(this.CombinationVideoGrid.GridColor, 1.5f))
            {
                gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                // Integer division drops the remainder, so on a 640-wide panel with 3 columns the
                // lines fall at 0, 213 and 426.
                int hGridPixel = this.Width / this.CombinationVideoGrid.GridH;
                int vGridPixel = this.Height / this.CombinationVideoGrid.GridV;

                //縦線
                for (int h = 0; h <= this.CombinationVideoGrid.GridH - 1; h++)
                {
                    // Lines are drawn only at multiples starting from 0, so the left edge gets a
                    // line but the right edge never does.
                    int thisHPointXY = hGridPixel * h;
                    Point fromHPointXY = new Point(thisHPointXY, 0);
                    Point toHPointXY = new Point(thisHPointXY, this.Height);
                    g.DrawLine(gridPen, fromHPointXY, toHPointXY); //垂直線
                }
                //横線
                for (int v = 0; v <= this.CombinationVideoGrid.GridV - 1; v++)
                {
                    // As with the vertical lines, the top edge gets a line and the bottom edge
                    // does not.
                    int thisVPointXY = vGridPixel * v;
                    Point fromVPointXY = new Point(0, thisVPointXY);
                    Point toVPointXY = new Point(this.Width, thisVPointXY);
                    g.DrawLine(gridPen, fromVPointXY, toVPointXY); //横線
                }
            }
        }
    }
}
