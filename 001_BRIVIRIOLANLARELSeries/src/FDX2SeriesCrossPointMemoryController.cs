/*
 * Edits one crosspoint memory preset, which is a list holding one input channel per output
 * channel. The current preset for the given number is read first. A new list of the model's output
 * count is then built, and the whole list is written back under the product ID. An output channel
 * of 0 routes the input to every output; any other value changes only that output and copies the
 * rest from the current preset. GetCrossPointMemory refreshes the preset from the unit.
 */
using System.Linq;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesCrossPointMemoryController : FDX2SeriesMenuSettingsController
    {
        public FDX2SeriesCrossPointMemoryController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(unitIDs, videoWallConfiguratorObject) { }

        public void SetCrossPointMemory(int number, int outputChannel, int inputChannel)
        {
            var query = QueryCreator.GetQuery("PRESET_MEMORY,EDIT_CROSS_POINT");
            // The current preset is needed so that outputs left unchanged keep their inputs in the
            // rewritten list.
            var crossPointMemory = (CrossPointMemory)query.GetValue(UnitIDs.First(), number, 0);

            var updater = UpdaterCreator.GetUpdater("PRESET_MEMORY,EDIT_CROSS_POINT");
            var newCrossPointMemory = GetCrossPointMemoryNew(outputChannel, inputChannel, crossPointMemory);
            // The full list is sent through Update with the product ID, not through a per-channel
            // update.
            updater.Update(GetProductID(), number, newCrossPointMemory);
        }

        private CrossPointMemory GetCrossPointMemoryNew(int outputChannel, int inputChannel, CrossPointMemory crossPointMemory)
        {
            var productModel = GetMultiDisplayUnitID().Model;
            var list = new List<int>();
            // For example, with 4 outputs, output channel 0 and input 3, the list becomes [3, 3,
            // 3, 3].
            if (outputChannel == 0)
            {
                AddInputChannelToAllOutputChannel(productModel, ref list, inputChannel);
            }
            else
            {
                AddInputChannel(productModel, outputChannel, ref list, crossPointMemory, inputChannel);
            }
            return new CrossPointMemory(list, "");
        }

        private void AddInputChannelToAllOutputChannel(ProductModel productModel, ref List<int> list, int inputChannel)
        {
            // Output channels run from 1 to the model's output count, so the list always has
            // exactly that many entries.
            for (int o = 1; o <= productModel.Output(); o++)
            {
                list.Add(inputChannel);
            }
        }

        private void AddInputChannel(ProductModel productModel, int outputChannel, ref List<int> list, CrossPointMemory crossPointMemory, int inputChannel)
        {
            for (int o = 1; o <= productModel.Output(); o++)
            {
                AddInputChannel(o, outputChannel, ref list, crossPointMemory, inputChannel);
            }
        }

        private void AddInputChannel(int outputChannelTarget, int outputChannel, ref List<int> list, CrossPointMemory crossPointMemory, int inputChannel)
        {
            // Example: output channel 2, input 5, current preset [1, 2, 3, 4] gives [1, 5, 3, 4].
            // An output channel above the model's count matches no target, so the preset is copied
            // unchanged.
            var index = outputChannelTarget - 1;
            if (outputChannel == outputChannelTarget)
            {
                list.Add(inputChannel);
            }
            else
            {
                // The current preset must hold at least as many entries as the model has outputs.
                list.Add(crossPointMemory[index]);
            }
        }
        public bool GetOutputSettingFromUnit(int number)
        {
            if (!GetCrossPointMemory(number))
            {
                return false;
            }
            return true;
        }

        public bool GetCrossPointMemory(int number)
        {
            var query = QueryCreator.GetQuery("PRESET_MEMORY,EDIT_CROSS_POINT");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }
    }
}
