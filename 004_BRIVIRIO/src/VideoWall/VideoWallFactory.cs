/*
 * Builds the video wall part of the menu tree as StoreNode entries, each pairing a default value
 * with a validator. VideoWallFactory puts five children under one video wall node, in order: type,
 * wall position, external sync, video position and video size. Each entity factory picks its shape
 * by product model and throws ArgumentException for models it does not handle; the FDX models get
 * one child per output from the type and position factories. Validators check the value's type
 * first and apply numeric ranges only while ApplicationMode.CurrentMode is Emulate, so in other
 * modes any value of the right type passes.
 */
using System;

namespace BRIVIRIO.VideoWall
{
    public class VideoWallFactory
    {
        /// <summary>
        /// Builds the video wall menu tree. Only LANLAREL01 and LANLAREL01R are accepted, and any other model
        /// throws ArgumentException.
        /// </summary>
        public static StoreNode CreateDefault(ProductModel model)
        {
            // The switch either assigns a node or throws, so null is never returned.
            StoreNode videoWallNode = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    videoWallNode = CreateDefaultInLANLAREL01Series(model);
                    break;
                // The FDX models accepted by the type and position factories are turned away here,
                // and the video position and size factories would throw for them anyway.
                default:
                    throw new ArgumentException();
            }
            return videoWallNode;
        }

        private static StoreNode CreateDefaultInLANLAREL01Series(ProductModel model)
        {
            // The collection initializer calls Nodes.Add for each entry in order, which fixes the
            // child order; if any child factory throws for the model, no node is returned.
            return new StoreNode(ProductModelMenu.VideoWall.ToID())
            {
                Nodes =
                    {
                        VideoWallTypeFactory.CreateEntity(model),
                        VideoWallPositionFactory.CreateEntity(model),
                        ExternalSyncFactory.CreateEntity(model),
                        VideoPositionFactory.CreateEntity(model),
                        VideoSizeFactory.CreateEntity(model),
                    }
            };
        }
    }
    public class VideoWallPositionFactory
    {
        /// <summary>
        /// The LANLAREL01 models get a single node with default position (1, 1). The NV7 models get one
        /// child per output, numbered from 1 to model.Output(), each starting at (0, 0). Any other
        /// model throws.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode videoWallPosition = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    videoWallPosition = new StoreNode(
                        VideoWallMenu.VideoWallPosition.ToID(),
                        GetDefaultValue(),
                        IsValidValue) ;

                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    // For an Output() of 16 the children are named "1" to "16"; an Output() of 0
                    // or less leaves the node with no children.
                    videoWallPosition = new StoreNode("VIDEO_WALL_POSITION");
                    for (int number = 1; number <= model.Output(); number++)
                    {
                        // Each child gets two separate VideoWallPosition instances, so no two
                        // children share a value object.
                        StoreNode childNode = new StoreNode(number.ToString(),
                                                            new VideoWallPosition(0, 0),
                                                            IsValidValue,
                                                            new VideoWallPosition(0, 0)
                                                            );

                        videoWallPosition.Nodes.Add(childNode);
                    }
                    break;
                default:
                    throw new ArgumentException();
            }
            return videoWallPosition;
        }

        private static bool IsValidValue(object value)
        {
            // A null value also fails here, because the is test is false for null.
            if (!(value is VideoWallPosition))
            {
                Console.WriteLine("TypeIsNotMatch");
                return false;
            }

            // The mode is read on every call, so switching ApplicationMode changes the verdict for
            // the same value.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {

                VideoWallPosition videoWallPosition = (VideoWallPosition)value;

                Console.WriteLine("Invalid1");
                // The pair (-2, -2) is accepted before any range check, although -2 lies below the
                // lower bound of 1.
                if (videoWallPosition.Horizontal == -2
                    && videoWallPosition.Vertical == -2)
                {
                    return true;
                }
                Console.WriteLine("Invalid2");

                // Each axis must lie in 1 to 20 inclusive: (1, 20) passes, while (0, 5) and (21,
                // 3) fail.
                if (videoWallPosition.Horizontal < 1)
                {
                    return false;
                }

                if (videoWallPosition.Vertical < 1)
                {
                    return false;
                }

                if (20 < videoWallPosition.Horizontal)
                {
                    return false;
                }

                if (20 < videoWallPosition.Vertical)
                {
                    return false;
                }
            }

            // Outside Emulate mode only the type is checked, so the FDX defaults of (0, 0) pass
            // there but fail the lower bound in Emulate mode.
            return true;
        }

        private static VideoWallPosition GetDefaultValue()
        {
            // A new instance on each call, so nodes never share their default object.
            return new VideoWallPosition(1, 1);
        }
    }

    public class VideoWallTypeFactory
    {
        /// <summary>
        /// Same shape as the position factory. The LANLAREL01 models get one node with default (1, 1),
        /// the NV7 models get one child per output starting at (0, 0), and any other model throws.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode videoWallType = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    videoWallType = new StoreNode(
                        VideoWallMenu.VideoWallType.ToID(),
                        GetDefaultValue(),
                        IsValidValue);

                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    // Same per-output layout as the wall position node: children "1" to
                    // model.Output(), each with two separate (0, 0) values.
                    videoWallType = new StoreNode("VIDEO_WALL_TYPE");
                    for (int number = 1; number <= model.Output(); number++)
                    {
                        StoreNode childNode = new StoreNode(number.ToString(),
                                                                new VideoWallType(0, 0),
                                                                IsValidValue,
                                                                new VideoWallType(0, 0)
                                                                );

                        videoWallType.Nodes.Add(childNode);
                    }
                    break;
                default:
                    throw new ArgumentException();
            }
            return videoWallType;
        }

        private static bool IsValidValue(object value)
        {
            // Only a VideoWallType passes; null and other types, including VideoWallPosition,
            // return false.
            if (!(value is VideoWallType))
            {
                Console.WriteLine("TypeIsNotMatch");
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                VideoWallType videoWallType = (VideoWallType)value;

                Console.WriteLine("Invalid1");
                // As for wall positions, (-2, -2) passes ahead of the 1 to 20 range applied to
                // each axis in Emulate mode.
                if (videoWallType.Horizontal == -2
                    && videoWallType.Vertical == -2)
                {
                    return true;
                }
                Console.WriteLine("Invalid2");

                if (videoWallType.Horizontal < 1)
                {
                    return false;
                }

                if (videoWallType.Vertical < 1)
                {
                    return false;
                }

                if (20 < videoWallType.Horizontal)
                {
                    return false;
                }

                if (20 < videoWallType.Vertical)
                {
                    return false;
                }
            }

            // Outside Emulate mode any VideoWallType passes, including (0, 0) and (21, 21).
            return true;
        }

        private static VideoWallType GetDefaultValue()
        {
            return new VideoWallType(1, 1);
        }
    }

    public class VideoPositionFactory
    {
        /// <summary>
        /// Only the LANLAREL01 models have a video position. The default is (0, 0).
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode videoPosition = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    videoPosition = new StoreNode(
                        VideoWallMenu.VideoPosition.ToID(),
                        GetDefaultValue(),
                        IsValidValue);

                    break;
                // FDX models have no video position and throw here, unlike the type and position
                // factories.
                default:
                    throw new ArgumentException();
            }
            return videoPosition;
        }

        private static bool IsValidValue(object value)
        {
            // Null and any type other than VideoPosition return false.
            if (!(value is VideoPosition))
            {
                Console.WriteLine("TypeIsNotMatch");
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                VideoPosition position = (VideoPosition)value;

                // Each axis must lie in -4000 to 4000 inclusive in Emulate mode: the default (0,
                // 0) passes and (-4001, 0) fails.
                if (position.Horizontal < -4000)
                {
                    return false;
                }

                if (4000 < position.Horizontal)
                {
                    return false;
                }

                if (position.Vertical < -4000)
                {
                    return false;
                }

                if (4000 < position.Vertical)
                {
                    return false;
                }
            }

            // Outside Emulate mode any VideoPosition passes without a range check.
            return true;
        }

        private static VideoPosition GetDefaultValue()
        {
            return new VideoPosition(0, 0);
        }

    }

    public class VideoSizeFactory
    {
        /// <summary>
        /// Only the LANLAREL01 models have a video size. The default is 1000 by 1000.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode videoSize = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    videoSize = new StoreNode(
                        VideoWallMenu.VideoSize.ToID(),
                        GetDefaultValue(),
                        IsValidValue);

                    break;
                // FDX models throw here too, so only the two LANLAREL_01 models can build the
                // whole video wall node.
                default:
                    throw new ArgumentException();
            }
            return videoSize;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is VideoSize))
            {
                Console.WriteLine("TypeIsNotMatch");
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                VideoSize size = (VideoSize)value;

                // Each axis must lie in 200 to 4000 inclusive in Emulate mode: the default 1000 by
                // 1000 passes, and 199 or 4001 on either axis fails.
                if (size.Horizontal < 200)
                {
                    return false;
                }

                if (4000 < size.Horizontal)
                {
                    return false;
                }

                if (size.Vertical < 200)
                {
                    return false;
                }

                if (4000 < size.Vertical)
                {
                    return false;
                }
            }

            // Outside Emulate mode any VideoSize passes, even one below 200.
            return true;
        }

        private static VideoSize GetDefaultValue()
        {
            return new VideoSize(1000, 1000);
        }

    }
}
