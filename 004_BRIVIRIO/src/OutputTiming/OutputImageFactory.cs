/*
 * Builds the default settings tree for the output-image menu of the FDX_S series models.
 * CreateDefault accepts only the eight FDX_S models and passes them to CreateDefaultInFDX2Series.
 * That method puts resolution, aspect, size, position, colour, test-pattern, video-wall and sync
 * child nodes under one "OUTPUT_IMAGE" node. The size and position factories get lambdas that
 * close over that parent node, so their validators read sibling values when a value is checked,
 * not when the tree is built. Each lambda joins two menu IDs and an output number with commas into
 * a key, then casts what the node returns for that key.
 */
using System;
using BRIVIRIO;
using BRIVIRIO.VideoWall;

namespace BRIVIRIO.OutputTiming
{
    public class OutputImageFactory
    {
        /// <summary>
        /// Any model outside the FDX_S list throws ArgumentException, including models the other
        /// factories handle, so this method never returns null.
        /// </summary>
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = CreateDefaultInFDX2Series(model);
                    break;
                default:
                    throw new ArgumentException();
            }
            return node;
        }
        
        static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // Children are added in a fixed order: resolution first, then aspect, then size and
            // position, whose callbacks look resolution up by key.
            var node = new StoreNode("OUTPUT_IMAGE");

            node.Nodes.Add(OutputResolutionFactory.CreateEntity(model));
            node.Nodes.Add(OutputAspectFactory.CreateEntity(model));
            
            // The callback captures node itself, so it reads whatever the child list holds when it
            // is invoked, not a snapshot taken here.
            var outputSizeFactory = new OutputSizeFactory(CreateGetResolutinCallback(node));
            node.Nodes.Add(outputSizeFactory.CreateEntity(model));
            
            // Position gets both a resolution callback and a size callback, each bound to the same
            // parent node.
            var outputPositionFactory = new OutputPositionFactory(CreateGetResolutinCallback(node), CreateGetOutputSizeCallback(node));
            node.Nodes.Add(outputPositionFactory.CreateEntity(model));
            
            node.Nodes.Add(BackColorFactory.CreateEntity(model));
            node.Nodes.Add(TestPatternFactory.CreateEntity(model));

            node.Nodes.Add(VideoWallTypeFactory.CreateEntity(model));
            node.Nodes.Add(VideoWallPositionFactory.CreateEntity(model));
            node.Nodes.Add(VideoSyncProcessing.CreateEntity(model));
            node.Nodes.Add(VideoSyncMode.CreateEntity(model));
                
            return node;
        }

        /// <summary>
        /// Returns a closure that maps an output number to that output's resolution. For output 3
        /// the key is the OutputTiming ID, a comma, the OutputResolution ID, a comma and "3", and
        /// the value stored there is cast to Resolution.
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
        /// Same key pattern as the resolution callback, but with the OutputSize menu ID and a cast
        /// to VideoSize.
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
        /// Key uses the OutputPosition menu ID, and the result is cast to VideoPosition.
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
        /// Key uses the InputSize menu ID, and the result is cast to VideoSize.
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
        /// Key uses the InputPosition menu ID, and the result is cast to VideoPosition.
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
