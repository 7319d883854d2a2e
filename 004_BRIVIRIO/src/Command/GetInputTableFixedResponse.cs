/*
 * Parses an input table fixed reply for MSD62 models. Unlike the per-input handlers, it reads
 * exactly five parameters: the first picks the input number, and the other four are range-checked,
 * cast to enum values and combined into one InputTableFixed. That object is dispatched once to the
 * INPUT_TABLE_FIXED path for that input. Because every check runs before the single dispatch, a
 * PARAMETER_ERROR result means nothing was dispatched.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetInputTableFixedResponse : IResponse
    {
        /// <summary>
        /// コマンドに対応する製品のモデル名
        /// </summary>
        public ProductModel Model { get; private set; }
        /// <summary>
        /// カレントスレッドにパスを送るための待ち行列
        /// </summary>
        private Dispatcher Dispatcher { get; set; }
        /// <summary>
        /// プロダクトID
        /// </summary>
        private string _ProductID { get; set; }

        /// <summary>
        /// コマンドのフォーマット
        /// </summary>
        public string CommandFormat { get { return "@GIN"; } }
        /// <summary>
        /// プロダクトID
        /// </summary>
        public string ProductID { get { return _ProductID; } }

        /// <summary>
        /// Model and product ID are taken from the unit once; ProductID is the first path segment.
        /// </summary>
        public GetInputTableFixedResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;
            // Only the four MSD62 models reach the parser; any other model throws
            // ArgumentException.
            switch (this.Model)
            {
                case ProductModel.MSD6212N:
                case ProductModel.MSD6208N:
                case ProductModel.MSD6204N:
                case ProductModel.MSD6201N:
                    ret = ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return ret;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            //パース
            string[] param = new string[256];
            // param is filled from index 0; prmCnt must then be exactly 5, so a reply with four or
            // six values is rejected.
            int prmCnt = StringFormat.ConvertCommandToParameters(brivirioCommand, ref param);

            //prmCnt不正
            if (5 != prmCnt) { return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR); }

            // num1 is only checked for being numeric; it is never range-checked and becomes the
            // input number in the path as it stands.
            int num1;
            if (!int.TryParse(param[0], out num1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int num2;
            // num2 and num3 are each limited to -2 through 200 by the checks below.
            if (!int.TryParse(param[1], out num2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int num3;
            if (!int.TryParse(param[2], out num3)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int num4;
            // num4 and num5 are each limited to -2 through 1 by the checks below.
            if (!int.TryParse(param[3], out num4)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int num5;
            if (!int.TryParse(param[4], out num5)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            //Enum的には-1と2も渡せるが、製品上は1~200と1~2
            if(num2 < -2)                   return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // Each check rejects only its own side of the range, so the lower and upper tests
            // together form the -2 to 200 window for num2.
            if(200 < num2)                  return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if(num3 < -2)                   return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if(200 < num3)                  return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if(num4 < -2)                   return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // Upper bound 1 for num4, so 2 is rejected even though -2 to 1 pass.
            if(1 < num4)                   return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if(num5 < -2)                   return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if(1 < num5)                   return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            //parse
            InputTableFixed fix = new InputTableFixed((InputTableFixedType)num2, (InputTableFixedAspectType)num3, (InputTableFixedAnalogType)num4, (InputTableFixedAudioType)num5); ;

            //製品へのパスの作成
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "INPUT_SETTINGS", "INPUT_TABLE_FIXED", $"{num1}" });
            //ディスパッチャにパスと値を渡す
            Dispatcher.Dispatch(path, fix);

            // Reached only when all five parameters passed, e.g. "3,10,2,0,1" dispatches
            // InputTableFixed(10, 2, 0, 1 cast to their enums) under input 3.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
