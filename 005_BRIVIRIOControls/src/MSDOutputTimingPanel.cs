/*
 * Shows a video output's resolution, sink aspect ratio, display position and size, masking,
 * background colour and test pattern, and reports user edits to its host through events. The host
 * pushes values in with the Set methods. Each change handler reads every control of its group and
 * raises one event carrying an InputValueEventArgs whose string joins the group's values with
 * commas, so a listener always gets the complete group. Setting SelectedIndex or Value from code
 * fires the same change handlers, so Set calls are echoed back through the events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIVIRIO.FLUX;

namespace BRIVIRIO.Controls
{
    public class MSDOutputTimingPanel : UserControl
    {
        private IContainer components;

        /// <summary>
        /// Frames the position, size and masking groups plus btnAuto.
        /// </summary>
        internal GroupBox GroupBox38;
        internal Button btnAuto;
        internal GroupBox GroupBox2;
        /// <summary>
        /// Like the other three masking spinners, accepts -2048 to 2048 as set in
        /// InitializeComponent.
        /// </summary>
        internal NumericUpDown NumMaskTop;
        internal Label Label34;
        internal NumericUpDown NumMaskBottom;
        internal Label Label35;
        internal NumericUpDown NumMaskLeft;
        internal NumericUpDown NumMaskRight;
        internal Label Label49;
        internal Label Label51;
        internal GroupBox GroupBox4;
        /// <summary>
        /// Position and size spinners (NumPosH, NumPosV, NumSizeH, NumSizeV) accept -4096 to 4096.
        /// </summary>
        internal NumericUpDown NumPosH;
        internal Label Label52;
        internal NumericUpDown NumPosV;
        internal Label Label53;
        internal GroupBox GroupBox6;
        internal NumericUpDown NumSizeV;
        internal NumericUpDown NumSizeH;
        internal Label Label54;
        internal Label Label56;
        internal Label LabelResolution;
        /// <summary>
        /// Holds 31 entries. Index 0 is "Auto", 1–17 are PC modes and 18–30 are broadcast video
        /// modes. The index itself is the value exchanged with Resolution.Value and
        /// OutputResolutionChanged.
        /// </summary>
        internal ComboBox cmbResolution;
        internal Label LabelAspect;
        /// <summary>
        /// Index 0 follows the output resolution and indices 1–5 are fixed ratios from 4:3 to
        /// 16:10.
        /// </summary>
        internal ComboBox cmbAspect;
        internal Label lblResolution1;
        internal Label lblBackColor;
        internal GroupBox grpColorSetting;
        internal Button btnBackColor;
        /// <summary>
        /// Only displays the colour. SetBackgroundColor writes it and no event is raised from it.
        /// </summary>
        internal PictureBox picBackColor1;
        internal GroupBox grpTestPatternScroll;
        /// <summary>
        /// Index n means 3n pixels per frame: 0 is off and 10 is 30.
        /// </summary>
        internal ComboBox cmbScroll1;
        internal Label Label12;
        /// <summary>
        /// Holds 18 entries: index 0 is off and 1–17 are patterns.
        /// </summary>
        internal ComboBox cmbTestPattern1;

        /// <summary>
        /// 出力解像度変更
        /// </summary>
        public event EventHandler OutputResolutionChanged;

        /// <summary>
        /// 出力アスペクト比変更
        /// </summary>
        public event EventHandler OutputAspectChanged;

        /// <summary>
        /// 出力座標変更
        /// </summary>
        public event EventHandler OutputPositionChanged;

        /// <summary>
        /// 出力サイズ変更
        /// </summary>
        public event EventHandler OutputSizeChanged;

        /// <summary>
        /// マスキング変更
        /// </summary>
        public event EventHandler OutputMaskingChanged;

        /// <summary>
        /// バックグラウンドカラー変更
        /// </summary>
        public event EventHandler BackgroundColorChanged;

        /// <summary>
        /// テストパターン変更
        /// </summary>
        public event EventHandler TestPatternChanged;

        /// <summary>
        ///     指定された解像度をこのコントロールに反映させます。
        /// </summary>
        /// <param name="resolution">変更したい解像度</param>
        public void SetResolution(Resolution resolution)
        {
            // Accepts -1 to 30, and other values make ComboBox throw ArgumentOutOfRangeException.
            // A changed index fires cmbResolution_SelectedIndexChanged, so OutputResolutionChanged
            // reports the same index back.
            cmbResolution.SelectedIndex = resolution.Value;
        }

        /// <summary>
        ///     指定されたアスペクト比をこのコントロールに反映させます。
        /// </summary>
        /// <param name="outputAspect">変更したいアスペクト比</param>
        public void SetOutputAspect(int outputAspect)
        {
            // Accepts -1 to 5. A changed index raises OutputAspectChanged.
            cmbAspect.SelectedIndex = outputAspect;
        }

        /// <summary>
        ///     出力座標を設定します。
        /// </summary>
        /// <param name="outputPosition">出力座標</param>
        public void SetOutputPosition(VideoPosition outputPosition)
        {
            // Horizontal is set first, so going from (0,0) to (10,20) raises OutputPositionChanged
            // twice, first with "10,0" and then "10,20". An unchanged value raises nothing, and a
            // value outside ±4096 makes NumericUpDown throw.
            NumPosH.Value = outputPosition.Horizontal;
            NumPosV.Value = outputPosition.Vertical;
        }

        /// <summary>
        ///     出力サイズを設定します。
        /// </summary>
        /// <param name="outputSize">出力サイズ</param>
        public void SetOutputSize(VideoSize outputSize)
        {
            // Behaves like SetOutputPosition: up to two OutputSizeChanged events, the first
            // carrying the new width with the old height.
            NumSizeH.Value = outputSize.Horizontal;
            NumSizeV.Value = outputSize.Vertical;
        }

        /// <summary>
        ///     出力マスキングを変更します。
        /// </summary>
        /// <param name="outputMasking">出力マスキング設定</param>
        public void SetOutputMasking(VideoMasking outputMasking)
        {
            // Each field that actually changes raises one OutputMaskingChanged, in the order left,
            // right, top, bottom. The range is ±2048.
            NumMaskLeft.Value = outputMasking.Left;
            NumMaskRight.Value = outputMasking.Right;
            NumMaskTop.Value = outputMasking.Top;
            NumMaskBottom.Value = outputMasking.Bottom;
        }

        /// <summary>
        ///     バックグラウンドカラーを設定します。
        /// </summary>
        /// <param name="backgroundColor">バックグラウンドカラー</param>
        public void SetBackgroundColor(RGBColor backgroundColor)
        {
            // Alpha is fixed at 255, and a component outside 0–255 makes Color.FromArgb throw
            // ArgumentException.
            picBackColor1.BackColor = Color.FromArgb(backgroundColor.Red, backgroundColor.Green,
                backgroundColor.Blue);
        }

        /// <summary>
        ///     テストパターンを設定します
        /// </summary>
        /// <param name="testpattern">テストパターン</param>
        public void SetTestPattern(TestPattern testpattern)
        {
            // Pattern is assigned before scroll, so the first TestPatternChanged can carry the new
            // pattern with the old scroll index.
            cmbTestPattern1.SelectedIndex = testpattern.Pattern;
            cmbScroll1.SelectedIndex = testpattern.Scroll;
        }

        /// <summary>
        /// 出力マスキングを変更します。
        /// </summary>
        /// <param name="outputMasking">出力マスキング設定</param>
        public void SetMasking(VideoMasking outputMasking)
        {
            // Writes the same four spinners in the same order as SetOutputMasking, with the same
            // events and range.
            NumMaskLeft.Value = outputMasking.Left;
            NumMaskRight.Value = outputMasking.Right;
            NumMaskTop.Value = outputMasking.Top;
            NumMaskBottom.Value = outputMasking.Bottom;
        }

        #region ウィンドウが使用しているリソースに後処理を実行

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the container when called with disposing true. The base call still
            // runs on both paths so the child controls are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion ウィンドウが使用しているリソースに後処理を実行

        /// <summary>
        ///     コントローラを初期化する
        /// </summary>
        public MSDOutputTimingPanel()
        {
            // この呼び出しは Windows フォーム デザイナで必要です。
            InitializeComponent();
        }


        /// <summary>
        ///     合成ユーザ イベント ハンドラ
        /// </summary>
        private void AddEventHandler()
        {
        }

        #region フォームイベントハンドラ

        /// <summary>
        ///     パネルをロードした時
        /// </summary>
        private void MSDOutputTimingPanel_Load(object sender, EventArgs e)
        {
        }

        #endregion フォームイベントハンドラ

        #region 操作イベントハンドラ

        /// <summary>
        ///     出力解像度が変更された時
        /// </summary>
        private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the string can be "-1".
            var value = cmbResolution.SelectedIndex.ToString();

            // With no subscribers nothing is raised. The args travel through a plain EventHandler,
            // so subscribers must cast e to InputValueEventArgs to read the string.
            if (OutputResolutionChanged != null)
            {
                // The sender passed on is the combo box that changed, not this panel.
                OutputResolutionChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     アスペクト比が変更された時
        /// </summary>
        private void cmbAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = cmbAspect.SelectedIndex.ToString();

            if (OutputAspectChanged != null)
            {
                OutputAspectChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力水平座標が変更された時
        /// </summary>
        private void NumPosH_ValueChanged(object sender, EventArgs e)
        {
            // Both position handlers build the same "H,V" string, so H=100 and V=-20 gives
            // "100,-20" whichever spinner moved.
            var value = NumPosH.Value + "," + NumPosV.Value;

            if (OutputPositionChanged != null)
            {
                OutputPositionChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力垂直座標が変更された時
        /// </summary>
        private void NumPosV_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same string as NumPosH_ValueChanged, so listeners need not know which axis
            // changed.
            var value = NumPosH.Value + "," + NumPosV.Value;

            if (OutputPositionChanged != null)
            {
                OutputPositionChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力サイズの水平幅が変更された時
        /// </summary>
        private void NumSizeH_ValueChanged(object sender, EventArgs e)
        {
            // Width comes first: H=1920 and V=1080 gives "1920,1080".
            var value = NumSizeH.Value + "," + NumSizeV.Value;

            if (OutputSizeChanged != null)
            {
                OutputSizeChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力サイズの垂直幅が変更された時
        /// </summary>
        private void NumSizeV_ValueChanged(object sender, EventArgs e)
        {
            var value = NumSizeH.Value + "," + NumSizeV.Value;

            if (OutputSizeChanged != null)
            {
                OutputSizeChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力マスキング左が変更された時
        /// </summary>
        private void NumMaskLeft_ValueChanged(object sender, EventArgs e)
        {
            //ValueInEventは、単一の文字列値しか渡すことが
            //できないため、カンマで区切って値を渡す。
            var value = NumMaskLeft.Value + "," + NumMaskRight.Value + "," + NumMaskTop.Value + "," + NumMaskBottom.Value;

            // The string order is left, right, top, bottom, regardless of the on-screen layout.
            // Left 8, right 8, top 0, bottom 4 gives "8,8,0,4".
            if (OutputMaskingChanged != null)
            {
                OutputMaskingChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力マスキング上が変更された時
        /// </summary>
        private void NumMaskTop_ValueChanged(object sender, EventArgs e)
        {
            //ValueInEventは、単一の文字列値しか渡すことが
            //できないため、カンマで区切って値を渡す。
            var value = NumMaskLeft.Value + "," + NumMaskRight.Value + "," + NumMaskTop.Value + "," + NumMaskBottom.Value;

            // Sends the full four-value string even though only the top spinner moved.
            if (OutputMaskingChanged != null)
            {
                OutputMaskingChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力マスキングタテ右が変更された時
        /// </summary>
        private void NumMaskRight_ValueChanged(object sender, EventArgs e)
        {
            //ValueInEventは、単一の文字列値しか渡すことが
            //できないため、カンマで区切って値を渡す。
            var value = NumMaskLeft.Value + "," + NumMaskRight.Value + "," + NumMaskTop.Value + "," + NumMaskBottom.Value;

            // Same string and order as the other masking handlers.
            if (OutputMaskingChanged != null)
            {
                OutputMaskingChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     出力マスキング下が変更された時
        /// </summary>
        private void NumMaskBottom_ValueChanged(object sender, EventArgs e)
        {
            //ValueInEventは、単一の文字列値しか渡すことが
            //できないため、カンマで区切って値を渡す。
            var value = NumMaskLeft.Value + "," + NumMaskRight.Value + "," + NumMaskTop.Value + "," + NumMaskBottom.Value;

            // Same string and order as the other masking handlers.
            if (OutputMaskingChanged != null)
            {
                OutputMaskingChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     オートボタンをクリックされた時
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///     テストパターンのコンボボックスの値が変更された時
        /// </summary>
        private void cmbTestPattern1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends "pattern,scroll" as two indices. For example, Cross Hatch with 6 pixels per
            // frame gives "12,2".
            string value = cmbTestPattern1.SelectedIndex + "," + cmbScroll1.SelectedIndex;

            if (TestPatternChanged != null)
            {
                TestPatternChanged(sender, new InputValueEventArgs(value));
            }
        }

        /// <summary>
        ///     テストパターンのスクロールコンボボックスの値が変更された時
        /// </summary>
        private void cmbScroll1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds the same string as cmbTestPattern1_SelectedIndexChanged, so a listener parses
            // both identically.
            string value = cmbTestPattern1.SelectedIndex + "," + cmbScroll1.SelectedIndex;

            if (TestPatternChanged != null)
            {
                TestPatternChanged(sender, new InputValueEventArgs(value));
            }
        }

        #endregion 操作イベント

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            GroupBox38 = new GroupBox();
            btnAuto = new Button();
            GroupBox2 = new GroupBox();
            NumMaskTop = new NumericUpDown();
            Label34 = new Label();
            NumMaskBottom = new NumericUpDown();
            Label35 = new Label();
            NumMaskLeft = new NumericUpDown();
            NumMaskRight = new NumericUpDown();
            Label49 = new Label();
            Label51 = new Label();
            GroupBox4 = new GroupBox();
            NumPosH = new NumericUpDown();
            Label52 = new Label();
            NumPosV = new NumericUpDown();
            Label53 = new Label();
            GroupBox6 = new GroupBox();
            NumSizeV = new NumericUpDown();
            NumSizeH = new NumericUpDown();
            Label54 = new Label();
            Label56 = new Label();
            LabelResolution = new Label();
            cmbResolution = new ComboBox();
            LabelAspect = new Label();
            cmbAspect = new ComboBox();
            lblResolution1 = new Label();
            lblBackColor = new Label();
            grpColorSetting = new GroupBox();
            btnBackColor = new Button();
            picBackColor1 = new PictureBox();
            grpTestPatternScroll = new GroupBox();
            cmbScroll1 = new ComboBox();
            Label12 = new Label();
            cmbTestPattern1 = new ComboBox();
            GroupBox38.SuspendLayout();
            GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NumMaskTop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumMaskBottom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumMaskLeft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumMaskRight).BeginInit();
            GroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NumPosH).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumPosV).BeginInit();
            GroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NumSizeV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumSizeH).BeginInit();
            grpColorSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picBackColor1).BeginInit();
            grpTestPatternScroll.SuspendLayout();
            SuspendLayout();
            // 
            // GroupBox38
            // 
            GroupBox38.Controls.Add(btnAuto);
            GroupBox38.Controls.Add(GroupBox2);
            GroupBox38.Controls.Add(GroupBox4);
            GroupBox38.Controls.Add(GroupBox6);
            GroupBox38.Location = new Point(13, 119);
            GroupBox38.Name = "GroupBox38";
            GroupBox38.Size = new Size(646, 93);
            GroupBox38.TabIndex = 724;
            GroupBox38.TabStop = false;
            // 
            // btnAuto
            // 
            btnAuto.ImeMode = ImeMode.NoControl;
            btnAuto.Location = new Point(535, 16);
            btnAuto.Name = "btnAuto";
            btnAuto.Size = new Size(99, 21);
            btnAuto.TabIndex = 729;
            btnAuto.Text = "オートサイジング";
            btnAuto.UseVisualStyleBackColor = true;
            btnAuto.Click += btnAuto_Click;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(NumMaskTop);
            GroupBox2.Controls.Add(Label34);
            GroupBox2.Controls.Add(NumMaskBottom);
            GroupBox2.Controls.Add(Label35);
            GroupBox2.Controls.Add(NumMaskLeft);
            GroupBox2.Controls.Add(NumMaskRight);
            GroupBox2.Controls.Add(Label49);
            GroupBox2.Controls.Add(Label51);
            GroupBox2.Location = new Point(277, 9);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(248, 74);
            GroupBox2.TabIndex = 8;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "マスキング";
            // 
            // NumMaskTop
            // 
            NumMaskTop.Location = new Point(41, 42);
            NumMaskTop.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            NumMaskTop.Minimum = new decimal(new int[] { 2048, 0, 0, -2147483648 });
            NumMaskTop.Name = "NumMaskTop";
            NumMaskTop.Size = new Size(68, 19);
            NumMaskTop.TabIndex = 7;
            NumMaskTop.TextAlign = HorizontalAlignment.Right;
            NumMaskTop.ValueChanged += NumMaskTop_ValueChanged;
            // 
            // Label34
            // 
            Label34.AutoSize = true;
            Label34.ImeMode = ImeMode.NoControl;
            Label34.Location = new Point(10, 44);
            Label34.Name = "Label34";
            Label34.Size = new Size(17, 12);
            Label34.TabIndex = 11;
            Label34.Text = "上";
            // 
            // NumMaskBottom
            // 
            NumMaskBottom.Location = new Point(168, 42);
            NumMaskBottom.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            NumMaskBottom.Minimum = new decimal(new int[] { 2048, 0, 0, -2147483648 });
            NumMaskBottom.Name = "NumMaskBottom";
            NumMaskBottom.Size = new Size(68, 19);
            NumMaskBottom.TabIndex = 9;
            NumMaskBottom.TextAlign = HorizontalAlignment.Right;
            NumMaskBottom.ValueChanged += NumMaskBottom_ValueChanged;
            // 
            // Label35
            // 
            Label35.AutoSize = true;
            Label35.ImeMode = ImeMode.NoControl;
            Label35.Location = new Point(128, 44);
            Label35.Name = "Label35";
            Label35.Size = new Size(17, 12);
            Label35.TabIndex = 15;
            Label35.Text = "下";
            // 
            // NumMaskLeft
            // 
            NumMaskLeft.Location = new Point(41, 17);
            NumMaskLeft.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            NumMaskLeft.Minimum = new decimal(new int[] { 2048, 0, 0, -2147483648 });
            NumMaskLeft.Name = "NumMaskLeft";
            NumMaskLeft.Size = new Size(68, 19);
            NumMaskLeft.TabIndex = 6;
            NumMaskLeft.TextAlign = HorizontalAlignment.Right;
            NumMaskLeft.ValueChanged += NumMaskLeft_ValueChanged;
            // 
            // NumMaskRight
            // 
            NumMaskRight.Location = new Point(168, 17);
            NumMaskRight.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            NumMaskRight.Minimum = new decimal(new int[] { 2048, 0, 0, -2147483648 });
            NumMaskRight.Name = "NumMaskRight";
            NumMaskRight.Size = new Size(68, 19);
            NumMaskRight.TabIndex = 8;
            NumMaskRight.TextAlign = HorizontalAlignment.Right;
            NumMaskRight.ValueChanged += NumMaskRight_ValueChanged;
            // 
            // Label49
            // 
            Label49.AutoSize = true;
            Label49.ImeMode = ImeMode.NoControl;
            Label49.Location = new Point(10, 19);
            Label49.Name = "Label49";
            Label49.Size = new Size(17, 12);
            Label49.TabIndex = 9;
            Label49.Text = "左";
            // 
            // Label51
            // 
            Label51.AutoSize = true;
            Label51.ImeMode = ImeMode.NoControl;
            Label51.Location = new Point(130, 19);
            Label51.Name = "Label51";
            Label51.Size = new Size(17, 12);
            Label51.TabIndex = 13;
            Label51.Text = "右";
            // 
            // GroupBox4
            // 
            GroupBox4.Controls.Add(NumPosH);
            GroupBox4.Controls.Add(Label52);
            GroupBox4.Controls.Add(NumPosV);
            GroupBox4.Controls.Add(Label53);
            GroupBox4.Location = new Point(9, 9);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new Size(113, 74);
            GroupBox4.TabIndex = 6;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "表示位置";
            // 
            // NumPosH
            // 
            NumPosH.Location = new Point(33, 18);
            NumPosH.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            NumPosH.Minimum = new decimal(new int[] { 4096, 0, 0, -2147483648 });
            NumPosH.Name = "NumPosH";
            NumPosH.Size = new Size(68, 19);
            NumPosH.TabIndex = 2;
            NumPosH.TextAlign = HorizontalAlignment.Right;
            NumPosH.ValueChanged += NumPosH_ValueChanged;
            // 
            // Label52
            // 
            Label52.AutoSize = true;
            Label52.ImeMode = ImeMode.NoControl;
            Label52.Location = new Point(16, 20);
            Label52.Name = "Label52";
            Label52.Size = new Size(13, 12);
            Label52.TabIndex = 9;
            Label52.Text = "H";
            // 
            // NumPosV
            // 
            NumPosV.Location = new Point(33, 44);
            NumPosV.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            NumPosV.Minimum = new decimal(new int[] { 4096, 0, 0, -2147483648 });
            NumPosV.Name = "NumPosV";
            NumPosV.Size = new Size(68, 19);
            NumPosV.TabIndex = 3;
            NumPosV.TextAlign = HorizontalAlignment.Right;
            NumPosV.ValueChanged += NumPosV_ValueChanged;
            // 
            // Label53
            // 
            Label53.AutoSize = true;
            Label53.ImeMode = ImeMode.NoControl;
            Label53.Location = new Point(16, 46);
            Label53.Name = "Label53";
            Label53.Size = new Size(13, 12);
            Label53.TabIndex = 11;
            Label53.Text = "V";
            // 
            // GroupBox6
            // 
            GroupBox6.Controls.Add(NumSizeV);
            GroupBox6.Controls.Add(NumSizeH);
            GroupBox6.Controls.Add(Label54);
            GroupBox6.Controls.Add(Label56);
            GroupBox6.Location = new Point(135, 9);
            GroupBox6.Name = "GroupBox6";
            GroupBox6.Size = new Size(120, 74);
            GroupBox6.TabIndex = 7;
            GroupBox6.TabStop = false;
            GroupBox6.Text = "表示サイズ";
            // 
            // NumSizeV
            // 
            NumSizeV.Location = new Point(40, 44);
            NumSizeV.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            NumSizeV.Minimum = new decimal(new int[] { 4096, 0, 0, -2147483648 });
            NumSizeV.Name = "NumSizeV";
            NumSizeV.Size = new Size(68, 19);
            NumSizeV.TabIndex = 5;
            NumSizeV.TextAlign = HorizontalAlignment.Right;
            NumSizeV.ValueChanged += NumSizeV_ValueChanged;
            // 
            // NumSizeH
            // 
            NumSizeH.Location = new Point(40, 18);
            NumSizeH.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            NumSizeH.Minimum = new decimal(new int[] { 4096, 0, 0, -2147483648 });
            NumSizeH.Name = "NumSizeH";
            NumSizeH.Size = new Size(68, 19);
            NumSizeH.TabIndex = 4;
            NumSizeH.TextAlign = HorizontalAlignment.Right;
            NumSizeH.ValueChanged += NumSizeH_ValueChanged;
            // 
            // Label54
            // 
            Label54.AutoSize = true;
            Label54.ImeMode = ImeMode.NoControl;
            Label54.Location = new Point(21, 20);
            Label54.Name = "Label54";
            Label54.Size = new Size(13, 12);
            Label54.TabIndex = 13;
            Label54.Text = "H";
            // 
            // Label56
            // 
            Label56.AutoSize = true;
            Label56.ImeMode = ImeMode.NoControl;
            Label56.Location = new Point(21, 45);
            Label56.Name = "Label56";
            Label56.Size = new Size(13, 12);
            Label56.TabIndex = 15;
            Label56.Text = "V";
            // 
            // LabelResolution
            // 
            LabelResolution.ForeColor = SystemColors.ControlText;
            LabelResolution.ImeMode = ImeMode.NoControl;
            LabelResolution.Location = new Point(20, 24);
            LabelResolution.Name = "LabelResolution";
            LabelResolution.Size = new Size(67, 13);
            LabelResolution.TabIndex = 726;
            LabelResolution.Text = "出力解像度";
            LabelResolution.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbResolution
            // 
            cmbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbResolution.FormattingEnabled = true;
            cmbResolution.Items.AddRange(new object[] { "Auto", "VGA @60 (640x480)", "SVGA @60 (800x600)", "XGA @60 (1024x768)", "WXGA @60 (1280x768)", "WXGA @60 (1280x800)", "Quad-VGA @60 (1280x960)", "SXGA @60 (1280x1024)", "WXGA @60 (1360x768)", "WXGA @60 (1366x768)", "SXGA+ @60 (1400x1050)", "WXGA+ @60 (1440x900)", "WXGA++ @60 (1600x900)", "UXGA @60 (1600x1200)", "WSXGA+ @60 (1680x1050)", "VESAHD @60 (1920x1080)", "WUXGA @60 (1920x1200)", "QWXGA @60 (2048x1152)", "480i @59.94 (720x480)", "480p @59.94 (720x480)", "576i @50 (720x576)", "576p @50 (720x576)", "720p @50 (1280x720)", "720p @59.94 (1280x720)", "720p @60 (1280x720)", "1080i @50 (1920x1080)", "1080i @59.94 (1920x1080)", "1080i @60 (1920x1080)", "1080p @50 (1920x1080)", "1080p @59.94 (1920x1080)", "1080p @60 (1920x1080)" });
            cmbResolution.Location = new Point(97, 20);
            cmbResolution.Name = "cmbResolution";
            cmbResolution.Size = new Size(183, 20);
            cmbResolution.TabIndex = 721;
            cmbResolution.SelectedIndexChanged += cmbResolution_SelectedIndexChanged;
            // 
            // LabelAspect
            // 
            LabelAspect.ForeColor = SystemColors.ControlText;
            LabelAspect.ImeMode = ImeMode.NoControl;
            LabelAspect.Location = new Point(26, 79);
            LabelAspect.Name = "LabelAspect";
            LabelAspect.Size = new Size(62, 32);
            LabelAspect.TabIndex = 727;
            LabelAspect.Text = "シンク機器\r\nアスペクト比";
            LabelAspect.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbAspect
            // 
            cmbAspect.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAspect.FormattingEnabled = true;
            cmbAspect.Items.AddRange(new object[] { "出力解像度", "4:3", "5:4", "5:3", "16:9", "16:10" });
            cmbAspect.Location = new Point(97, 82);
            cmbAspect.Name = "cmbAspect";
            cmbAspect.Size = new Size(91, 20);
            cmbAspect.TabIndex = 722;
            cmbAspect.SelectedIndexChanged += cmbAspect_SelectedIndexChanged;
            // 
            // lblResolution1
            // 
            lblResolution1.ForeColor = SystemColors.ControlText;
            lblResolution1.ImeMode = ImeMode.NoControl;
            lblResolution1.Location = new Point(97, 45);
            lblResolution1.Name = "lblResolution1";
            lblResolution1.Size = new Size(213, 18);
            lblResolution1.TabIndex = 728;
            lblResolution1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBackColor
            // 
            lblBackColor.ForeColor = SystemColors.ControlText;
            lblBackColor.ImeMode = ImeMode.NoControl;
            lblBackColor.Location = new Point(358, 20);
            lblBackColor.Name = "lblBackColor";
            lblBackColor.Size = new Size(84, 36);
            lblBackColor.TabIndex = 729;
            lblBackColor.Text = "バックグラウンド\r\nカラー";
            lblBackColor.TextAlign = ContentAlignment.MiddleRight;
            // 
            // grpColorSetting
            // 
            grpColorSetting.Controls.Add(btnBackColor);
            grpColorSetting.Controls.Add(picBackColor1);
            grpColorSetting.Location = new Point(448, 7);
            grpColorSetting.Name = "grpColorSetting";
            grpColorSetting.Size = new Size(208, 60);
            grpColorSetting.TabIndex = 723;
            grpColorSetting.TabStop = false;
            // 
            // btnBackColor
            // 
            btnBackColor.ImeMode = ImeMode.NoControl;
            btnBackColor.Location = new Point(54, 22);
            btnBackColor.Name = "btnBackColor";
            btnBackColor.Size = new Size(90, 21);
            btnBackColor.TabIndex = 7;
            btnBackColor.Text = "色の設定...";
            btnBackColor.UseVisualStyleBackColor = true;
            // 
            // picBackColor1
            // 
            picBackColor1.BorderStyle = BorderStyle.FixedSingle;
            picBackColor1.ImeMode = ImeMode.NoControl;
            picBackColor1.Location = new Point(12, 18);
            picBackColor1.Name = "picBackColor1";
            picBackColor1.Size = new Size(36, 31);
            picBackColor1.TabIndex = 425;
            picBackColor1.TabStop = false;
            // 
            // grpTestPatternScroll
            // 
            grpTestPatternScroll.Controls.Add(cmbScroll1);
            grpTestPatternScroll.Controls.Add(Label12);
            grpTestPatternScroll.Controls.Add(cmbTestPattern1);
            grpTestPatternScroll.Location = new Point(13, 218);
            grpTestPatternScroll.Name = "grpTestPatternScroll";
            grpTestPatternScroll.Size = new Size(525, 54);
            grpTestPatternScroll.TabIndex = 730;
            grpTestPatternScroll.TabStop = false;
            grpTestPatternScroll.Text = "テストパターン";
            // 
            // cmbScroll1
            // 
            cmbScroll1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbScroll1.FormattingEnabled = true;
            cmbScroll1.Items.AddRange(new object[] { "オフ", "3ピクセル/フレーム", "6ピクセル/フレーム", "9ピクセル/フレーム", "12ピクセル/フレーム", "15ピクセル/フレーム", "18ピクセル/フレーム", "21ピクセル/フレーム", "24ピクセル/フレーム", "27ピクセル/フレーム", "30ピクセル/フレーム" });
            cmbScroll1.Location = new Point(289, 20);
            cmbScroll1.Name = "cmbScroll1";
            cmbScroll1.Size = new Size(164, 20);
            cmbScroll1.TabIndex = 732;
            cmbScroll1.SelectedIndexChanged += cmbScroll1_SelectedIndexChanged;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.ImeMode = ImeMode.NoControl;
            Label12.Location = new Point(236, 23);
            Label12.Name = "Label12";
            Label12.Size = new Size(51, 12);
            Label12.TabIndex = 731;
            Label12.Text = "スクロール";
            Label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbTestPattern1
            // 
            cmbTestPattern1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTestPattern1.FormattingEnabled = true;
            cmbTestPattern1.Items.AddRange(new object[] { "オフ", "Vertical Color Bar", "Horizontal Color Bar", "Vertical Gray Scale", "Horizontal Gray Scale", "Vertical Lamp", "Horizontal Lamp", "100% White Raster", "50% White Raster", "100% Red Raster", "100% Green Raster", "100% Blue Raster", "Cross Hatch", "Output Frame", "Vertical Stripe", "Horizontal Stripe", "Vertical Zebra", "Horizontal Zebra" });
            cmbTestPattern1.Location = new Point(13, 19);
            cmbTestPattern1.Name = "cmbTestPattern1";
            cmbTestPattern1.Size = new Size(208, 20);
            cmbTestPattern1.TabIndex = 3;
            cmbTestPattern1.SelectedIndexChanged += cmbTestPattern1_SelectedIndexChanged;
            // 
            // MSDOutputTimingPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpTestPatternScroll);
            Controls.Add(GroupBox38);
            Controls.Add(LabelResolution);
            Controls.Add(cmbResolution);
            Controls.Add(LabelAspect);
            Controls.Add(cmbAspect);
            Controls.Add(lblResolution1);
            Controls.Add(lblBackColor);
            Controls.Add(grpColorSetting);
            Name = "MSDOutputTimingPanel";
            Size = new Size(664, 281);
            Load += MSDOutputTimingPanel_Load;
            GroupBox38.ResumeLayout(false);
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NumMaskTop).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumMaskBottom).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumMaskLeft).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumMaskRight).EndInit();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NumPosH).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumPosV).EndInit();
            GroupBox6.ResumeLayout(false);
            GroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NumSizeV).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumSizeH).EndInit();
            grpColorSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picBackColor1).EndInit();
            grpTestPatternScroll.ResumeLayout(false);
            grpTestPatternScroll.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Windows フォーム デザイナで生成されたコード
    }
}
