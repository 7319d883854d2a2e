/*
 * Builds and parses per-output image-position settings. OutputPositionFactory picks a
 * series-specific subclass by product model. Its Create parses a command parameter string into a
 * VideoPosition, and its CreateEntity builds one child node per output, named "1" up to the
 * model's output count. The shared logic lives in ProductModelOutputPositionFactoryAbstract, and
 * both subclasses inherit it unchanged. When CreateEntity receives both a resolution callback and
 * an output-size callback, each channel's node gets a predicate that, in emulate mode, bounds the
 * position by that channel's resolution and output size.
 */
using System;
using BRIVIRIO;

namespace BRIVIRIO.OutputTiming
{
    /// <summary>
    /// Used for the MSD001, MSD002, DVF400 and DFJ400 models, with all behaviour inherited from the
    /// base class.
    /// </summary>
    public class MSD54SeriesOutputPositionFactory : ProductModelOutputPositionFactoryAbstract
    {
    }
    
    /// <summary>
    /// Used for the eight FDX_S models, also inheriting everything unchanged.
    /// </summary>
    public class FDX2SeriesOutputPositionFactory : ProductModelOutputPositionFactoryAbstract
    {
    }
    
    public class OutputPositionFactory
    {
        /// <summary>
        /// Maps an output number to its Resolution, and is held so CreateEntity can pass it to the
        /// per-channel factories.
        /// </summary>
        protected Func<int, object> GetResolutionCallback { get; set; }
        /// <summary>
        /// Maps an output number to its VideoSize.
        /// </summary>
        protected Func<int, object> GetOutputSizeCallback { get; set; }
        
        public OutputPositionFactory(Func<int, object> getResolutionCallback, Func<int, object> getOutputSizeCallback)
        {
            this.GetResolutionCallback = getResolutionCallback;
            this.GetOutputSizeCallback = getOutputSizeCallback;
        }
        
        /// <summary>
        /// Models in neither list fall through the switch and get null back.
        /// </summary>
        public object Create(ProductModel model, int number, string parameter)
        {
            object value = null;
            switch (model)
            {
                case ProductModel.MSD001:
                case ProductModel.MSD002:
                case ProductModel.DVF400:
                case ProductModel.DFJ400:
                    value = new MSD54SeriesOutputPositionFactory().Create(number, parameter);
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    var factory = new FDX2SeriesOutputPositionFactory();
                    value = factory.Create(number, parameter);
                    break;
            }
            
            return value;
        }
        
        /// <summary>
        /// Returns null for models in neither list. The MSD group names the parent with the
        /// OutputPosition menu ID, and the FDX_S group uses the literal "IMAGE_POSITION".
        /// </summary>
        public StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD001:
                case ProductModel.MSD002:
                case ProductModel.DVF400:
                case ProductModel.DFJ400:
                    node = new StoreNode(OutputTimingMenu.OutputPosition.ToID());
                    // Channels run from 1 to model.Output() inclusive, so a count of zero leaves
                    // the parent with no children.
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        // No callbacks are passed here, so these channel nodes get a null
                        // predicate.
                        var n = new MSD54SeriesOutputPositionFactory().CreateEntity(model, i);
                        node.Nodes.Add(n);
                    }
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("IMAGE_POSITION");
                    var factory = new FDX2SeriesOutputPositionFactory();
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        // Only the resolution callback is passed. CreateEntity builds a predicate
                        // only when both callbacks are non-null, so these nodes also get a null
                        // predicate.
                        var n = factory.CreateEntity(model, i, GetResolutionCallback);
                        node.Nodes.Add(n);
                    }
                    break;
            }
            
            return node;
        }
    }

    public abstract class ProductModelOutputPositionFactoryAbstract
    {
        /// <summary>
        /// Splits the parameter into at most 128 fields and reads the first two as horizontal and
        /// vertical. A missing or non-integer field makes TryParse yield 0, so a bad second field
        /// gives a position of (x, 0) rather than an error.
        /// </summary>
        public object Create(int number, string parameter)
        {
            var position = new string[128];
            StringFormat.ConvertCommandToParameters(parameter, ref position);

            int.TryParse(position[0], out var horizontal);
            int.TryParse(position[1], out var vertical);

            return new VideoPosition(horizontal, vertical);
        }
        
        /// <summary>
        /// The predicate is built only when both callbacks are supplied; otherwise null is passed.
        /// The default value is VideoPosition(0, 0), and VideoPosition.Empty is passed as the
        /// fourth argument.
        /// </summary>
        public StoreNode CreateEntity(ProductModel model, int channel, Func<int, object> getResolutionCallback = null, Func<int, object> getOutputSizeCallback = null)
        {
            Predicate<object> predicate = null;
            if (getResolutionCallback != null && getOutputSizeCallback != null)
            {
                var getChannelResolutionCallback = CreateGetChannelResolutionCallback(channel, getResolutionCallback);
                var getChannelOutputSizeCallback = CreateGetChannelOutputSizeCallback(channel, getOutputSizeCallback);
                predicate = CreatePredicate(getChannelResolutionCallback, getChannelOutputSizeCallback);
            }
            
            return new StoreNode(channel.ToString(), new VideoPosition(0, 0), predicate, VideoPosition.Empty);
        }
        
        /// <summary>
        /// Binds the channel number so the predicate can fetch this channel's resolution without
        /// knowing which channel it belongs to.
        /// </summary>
        protected Func<object> CreateGetChannelResolutionCallback(int channel, Func<int, object> getResolutionCallback)
        {
            return () =>
            {
                return getResolutionCallback(channel);
            };
        }
        
        protected Func<object> CreateGetChannelOutputSizeCallback(int channel, Func<int, object> getOutputSizeCallback)
        {
            return () =>
            {
                return getOutputSizeCallback(channel);
            };
        }
        
        /// <summary>
        /// Rejects anything that is not a VideoPosition. Range checks run only in emulate mode, so
        /// in any other mode every VideoPosition passes. In emulate mode the horizontal value must
        /// lie between minus the output width and the resolution width, inclusive, and the vertical
        /// value likewise. With a width of 1920 and an output width of 800, -800 to 1920 is
        /// accepted and -801 is not.
        /// </summary>
        protected Predicate<object> CreatePredicate(Func<object> getResolutionCallback, Func<object> getOutputSizeCallback)
        {
            return value =>
            {
                if (!(value is VideoPosition))
                {
                    return false;
                }
                
                var position = (VideoPosition) value;
                
                if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
                {
                    var resolution = (Resolution) getResolutionCallback();
                    var outputSize = (VideoSize) getOutputSizeCallback();
                    
                    if (position.Horizontal < -outputSize.Horizontal)
                    {
                        return false;
                    }

                    if (resolution.Type.GetHorizontal() < position.Horizontal)
                    {
                        return false;
                    }

                    if (position.Vertical < -outputSize.Vertical)
                    {
                        return false;
                    }
                    
                    if (resolution.Type.GetVertical() < position.Vertical)
                    {
                        return false;
                    }
                }
                
                return true;
            };
        }
    }
}
