/*
 * Builds and parses per-output output-size settings. OutputSizeFactory chooses a series subclass
 * by model, then either parses a parameter string into a VideoSize or builds one child node per
 * output. The MSD subclass keeps the base default of 0 by 0, and the FDX_S subclass overrides it
 * to 200 by 200. When a resolution callback is supplied, each channel node gets a predicate that,
 * in emulate mode, keeps width and height between a quarter of and four times that channel's
 * resolution.
 */
using System;
using BRIVIRIO;

namespace BRIVIRIO.OutputTiming
{
    public class MSD54SeriesOutputSizeFactory : ProductModelOutputSizeFactory
    {
    }
    
    /// <summary>
    /// Only the default value differs from the base class.
    /// </summary>
    public class FDX2SeriesOutputSizeFactory : ProductModelOutputSizeFactory
    {
        public override VideoSize CreateDefaultValue()
        {
            return new VideoSize(200, 200);
        }
    }

    public class OutputSizeFactory
    {
        /// <summary>
        /// Maps an output number to its Resolution, and is handed to every channel node so its
        /// predicate can look up the current resolution.
        /// </summary>
        protected Func<int, object> GetResolutionCallback { get; set; }
        
        public OutputSizeFactory(Func<int, object> getResolutionCallback)
        {
            this.GetResolutionCallback = getResolutionCallback;
        }
        
        /// <summary>
        /// Returns null for models in neither group. Unlike the position parser, a non-integer
        /// field throws here.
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
                    value = new MSD54SeriesOutputSizeFactory().Create(parameter);
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    var factory = new FDX2SeriesOutputSizeFactory();
                    value = factory.Create(parameter);
                    break;
            }
            
            return value;
        }
        
        /// <summary>
        /// Both groups pass the resolution callback, so every channel node built here gets a size
        /// predicate. Other models get null.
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
                    // The MSD parent uses the OutputSize menu ID, which matches the key the
                    // output-timing size callback reads.
                    node = new StoreNode(OutputTimingMenu.OutputSize.ToID());
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        var n = new MSD54SeriesOutputSizeFactory().CreateEntity(model, i, GetResolutionCallback);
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
                    node = new StoreNode("IMAGE_SIZE");
                    var factory = new FDX2SeriesOutputSizeFactory();
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        var n = factory.CreateEntity(model, i, GetResolutionCallback);
                        node.Nodes.Add(n);
                    }
                    break;
            }
            
            return node;
        }
    }

    public abstract class ProductModelOutputSizeFactory
    {
        /// <summary>
        /// Reads the first two of up to 128 fields as width and height. If either is missing or not
        /// an integer, this throws ArgumentException instead of defaulting to 0.
        /// </summary>
        public object Create(string parameter)
        {
            var size = new string[128];
            StringFormat.ConvertCommandToParameters(parameter, ref size);

            if (!int.TryParse(size[0], out var width))
            {
                throw new System.ArgumentException();
            }

            if (!int.TryParse(size[1], out var height))
            {
                throw new System.ArgumentException();
            }
            
            return new VideoSize(width, height);
        }
        
        /// <summary>
        /// Without a resolution callback the predicate is null. The default value comes from the
        /// virtual CreateDefaultValue, so a subclass can change it without touching this method.
        /// </summary>
        public StoreNode CreateEntity(ProductModel model, int channel, Func<int, object> getResolutionCallback = null)
        {
            Predicate<object> predicate = null;
            if (getResolutionCallback != null)
            {
                var getChannelResolutionCallback = CreateGetChannelResolutionCallback(channel, getResolutionCallback);
                predicate = CreatePredicate(getChannelResolutionCallback);
            }

            return new StoreNode(channel.ToString(), CreateDefaultValue(), predicate);
        }
        
        /// <summary>
        /// Overridden by FDX2SeriesOutputSizeFactory; the base version returns 0 by 0.
        /// </summary>
        public virtual VideoSize CreateDefaultValue()
        {
            return new VideoSize(0, 0);
        }
        
        protected Func<object> CreateGetChannelResolutionCallback(int channel, Func<int, object> getResolutionCallback)
        {
            return () =>
            {
                return getResolutionCallback(channel);
            };
        }
        
        /// <summary>
        /// Non-VideoSize values always fail. In emulate mode the resolution is fetched on every
        /// check, so a later resolution change moves the allowed range. With a horizontal
        /// resolution of 1920, widths 480 to 7680 pass, and 479 and 7681 fail. Height is checked
        /// against the vertical resolution the same way.
        /// </summary>
        protected Predicate<object> CreatePredicate(Func<object> getResolutionCallback)
        {
            return value =>
            {
                if (!(value is VideoSize))
                {
                    return false;
                }
                
                var size = (VideoSize) value;
                
                if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
                {
                    var resolution = (Resolution) getResolutionCallback();
                    if (size.Horizontal < resolution.Type.GetHorizontal() / 4)
                    {
                        return false;
                    }

                    if (resolution.Type.GetHorizontal() * 4 < size.Horizontal)
                    {
                        return false;
                    }

                    if (size.Vertical < resolution.Type.GetVertical() / 4)
                    {
                        return false;
                    }
                    
                    if (resolution.Type.GetVertical() * 4 < size.Vertical)
                    {
                        return false;
                    }
                }
                
                return true;
            };
        }
    }

}
