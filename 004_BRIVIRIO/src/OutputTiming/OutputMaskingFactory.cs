/*
 * Creates output masking values and the output masking entity for MSD62 series models, handing
 * both to MSD54SeriesOutputMaskingFactory, which adds nothing to its abstract base. Create returns
 * that factory's value for a numbered output and its parameter text. CreateEntity builds one child
 * per output, numbered from 1, and both methods return null for models they do not list.
 */
using System;

namespace BRIVIRIO.OutputTiming
{
    class MSD54SeriesOutputMaskingFactory:ProductModelOutputMaskingFactoryAbstract
    {
    }

    public class OutputMaskingFactory
    {
        /// <summary>
        /// Set once by the constructor and kept private; each takes an output number and returns an
        /// untyped object.
        /// </summary>
        private System.Func<int, object> GetResolutionCallback { get; set; }
        private System.Func<int, object> GetOutputSizeCallback { get; set; }
        private System.Func<int, object> GetOutputPositionCallback { get; set; }

        public OutputMaskingFactory(System.Func<int, object> getResolutionCallback, System.Func<int, object> getOutputSizeCallback, System.Func<int, object> getOutputPositionCallback)
        {
            GetResolutionCallback = getResolutionCallback;
            GetOutputSizeCallback = getOutputSizeCallback;
            GetOutputPositionCallback = getOutputPositionCallback;
        }

        public object Create(ProductModel model, int number, string parameter)
        {
            object result = null;
            switch (model)
            {
                // The zero value of ProductModel is handled like the MSD62 models here, though
                // CreateEntity does not accept it.
                case default(ProductModel):
                case ProductModel.MSD620:
                case ProductModel.MSD622:
                case ProductModel.MSD640:
                case ProductModel.MSD642:
                    result = new MSD54SeriesOutputMaskingFactory().Create(number, parameter);
                    break;
                default:
                    break;
            }
            return result;
        }

        public StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD620:
                case ProductModel.MSD622:
                case ProductModel.MSD640:
                case ProductModel.MSD642:
                    node = new StoreNode(OutputTimingMenu.OutputMasking.ToID());
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var childNode = new MSD54SeriesOutputMaskingFactory().CreateDefault(model, i);
                        node.Nodes.Add(childNode);
                    }
                    break;
                default:
                    break;
            }
            return node;
        }
    }
}
