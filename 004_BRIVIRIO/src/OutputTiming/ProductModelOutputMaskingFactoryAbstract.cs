/*
 * Parses and validates per-output masking settings, with four edges stored as a VideoMasking.
 * Create reads left, right, top and bottom from a parameter string, and CreateDefault builds the
 * node for one channel. When resolution, output-size and output-position callbacks are all
 * supplied, the node's predicate works in emulate mode. It fetches those three values for the
 * channel and requires each edge to lie within the visible part of the output image, with left not
 * beyond right and top not beyond bottom.
 */
using System;
using BRIVIRIO;

namespace BRIVIRIO.OutputTiming
{
    abstract class ProductModelOutputMaskingFactoryAbstract
    {
        /// <summary>
        /// Fields 0 to 3 become left, right, top and bottom; any missing or non-integer field
        /// becomes 0 instead of throwing.
        /// </summary>
        public object Create(int number, string parameter)
        {
            var size = new string[128];
            StringFormat.ConvertCommandToParameters(parameter, ref size);

            int.TryParse(size[0], out var left);
            int.TryParse(size[1], out var right);
            int.TryParse(size[2], out var top);
            int.TryParse(size[3], out var bottom);

            return new VideoMasking(left, right, top, bottom);
        }
        
        /// <summary>
        /// A predicate is made only when all three callbacks are non-null; otherwise null is
        /// passed. The default masking is all zeros.
        /// </summary>
        public StoreNode CreateDefault(ProductModel model, int channel, Func<int, object> getResolutionCallback = null, Func<int, object> getOutputSizeCallback = null, Func<int, object> getOutputPositionCallback = null)
        {
            Predicate<object> predicate = null;
            if (getResolutionCallback != null && getOutputSizeCallback != null && getOutputPositionCallback != null)
            {
                var getChannelResolutionCallback = CreateGetChannelResolutionCallback(channel, getResolutionCallback);
                var getChannelOutputSizeCallback = CreateGetChannelOutputSizeCallback(channel, getOutputSizeCallback);
                var getChannelOutputPositionCallback = CreateGetChannelOutputPositionCallback(channel, getOutputPositionCallback);
                predicate = CreatePredicate(getChannelResolutionCallback, getChannelOutputSizeCallback, getChannelOutputPositionCallback);
            }
            
            return new StoreNode(channel.ToString(), new VideoMasking(0, 0, 0, 0), predicate);
        }
        
        /// <summary>
        /// This and the next two methods each bind the channel number into a parameterless lambda
        /// for the predicate.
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
        
        protected Func<object> CreateGetChannelOutputPositionCallback(int channel, Func<int, object> getOutputSizeCallback)
        {
            return () =>
            {
                return getOutputSizeCallback(channel);
            };
        }
        
        /// <summary>
        /// Checks run in the order left, right, top, bottom and stop at the first failure. The
        /// three lookups happen on every check, so they see the sibling values as they are at that
        /// moment.
        /// </summary>
        protected Predicate<object> CreatePredicate(Func<object> getResolutionCallback, Func<object> getOutputSizeCallback, Func<object> getOutputPositionCallback)
        {
            return value =>
            {
                if (!(value is VideoMasking))
                {
                    return false;
                }
                
                var masking = (VideoMasking) value;
                
                if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
                {
                    var resolution = (Resolution) getResolutionCallback();
                    var outputSize = (VideoSize) getOutputSizeCallback();
                    var outputPosition = (VideoPosition) getOutputPositionCallback();
                    
                    if (!IsValidMaskingLeft(masking, resolution, outputSize, outputPosition))
                    {
                        return false;
                    }
                    
                    if (!IsValidMaskingRight(masking, resolution, outputSize, outputPosition))
                    {
                        return false;
                    }
                    
                    if (!IsValidMaskingTop(masking, resolution, outputSize, outputPosition))
                    {
                        return false;
                    }
                    
                    if (!IsValidMaskingBottom(masking, resolution, outputSize, outputPosition))
                    {
                        return false;
                    }
                }
                
                return true;
            };
        }
        
        /// <summary>
        /// The lower bound is the horizontal position clamped to at least 0, and the upper bound is
        /// the current right edge. With position -100, left must be 0 to Right; with position 300,
        /// left must be 300 to Right.
        /// </summary>
        protected bool IsValidMaskingLeft(VideoMasking masking, Resolution resolution, VideoSize size, VideoPosition position)
        {
            var a = position.Horizontal < 0 ? 0 : position.Horizontal;
            
            var b = masking.Right;
            if (masking.Left < a || b < masking.Left)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// The upper bound is the smaller of position plus output width and the resolution width.
        /// With position -100, width 800 and resolution 1920, right must lie between Left and 700;
        /// with position 1500 and width 800, the cap is 1920.
        /// </summary>
        protected bool IsValidMaskingRight(VideoMasking masking, Resolution resolution, VideoSize size, VideoPosition position)
        {
            var a = masking.Left;
            
            var b = position.Horizontal + size.Horizontal < resolution.Type.GetHorizontal() ? position.Horizontal + size.Horizontal : resolution.Type.GetHorizontal();
            if (masking.Right < a || b < masking.Right)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Vertical counterpart of the left check: top lies between the clamped vertical position
        /// and Bottom.
        /// </summary>
        protected bool IsValidMaskingTop(VideoMasking masking, Resolution resolution, VideoSize size, VideoPosition position)
        {
            var a = position.Vertical < 0 ? 0 : position.Vertical;
            
            var b = masking.Bottom;
            if (masking.Top < a || b < masking.Top)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Vertical counterpart of the right check: bottom lies between Top and the smaller of
        /// position plus output height and the vertical resolution.
        /// </summary>
        protected bool IsValidMaskingBottom(VideoMasking masking, Resolution resolution, VideoSize size, VideoPosition position)
        {
            var a = masking.Top;
            
            var b = position.Vertical + size.Vertical < resolution.Type.GetVertical() ? position.Vertical + size.Vertical : resolution.Type.GetVertical();
            if (masking.Bottom < a || b < masking.Bottom)
            {
                return false;
            }

            return true;
        }
    }
}
