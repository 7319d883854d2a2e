/*
 * A TreeView that builds a fixed top-level settings menu and paints its node labels itself. The
 * constructor fills the nodes first, then switches to OwnerDrawText and attaches the DrawNode
 * handler. Each node's Tag holds a ProductModelMenu value, so code handling a selection can tell
 * items apart by Tag instead of by label text. The painting gives a node highlight colors whenever
 * it is the SelectedNode, without checking whether the control has focus.
 */
using BRIVIRIOFlux;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class UnitSettingsTreeView : TreeView
    {
        // コンストラクタ。ツリー作りを行う。
        public UnitSettingsTreeView()
        {
            // The tree is built once, here, so the Synchronize check uses the mode at construction
            // time; a later mode change does not add or remove PRESET MEMORY.
            InitTreeView();
            SetEventHandler();
        }

        // メニューの項目を作る。
        private void InitTreeView()
        {
            // 一度項目を全消去して作り直す。
            Nodes.Clear();

            // 追加するメニュー項目を作成しておく。
            var outputTimingMenuItem = new TreeNode("OUTPUT TIMING");
            var outputSettingMenuItem = new TreeNode("OUTPUT SETTING");
            var inputTimingMenuItem = new TreeNode("INPUT TIMING");
            var inputSettingMenuItem = new TreeNode("INPUT SETTING");
            var audioMenuItem = new TreeNode("AUDIO");
            var edidMenuItem = new TreeNode("EDID");
            var presetMemoryMenuItem = new TreeNode("PRESET MEMORY");
            var videoWallMenuItem = new TreeNode("VIDEO WALL");
            var othersMenuItem = new TreeNode("OTHERS");

            // メニューのTagにProductModelMenuを仕込む。
            outputTimingMenuItem.Tag = ProductModelMenu.OutputTiming;
            outputSettingMenuItem.Tag = ProductModelMenu.OutputSetting;
            inputTimingMenuItem.Tag = ProductModelMenu.InputTiming;
            inputSettingMenuItem.Tag = ProductModelMenu.InputSetting;
            audioMenuItem.Tag = ProductModelMenu.Audio;
            edidMenuItem.Tag = ProductModelMenu.EDID;
            presetMemoryMenuItem.Tag = ProductModelMenu.PresetMemory;
            videoWallMenuItem.Tag = ProductModelMenu.VideoWall;
            othersMenuItem.Tag = ProductModelMenu.Others;

            // メニューにメニュー項目を追加する。
            Nodes.Add(outputTimingMenuItem);
            Nodes.Add(outputSettingMenuItem);
            Nodes.Add(inputTimingMenuItem);
            Nodes.Add(inputSettingMenuItem);
            // Display order differs from creation order: VIDEO WALL is added before AUDIO and
            // EDID.
            Nodes.Add(videoWallMenuItem);
            Nodes.Add(audioMenuItem);
            Nodes.Add(edidMenuItem);
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // PRESET MEMORY appears only in Synchronize mode, and then between EDID and
                // OTHERS.
                Nodes.Add(presetMemoryMenuItem);
            }
            Nodes.Add(othersMenuItem);
        }

        // イベントを登録する。
        private void SetEventHandler()
        {
            // メニューの中身を描写する手続きをハンドリングする
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            // With OwnerDrawText the control still draws the tree lines and expand buttons, and
            // this handler paints only each node's label area.
            DrawNode += DrawNodeToKeepSelect;
        }
        // メニューに実際に描写する処理。
        private void DrawNodeToKeepSelect(object sender, DrawTreeNodeEventArgs e)
        {
            // Falls back to the control's Font when the node has no font of its own, so the text
            // is measured and drawn with the same font.
            Font font = e.Node.NodeFont != null ? e.Node.NodeFont : Font;
            Size sz = TextRenderer.MeasureText(e.Node.Text, font);
            // The fill covers the measured text plus one pixel on each side, with the node's full
            // height; for text 60 pixels wide at X = 20 the rectangle starts at X = 19 and is 62
            // pixels wide.
            Rectangle rc = new Rectangle(e.Bounds.X - 1, e.Bounds.Y, sz.Width + 2, e.Bounds.Height);

            // ノードの文字色(forecolor)を設定をデフォルトとする
            // ただしノードが選択状態にある場合、文字色(forecolor)は常にハイライト色(HighlightText)を使う
            Color tf = e.Node.ForeColor != Color.Empty ? e.Node.ForeColor : ForeColor;
            if (e.Node == SelectedNode)
            {
                tf = SystemColors.HighlightText;
            }
            // ノードの背景色(backcolor)を設定をデフォルトとする
            // ただしノードが選択状態にある場合、背景色(backcolor)は常にハイライト色(Highlight)を使う
            Color tb = e.Node.BackColor != Color.Empty ? e.Node.BackColor : BackColor;
            if (e.Node == SelectedNode)
            {
                tb = SystemColors.Highlight;
            }

            // The brush is disposed after each paint, since DrawNode runs for every visible node
            // on each repaint.
            using (SolidBrush b = new SolidBrush(tb))
            {
                e.Graphics.FillRectangle(b, rc);
                // The text is drawn into the same rectangle that was just filled, so the label
                // sits on its own background color.
                TextRenderer.DrawText(e.Graphics, e.Node.Text, font, rc, tf, TextFormatFlags.Default);
            }
        }
    }
}
