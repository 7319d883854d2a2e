/*
 * Handles replies to the bitmap query commands of FDX_S series units and turns each reply into
 * state updates sent through a Dispatcher. Every class follows the same path. The constructor
 * captures the unit's model and product ID. Response routes the eight FDX_S models to
 * ResponseInFDX2Series and throws ArgumentException for any other model. That method splits the
 * reply with StringFormat.ConvertCommandToParameters, range-checks the integers and dispatches
 * APIData keyed by a path under BITMAP. A bad parameter ends the call with a PARAMETER_ERROR
 * result carrying the original reply; otherwise a Success result is returned. Classes that
 * dispatch inside their loop may already have sent earlier items when a later parameter fails.
 */
using System;
using System.Collections.Generic;
using BRIVIRIOFlux;
using BRIVIRIO.Command;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// Reads a device id followed by any number of aspect values and sends them together as one
    /// BitmapAspect under BITMAP/ASPECT/&lt;device id&gt;.
    /// </summary>
    public class GetBitmapAspectResponse2 : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        /// <summary>
        /// Set only in the constructor and never checked there, so an unsupported model is not
        /// refused at construction; instead, each call to Response throws.
        /// </summary>
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        /// <summary>
        /// Command prefix this handler reports through IResponse.
        /// </summary>
        public string CommandFormat { get { return "@GBT"; } }

        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Reads the unit's model and product ID once; the handler keeps these values and does not
        /// consult the unit again.
        /// </summary>
        public GetBitmapAspectResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        /// <summary>
        /// Picks the parser by model. The null initial value is never returned, because each model
        /// not listed falls to the default branch and throws.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("hhhhhhhhhhh");
            const int MONITOR_ASPECT = 0;
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // The first parameter is the device id. It is not range-checked and ends up as the
            // last path segment.
            if (!int.TryParse(parameters[0], out int device_id))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            List<int> bitmap_aspect_value_list = new List<int>();
            // Index 0 holds the device id, so values run from 1 to len - 1. For the reply 3,0,1,2,
            // len is 4, device_id is 3 and the list becomes [0, 1, 2]. With only a device id the
            // loop does not run and an empty BitmapAspect is dispatched.
            for (int i = MONITOR_ASPECT + 1; i <= len - 1; i++)
            {
                // A non-integer aspect value rejects the whole reply, not just that entry.
                if (!int.TryParse(parameters[i], out int bap_bitmap_aspect_value))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // Each aspect value must lie in -2..2 inclusive; the lower and upper checks are
                // separate but return the same error.
                if (-2 > bap_bitmap_aspect_value)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                System.Console.WriteLine("h1");
                if (bap_bitmap_aspect_value > 2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                System.Console.WriteLine("h2");
                bitmap_aspect_value_list.Add(bap_bitmap_aspect_value);
            }
            // Dispatch happens only after every value has passed, so a rejected reply sends
            // nothing.
            var data = new BitmapAspect(bitmap_aspect_value_list);
            // The path is the product ID captured at construction, then BITMAP, ASPECT and the
            // device id as text.
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "ASPECT", device_id.ToString()), data);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetBitmapBackgrooundColorResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        /// <summary>
        /// Same prefix as GetBitmapBackgrooundColorResponse2, which accepts several triples instead
        /// of one.
        /// </summary>
        public string CommandFormat { get { return "@GBB"; } }

        public string ProductID { get { return _ProductID; } }

        public GetBitmapBackgrooundColorResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            const int MONITOR_ASPECT = 0;
            const int COLOR_INDEX = 1;
            string[] parameters = new string[256];
            // The count must be exactly 4 (device id plus three channels). Any other count,
            // including a reply with extra triples, is rejected before anything is parsed.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 4)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // MONITOR_ASPECT is reused here as the position of the device id.
            if (!int.TryParse(parameters[MONITOR_ASPECT], out int device_id))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            List<RGBColor> rgb_list = new List<RGBColor>();
            // Channels sit at COLOR_INDEX + 0, +1 and +2, that is parameters 1 to 3. Each must be
            // an integer in -2..255; the reply 2,255,0,-1 passes and gives device 2 with (255, 0,
            // -1).
            if (!int.TryParse(parameters[COLOR_INDEX + 0], out int r))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (r < -2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (r > 255)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!int.TryParse(parameters[COLOR_INDEX + 1], out int g))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (g < -2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (g > 255)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!int.TryParse(parameters[COLOR_INDEX + 2], out int b))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (b < -2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (b > 255)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // The single colour is still wrapped in a list because BitmapBackgroundColor is
            // constructed from a list of RGBColor.
            RGBColor rgbcolor = new RGBColor(r, g, b);
            rgb_list.Add(rgbcolor);
            var data = new BitmapBackgroundColor(rgb_list);
            // The device id becomes the last path segment, so replies for different devices land
            // under different BACKGROUND_COLOR keys.
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "BACKGROUND_COLOR", device_id.ToString()), data);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetBitmapBackgrooundColorResponse2 : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GBB"; } }

        public string ProductID { get { return _ProductID; } }

        public GetBitmapBackgrooundColorResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            const int MONITOR_ASPECT = 0;
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (!int.TryParse(parameters[MONITOR_ASPECT], out int device_id))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            List<RGBColor> rgb_list = new List<RGBColor>();
            // The triple count is len / 3 with integer division, and index = (i - 1) * 3 + 1 skips
            // the device id at 0. For a device id and two triples, len is 7 and 7 / 3 = 2, so i =
            // 1 reads parameters 1-3 and i = 2 reads 4-6.
            for (int i = 1; i <= len / 3; i++)
            {
                int index = (i - 1) * 3 + 1;
                if (!int.TryParse(parameters[index], out int r))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // Each channel is held to the same -2..255 range as in the single-colour handler.
                if (r < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (r > 255)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                int index2 = index + 1;
                if (!int.TryParse(parameters[index2], out int g))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (g < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (g > 255)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                int index3 = index2 + 1;
                if (!int.TryParse(parameters[index3], out int b))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (b < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (b > 255)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                RGBColor rgbcolor = new RGBColor(r, g, b);
                rgb_list.Add(rgbcolor);
            }
            // Only reached when all triples are valid, so a bad channel in any triple discards the
            // whole list.
            var data = new BitmapBackgroundColor(rgb_list);
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "BACKGROUND_COLOR", device_id.ToString()), data);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetBitmapOutputResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GBM"; } }

        public string ProductID { get { return _ProductID; } }

        public GetBitmapOutputResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // i counts from 1 to form the path number while parameters[i - 1] reads the zero-based
            // slot. The reply 5,-1 sends 5 to BITMAP_OUTPUT/1 and -1 to BITMAP_OUTPUT/2; an empty
            // reply (len 0) returns Success with nothing sent.
            for (int i = 1; i <= len; i++)
            {
                if (!int.TryParse(parameters[i - 1], out int value))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // Only a lower bound of -2 is enforced; there is no upper bound.
                if (value < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // The plain int is dispatched rather than a wrapper object. Each value is sent as
                // soon as it passes, so a bad later parameter leaves earlier outputs already
                // updated.
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "BITMAP_OUTPUT", i.ToString()), value);
                this.Dispatcher.Dispatch(apiData);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetBitmapPositionResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GZP"; } }

        public string ProductID { get { return _ProductID; } }

        public GetBitmapPositionResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            for (int i = 1; i <= len; i++)
            {
                // A new one-element list is made on each pass, so every dispatched BitmapPosition
                // holds exactly one value rather than an accumulating list.
                List<int> bitmap_position_list = new List<int>();
                if (!int.TryParse(parameters[i - 1], out int bp_bitmap_position))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // Positions must lie in -2..4. A failure stops the loop after the earlier
                // positions have already been dispatched.
                if (bp_bitmap_position < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (bp_bitmap_position > 4)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                bitmap_position_list.Add(bp_bitmap_position);
                var data = new BitmapPosition(bitmap_position_list);
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "POSITION", i.ToString()), data);
                this.Dispatcher.Dispatch(apiData);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetBitmapPositionResponse2 : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GZP"; } }

        public string ProductID { get { return _ProductID; } }

        public GetBitmapPositionResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("ggggggggg");
            const int MONITOR_ASPECT = 0;
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (!int.TryParse(parameters[MONITOR_ASPECT], out int device_id))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            List<int> bitmap_position_list = new List<int>();
            // Same layout as the aspect reply: values run from index 1 to len - 1, each in -2..4.
            // The reply 2,0,4 sends [0, 4] to POSITION/2.
            for (int i = MONITOR_ASPECT + 1; i <= len - 1; i++)
            {
                if (!int.TryParse(parameters[i], out int bp_bitmap_position))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (bp_bitmap_position < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                System.Console.WriteLine("g1");
                if (bp_bitmap_position > 4)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                System.Console.WriteLine("g2");
                bitmap_position_list.Add(bp_bitmap_position);
            }
            // Built only after the loop completes, so one invalid position means nothing is
            // dispatched.
            var data = new BitmapPosition(bitmap_position_list);
            System.Console.WriteLine("g3");
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "POSITION", device_id.ToString()), data);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetStartupBitmapResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GPB"; } }

        public string ProductID { get { return _ProductID; } }

        public GetStartupBitmapResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // As in the output reply, the path number is 1-based while the parameter array is
            // 0-based. Values are dispatched one by one, so a failure at parameter n leaves the
            // first n - 1 already sent.
            for (int i = 1; i <= len; i++)
            {
                if (!int.TryParse(parameters[i - 1], out int value))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (value < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (value > 1)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "POWER_ON_BITMAP", i.ToString()), value);
                this.Dispatcher.Dispatch(apiData);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
