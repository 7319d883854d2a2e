/*
 * Keeps the ordered set of window picture boxes shown on one combination video panel, draws the
 * panel's grid and keeps the windows' stacking order in step with their stored priorities. Add
 * hands each window the shared grid, panel, updater, query and rule set, and hooks its selection
 * event so only the selected window shows its labels. SetZOrder reads the panel's front-to-back
 * child order into a priority array and writes it through the updater. It then runs
 * UpdateDisplayWindowALL, which redraws the grid, refreshes every window and re-stacks them from
 * the priorities the query returns.
 */
namespace BRIVIRIO.MultiView.Controls
{
    using BRIVIRIO.MultiView;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class WindowPictureBoxGroup
    {
        /// <summary>
        /// When this is 1, VisibleZOrder only brings the first window to the front and skips
        /// priority ordering.
        /// </summary>
        public int OperationMode { get; set; }

        /// <summary>
        /// Pen colour for the grid lines and outer frame drawn by DrawAtcGrd, at 1.5 pixels wide.
        /// </summary>
        public Color stGridColor { get; set; }

        private CombinationVideoFrontPanel2 CombinationVideoFrontPanel { get; set; }

        private IWindowSettingUpdater Updater { get; set; }

        private CombinationVideoGrid CombinationVideoGrid { get; set; }

        private IMultiViewSettingQuery Query { get; set; }

        private IWindowPictureBoxRuleSet RuleSet { get; set; }

        /// <summary>
        /// ウィンドウ数を返却する<para></para>
        /// </summary>
        /// <returns>ウィンドウ数</returns>
        public int WindowCount
        {
            get
            {
                // Guard only; the property initializer and the constructor both set a list, so in
                // the shown code this does not trigger.
                if (this.PictureBoxes == null)
                {
                    throw new InvalidOperationException();
                }
                return this.PictureBoxes.Count;
            }
        }

        /// <summary>
        /// Index i must hold window number OutputNumber + i, because
        /// CreateWindowPuctureBoxByPriority maps window numbers back to list positions by that
        /// offset. Windows should therefore be added in ascending window-number order.
        /// </summary>
        private List<WindowPictureBox> PictureBoxes { get; set; } = new List<WindowPictureBox>();


        /// <summary>
        /// 選択状態のPictureBoxを取得
        /// </summary>
        public WindowPictureBox SelectedWindow
        {
            get
            {
                // Returns the first selected window in list order, or null when none is selected.
                foreach (var item in this.PictureBoxes)
                {
                    if (item.IsSelect)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        public WindowPictureBoxGroup(
            IWindowSettingUpdater initUpdater,
            IMultiViewSettingQuery initQuery,
            CombinationVideoFrontPanel2 initCombinationVideoFrontPanel,
            CombinationVideoGrid initCombinationVideoGrid,
            IWindowPictureBoxRuleSet ruleSet)
        {
            this.PictureBoxes = new List<WindowPictureBox>();
            this.Updater = initUpdater;
            this.Query = initQuery;
            this.CombinationVideoFrontPanel = initCombinationVideoFrontPanel;
            this.CombinationVideoGrid = initCombinationVideoGrid;
            this.RuleSet = ruleSet;
        }

        public void Add(WindowPictureBox windowPictureBox)
        {
            // The list position is fixed by call order, which sets the window-number mapping
            // described on PictureBoxes.
            this.PictureBoxes.Add(windowPictureBox);
            windowPictureBox.Subscribe(this.CombinationVideoGrid, this.CombinationVideoFrontPanel, this.Updater, this.Query, this.RuleSet);
            // Each selection event shows the labels of the sender and hides those of every other
            // window in the group.
            windowPictureBox.WindowSelected += this.HiddenLabelToExceptTarget;
        }

        /// <summary>
        /// ViewのZ-Orderを設定する
        /// </summary>
        public string SetZOrder()
        {
            // The array holds one slot per window, and only WindowPictureBox children
            // named pic1 to pic4 fill it, in the panel's Controls order (front to back). Each
            // match advances j; with more matching children than WindowCount the write runs
            // past the end and throws IndexOutOfRangeException.
            int[] zorderArray = new int[this.WindowCount];
            // Conrol以外のいらんよけいな文字列がとれるので、除去するのに使う変数
            int j, cnt;
            string dgDummy = string.Empty;

            j = 0;
            cnt = 0;

            // Live表示コントロールのZオーダーを取得
            foreach (Control g in this.CombinationVideoFrontPanel.Controls)
            {
                // An exact type check, so a subclass of WindowPictureBox is not counted even if it
                // is named pic1 to pic4.
                if (typeof(WindowPictureBox) == g.GetType())
                {
                    switch (g.Name)
                    {
                        case "pic1":
                            zorderArray[j] = 1;
                            j++;
                            break;
                        case "pic2":
                            zorderArray[j] = 2;
                            j++;
                            break;
                        case "pic3":
                            zorderArray[j] = 3;
                            j++;
                            break;
                        case "pic4":
                            zorderArray[j] = 4;
                            j++;
                            break;
                    }
                }
                // cnt counts every child control, matched or not, and is not read afterwards.
                cnt++;
            }

            // The priorities must be written before the redraw, because VisibleZOrder reads them
            // back through Query to restack the windows.
            this.Updater.UpdateWindowPriority(zorderArray);

            this.UpdateDisplayWindowALL();

            return dgDummy;
        }

        public void VisibleZOrder()
        {
            // ProgramはPrimaryのみの扱い。
            if (this.OperationMode == 1)
            {
                // Throws ArgumentOutOfRangeException if no window has been added.
                this.PictureBoxes[0].BringToFront();

                return;
            }

            // Slot 0 holds the priority-1 window; windows whose priority is 0 or below leave null
            // slots, which are skipped.
            var array = this.CreateWindowPuctureBoxByPriority();

            for (int i = 0; i < array.Length; i++)
            {
                var actual = array[i];
                if (actual != null)
                {
                    Console.WriteLine(actual.WindowNumber);
                    // Each SendToBack puts the window behind all other children, so sending in
                    // ascending priority leaves priority 1 in front of 2, 2 in front of 3, and so
                    // on.
                    actual.SendToBack();
                    Console.WriteLine(actual.Parent.Controls.GetChildIndex(actual));
                }
            }
        }

        /// <summary>
        /// 外枠と縦横線を描画する
        /// </summary>
        public void DrawAtcGrd()
        {
            int intDiv;
            int k1;
            int k2;
            int intLeft;
            int intTop;
            int intWidth;
            int intHeight;
            var gr = new Bitmap(this.CombinationVideoFrontPanel.Width, this.CombinationVideoFrontPanel.Height);
            Graphics g = System.Drawing.Graphics.FromImage(gr);

            Pen p = new Pen(this.stGridColor, 1.5f);
            p.DashStyle = DashStyle.Solid;

            // Integer division: a 640-pixel-wide panel with GridH 4 gives 160, so vertical lines
            // fall at x = 0, 160, 320 and 480. A GridH or GridV of zero throws
            // DivideByZeroException.
            intDiv = this.CombinationVideoFrontPanel.Width / this.CombinationVideoGrid.GridH;
            k2 = this.CombinationVideoFrontPanel.Height / this.CombinationVideoGrid.GridV;

            intTop = this.CombinationVideoFrontPanel.Top;
            intHeight = this.CombinationVideoFrontPanel.Height;
            for (int i = 0; i <= this.CombinationVideoGrid.GridH - 1; i++)
            {
                k1 = intDiv * i;
                // Each vertical line runs in bitmap coordinates from y equal to the panel's Top to
                // y equal to its Height.
                g.DrawLine(p, k1, intTop, k1, intHeight);
            }

            intLeft = this.CombinationVideoFrontPanel.Left;
            intWidth = this.CombinationVideoFrontPanel.Width;
            for (int j = 0; j <= this.CombinationVideoGrid.GridV - 1; j++)
            {
                k1 = k2 * j;
                g.DrawLine(p, intLeft, k1, intWidth, k1);
            }

            // The frame is drawn at the panel's Left and Top with its full width and height, on
            // the same bitmap as the lines.
            g.DrawRectangle(p, this.CombinationVideoFrontPanel.Left, this.CombinationVideoFrontPanel.Top, this.CombinationVideoFrontPanel.Width, this.CombinationVideoFrontPanel.Height);
            // The bitmap is assigned before the Graphics is disposed; disposing the Graphics does
            // not release the bitmap it drew on.
            this.CombinationVideoFrontPanel.BackgroundImage = gr;

            if (g != null)
            {
                g.Dispose();
                g = null;
            }

            if (p != null)
            {
                p.Dispose();
                p = null;
            }

        }

        /// <summary>
        /// 全てのGroupのPanel,Labelの表示を更新する
        /// </summary>
        public void UpdateDisplayWindowALL()
        {
            // 外枠と縦横線を描画する
            this.SetPanel();

            // Windows are refreshed from the last added to the first, after the grid has been
            // redrawn.
            for (int i = this.WindowCount - 1; 0 <= i; i--)
            {
                this.PictureBoxes[i].UpdateDisplay();
            }

            // Restacking runs after each window's refresh so the final order comes from the stored
            // priorities.
            this.VisibleZOrder();
        }

        /// <summary>
        /// 外枠と縦横線を描画する
        /// </summary>
        public void SetPanel()
        {
            // 外枠と縦横線を描画する
            this.DrawAtcGrd();
        }

        /// <summary>
        /// Z-Orderの数値が小さい順にWindowPictureBoxが格納された配列を返却する
        /// </summary>
        private WindowPictureBox[] CreateWindowPuctureBoxByPriority()
        {
            WindowPictureBox[] sortedWindowArray = new WindowPictureBox[this.WindowCount];

            // Window番号のリストを作成する
            List<int> windowNumberList = new List<int>();
            // 組混み映像出力番号
            int combinationVideoOutputNumber = this.CombinationVideoFrontPanel.OutputNumber;

            // With OutputNumber 5 and four windows, the numbers are 8, 7, 6 and 5, in that order.
            for (int windowNumber = combinationVideoOutputNumber + (this.WindowCount - 1); combinationVideoOutputNumber <= windowNumber; windowNumber--)
            {
                windowNumberList.Add(windowNumber);
            }

            foreach (var windowNumber in windowNumberList)
            {
                int priority = this.Query.GetWindowPriority(windowNumber);

                // prioritiyに０が返ってくることもなくはないので、その場合はarrayに格納しない
                if (0 < priority)
                {
                    // For example, window 7 with OutputNumber 5 maps to PictureBoxes[2]; with
                    // priority 2 it goes into slot 1. A priority above WindowCount throws
                    // IndexOutOfRangeException.
                    int index = windowNumber - (combinationVideoOutputNumber);
                    sortedWindowArray[priority - 1] = this.PictureBoxes[index];
                }
            }

            return sortedWindowArray;
        }

        /// <summary>
        /// ターゲットのWindowPictureBox以外のLabelを非表示にする
        /// </summary>
        /// <param name="sender">呼び出し元Window</param>
        /// <param name="e">引数</param>
        private void HiddenLabelToExceptTarget(object sender, EventArgs e)
        {
            // A sender that is not a WindowPictureBox throws InvalidCastException here.
            WindowPictureBox windowPictureBox = (WindowPictureBox)sender;

            foreach (var window in this.PictureBoxes)
            {
                // Only the sender keeps visible labels, so at most one window in the group shows
                // them at a time.
                if (windowPictureBox.Equals(window))
                {
                    window.VisibleLabel(true);
                }
                else
                {
                    window.VisibleLabel(false);
                }
            }
            return;
        }
    }
}
