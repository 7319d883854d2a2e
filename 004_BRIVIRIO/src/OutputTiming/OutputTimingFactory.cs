/*
 * Builds the default output-timing settings tree for the MSD group and the two LANLAREL models;
 * every other model throws ArgumentException. For the MSD group, children are added in a fixed
 * order. The size, position and masking factories receive lambdas closed over the parent node, so
 * each validator can read the resolution, output size or output position of the same output while
 * a value is being checked. Each lambda's key starts with the same OutputTiming ID the parent is
 * named with. The LANLAREL tree is a plain list of child factories with no cross-node callbacks.
 */
using System;
using BRIVIRIO;
using BRIVIRIO.VideoWall;

namespace BRIVIRIO.OutputTiming
{
    public class OutputTimingFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD001:
                case ProductModel.MSD002:
                case ProductModel.DVF400:
                case ProductModel.DFJ400:
                    node = CreateDefaultInMSD62Series(model);
                    break;
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = CreateDefaultInLANLARELSeries(model);
                    break;
                default:
                    throw new ArgumentException();
            }
            return node;
        }
        
        /// <summary>
        /// The validators form a chain of lookups: size reads resolution, position reads resolution
        /// and size, and masking reads all three.
        /// </summary>
        static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            // Named with the OutputTiming ID, which is the first part of every key the callbacks
            // below build.
            var node = new StoreNode(ProductModelMenu.OutputTiming.ToID());

            node.Nodes.Add(OutputResolutionFactory.CreateEntity(model));
            node.Nodes.Add(AspectFactory.CreateEntity(model));
            node.Nodes.Add(OutputAspectFactory.CreateEntity(model));
            node.Nodes.Add(OverScanFactory.CreateEntity(model));
            node.Nodes.Add(InputSizeFactory.CreateEntity(model));
            node.Nodes.Add(InputPositionFactory.CreateEntity(model));
            node.Nodes.Add(InputSizeFactory.CreateEntity(model));
            node.Nodes.Add(InputMaskingFactory.CreateEntity(model));
            
            // Each factory gets its own closures, but all of them capture this same node.
            var outputSizeFactory = new OutputSizeFactory(CreateGetResolutinCallback(node));
            node.Nodes.Add(outputSizeFactory.CreateEntity(model));
            
            var outputPositionFactory = new OutputPositionFactory(CreateGetResolutinCallback(node), CreateGetOutputSizeCallback(node));
            node.Nodes.Add(outputPositionFactory.CreateEntity(model));
            
            // Masking is the only factory given the position callback.
            var outputMaskingFactory = new OutputMaskingFactory(CreateGetResolutinCallback(node), CreateGetOutputSizeCallback(node), CreateGetOutputPositionCallback(node));
            node.Nodes.Add(outputMaskingFactory.CreateEntity(model));
            
            node.Nodes.Add(BackColorFactory.CreateEntity(model));
            node.Nodes.Add(TestPatternFactory.CreateEntity(model));
            
            return node;
        }
        
        static StoreNode CreateDefaultInLANLARELSeries(ProductModel model)
        {
            // The Nodes = { ... } initializer calls Add on the existing Nodes collection for each
            // entry in order, rather than assigning a new collection.
            var node = new StoreNode(ProductModelMenu.OutputTiming.ToID())
            {
                Nodes =
                {
                    OutputResolutionFactory.CreateEntity(model),
                    OutputAspectFactory.CreateEntity(model),
                    TestPatternFactory.CreateEntity(model),
                    BlankColorFactory.CreateEntity(model),
                    BackgroundColorFactory.CreateEntity(model),
                    OutputContrastFactory.CreateEntity(model),
                    OutputBrightnessFactory.CreateEntity(model),
                    OutputRotate.CreateEntity(model),
                    OutputMirror.CreateEntity(model),
                }
            };

            return node;
        }
        
        /// <summary>
        /// For output 2 the key is the OutputTiming ID, a comma, the OutputResolution ID, a comma
        /// and "2". The value stored there is cast to Resolution when the lambda runs, not when it
        /// is created.
        /// </summary>
        static Func<int, object> CreateGetResolutinCallback(StoreNode outputTimingNode)
        {
            return output =>
            {
                var outputTiming = ProductModelMenu.OutputTiming.ToID();
                var outputPosition = OutputTimingMenu.OutputResolution.ToID();
                var key = outputTiming + "," + outputPosition + "," + output;
                return (Resolution) outputTimingNode.Nodes.GetValue(key);
            };
        }
        
        /// <summary>
        /// Same key shape with the OutputSize ID, matching the parent name used by the MSD branch
        /// of OutputSizeFactory, and cast to VideoSize.
        /// </summary>
        static Func<int, object> CreateGetOutputSizeCallback(StoreNode outputTimingNode)
        {
            return output =>
            {
                var outputTiming = ProductModelMenu.OutputTiming.ToID();
                var outputPosition = OutputTimingMenu.OutputSize.ToID();
                var key = outputTiming + "," + outputPosition + "," + output;
                return (VideoSize) outputTimingNode.Nodes.GetValue(key);
            };
        }
        
        /// <summary>
        /// Same key shape with the OutputPosition ID, and cast to VideoPosition for the masking
        /// predicate.
        /// </summary>
        static Func<int, object> CreateGetOutputPositionCallback(StoreNode outputTimingNode)
        {
            return output =>
            {
                var outputTiming = ProductModelMenu.OutputTiming.ToID();
                var outputPosition = OutputTimingMenu.OutputPosition.ToID();
                var key = outputTiming + "," + outputPosition + "," + output;
                return (VideoPosition) outputTimingNode.Nodes.GetValue(key);
            };
        }
        
        /// <summary>
        /// Same key shape with the InputSize ID, and cast to VideoSize.
        /// </summary>
        static Func<int, object> CreateGetInputSizeCallback(StoreNode outputTimingNode)
        {
            return output =>
            {
                var outputTiming = ProductModelMenu.OutputTiming.ToID();
                var outputPosition = OutputTimingMenu.InputSize.ToID();
                var key = outputTiming + "," + outputPosition + "," + output;
                return (VideoSize) outputTimingNode.Nodes.GetValue(key);
            };
        }
        
        /// <summary>
        /// Same key shape with the InputPosition ID, and cast to VideoPosition.
        /// </summary>
        static Func<int, object> CreateGetInputPositionCallback(StoreNode outputTimingNode)
        {
            return output =>
            {
                var outputTiming = ProductModelMenu.OutputTiming.ToID();
                var outputPosition = OutputTimingMenu.InputPosition.ToID();
                var key = outputTiming + "," + outputPosition + "," + output;
                return (VideoPosition) outputTimingNode.Nodes.GetValue(key);
            };
        }
    }
}
