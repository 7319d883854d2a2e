/*
 * Builds a ProductModelUnit for a given model by choosing a series and adding that series' set of
 * top-level setting nodes. For the FDX series it also attaches computed defaults to per-input and
 * per-output paths. Models of one series share the same construction, and each node factory still
 * receives the exact model. Unknown models throw ArgumentException, so a new model needs a case
 * here before it can be created.
 */
using System;
using BRIVIRIO.Audio;
using BRIVIRIO.EDID;
using BRIVIRIO.InputSetting;
using BRIVIRIO.InputTiming;
using BRIVIRIO.LAN;
using BRIVIRIO.OutputSetting;
using BRIVIRIO.OutputTiming;
using BRIVIRIO.Others;
using BRIVIRIO.PresetMemory;
using BRIVIRIO.VideoWall;

namespace BRIVIRIO
{
    ///<summary>ProductModelUnitを初期化するためのファクトリクラスです。</summary>
    public static class ProductModelUnitFactory
    {
        ///<summary>指定した機器モデルからProductModelUnitを作成します。</summary>
        public static ProductModelUnit Create(string productID, ProductModel model, string version = "1.00.00")
        {
            ProductModelUnit product = null;

            // この製品のグループに属している製品は、初期化も同じ
            switch (model)
            {
                // The DFX models use the node set built by CreateByMSD62Series.
                case ProductModel.DFX5K:
                case ProductModel.DFX4K:
                case ProductModel.DFX3K:
                case ProductModel.DFX2K:
                    product = CreateByMSD62Series(productID, model, version);
                    break;

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    product = CreateByLANLAREL01Series(productID, model, version);
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:

                    product = CreateByFDX2Series(productID, model, version);

                    break;
                default:
                    throw new ArgumentException();
            }

            return product;
        }

        ///<summary>指定の製品IDで、MSD6200シリーズの機器を作成する</summary>
        private static ProductModelUnit CreateByMSD62Series(string productID, ProductModel model, string version)
        {
            // Ten node groups, including RS232C, bitmap and view status, but no video wall, EDID
            // or preset memory nodes.
            var nodes = new StoreNodeCollection();

            nodes.Add(OutputTimingFactory.CreateDefault(model));
            nodes.Add(InputSettingFactory.CreateDefault(model));
            nodes.Add(InputTimingFactory.CreateDefault(model));
            nodes.Add(OutputSettingFactory.CreateDefault(model));
            nodes.Add(AudioFactory.CreateDefault(model));
            nodes.Add(RS232CFactory.CreateDefault(model));
            nodes.Add(LANFactory.CreateDefault(model));
            nodes.Add(BitmapFactory.CreateDefault(model));
            nodes.Add(OthersFactory.CreateDefault(model));
            nodes.Add(ViewStatusFactory.CreateDefault(model));
            
            return new ProductModelUnit(productID, model, nodes, version);
        }

        ///<summary>指定の製品IDで、LANLAREL01シリーズの機器を作成する</summary>
        private static ProductModelUnit CreateByLANLAREL01Series(string productID, ProductModel model, string version)
        {
            // Also ten groups; of the three series only this one adds VideoWallFactory nodes, and
            // it has no RS232C, bitmap or view status groups.
            var nodes = new StoreNodeCollection();

            nodes.Add(OutputTimingFactory.CreateDefault(model));
            nodes.Add(OutputSettingFactory.CreateDefault(model));
            nodes.Add(VideoWallFactory.CreateDefault(model));
            nodes.Add(InputTimingFactory.CreateDefault(model));
            nodes.Add(InputSettingFactory.CreateDefault(model));
            nodes.Add(AudioFactory.CreateDefault(model));
            nodes.Add(EDIDFactory.CreateDefault(model));
            nodes.Add(PresetMemorySettingFactory.CreateDefault(model));
            nodes.Add(LANFactory.CreateDefault(model));
            nodes.Add(OthersFactory.CreateDefault(model));

            return new ProductModelUnit(productID, model, nodes, version);
        }

        private static ProductModelUnit CreateByFDX2Series(string productID, ProductModel model, string version)
        {
            // The FDX set is the largest, with nineteen groups, including crosspoint, image,
            // picture adjustment, audio board, multi-window and board nodes.
            var nodes = new StoreNodeCollection();

            nodes.Add(CrossPoint.CreateDefault(model));

            nodes.Add(OutputImageFactory.CreateDefault(model));
            nodes.Add(OutputSettingFactory.CreateDefault(model));

            nodes.Add(InputImageFactory.CreateDefault(model));
            nodes.Add(InputSettingFactory.CreateDefault(model));


            nodes.Add(InputTimingFactory.CreateDefault(model));
            nodes.Add(PictureAdjustmentFactory.CreateDefault(model));

            nodes.Add(AudioFactory.CreateDefault(model));
            nodes.Add(InputAudioFactory.CreateDefault(model));
            nodes.Add(AudioBoardFactory.CreateDefault(model));

            nodes.Add(EDIDFactory.CreateDefault(model));
            nodes.Add(PresetMemorySettingFactory.CreateDefault(model));
            nodes.Add(RS232CFactory.CreateDefault(model));
            nodes.Add(LANFactory.CreateDefault(model));
            nodes.Add(BitmapFactory.CreateDefault(model));
            nodes.Add(MultiWindow.CreateDefault(model));
            nodes.Add(OthersFactory.CreateDefault(model));
            nodes.Add(ViewStatusFactory.CreateDefault(model));
            nodes.Add(Board.CreateDefault(model));
            // The unit must exist before the loops below, because SetDefaultFunc looks paths up in
            // its store and throws KeyNotFoundException when a path is missing.
            var unit = new ProductModelUnit(productID, model, nodes, version);

            // Numbers run from 1 up to the model's input count inclusive and become the last path
            // segment; a count of 4 gives paths ending in 1, 2, 3 and 4.
            for (int i = 1; i <= ProductModelExtension.Input(unit.ProductModel); i++)
            {
                string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "EDID,RESOLUTION", i.ToString());
                // The default function is built for each input number, so each input's EDID
                // default is computed for that input of this unit.
                unit.SetDefaultFunc(path, EDIDDataFactory.CreateDefaultFunc(unit, i));
            }

            for (int i = 1; i <= ProductModelExtension.Input(unit.ProductModel); i++)
            {
                string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_SETTINGS,HDCP_INPUT_MODE", i.ToString());
                // The input HDCP mode defaults follow the same pattern.
                unit.SetDefaultFunc(path, HDCPEnableFactory.CreateDefaultFunc(unit, i));
            }

            for (int i = 1; i <= ProductModelExtension.Output(unit.ProductModel); i++)
            {
                string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS,HDCP_OUTPUT_MODE", i.ToString());
                // Output paths use the output count, not the input count.
                unit.SetDefaultFunc(path, OutputHDCPModeFactory.CreateDefaultFunc(unit, i));
            }

            for (int i = 1; i <= ProductModelExtension.Output(unit.ProductModel); i++)
            {
                string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE,IMAGE_SIZE", i.ToString());
                // The version is converted once for each output inside the loop, and the lambda
                // captures the resulting number, not the string.
                var versionValue = VersionHelper.ConvertValue(version);
                unit.SetDefaultFunc(path, () => 
                {
                    // Example: version "1.05.00" converts to 1.05 and gives 10000 by 10000; the
                    // default "1.00.00" converts to 1.0 and gives 1000 by 1000.
                    if (1.05 <= versionValue)
                        return new VideoSize(10000, 10000);
                    else
                        return new VideoSize(1000, 1000);
                    });
            }
            return unit;
        }
    }
}
