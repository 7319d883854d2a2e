/*
 * Parses the reply to the @GAW command for FDX models and pushes each audio stable wait value into
 * the flux store through the dispatcher. The constructor takes the model, product ID and
 * dispatcher from the unit. Response picks the parser by model, and ResponseInFDX2Series splits
 * the command, checks each parameter and dispatches it under a path keyed by its 1-based position.
 * Values are dispatched one at a time as they pass, so an error on a later parameter leaves the
 * earlier ones already dispatched.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
	//--- 音声安定時間の設定の取得クラス
	public class GetAudioStableWaitResponse : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GAW"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//---------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//---------------------------------------------------------------------------------
		public GetAudioStableWaitResponse(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is set only here and decides which parser Response uses.
			Model = unit.ProductModel;
			_ProductID = unit.ProductID;
			Dispatcher = dispatcher;
		}

		//--------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//--------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
		{
			ReceivedBRIVIRIOCommandResult result = null;

			switch(Model)
			{          
				case ProductModel.FDX_S16U:     //--- FALLTHROUGH
				case ProductModel.FDX_S16:    //--- FALLTHROUGH
				case ProductModel.FDX_S32U:     //--- FALLTHROUGH
				case ProductModel.FDX_S32:    //--- FALLTHROUGH
				case ProductModel.FDX_S08U:     //--- FALLTHROUGH
				case ProductModel.FDX_S08:    //--- FALLTHROUGH
				case ProductModel.FDX_S64U:     //--- FALLTHROUGH
				case ProductModel.FDX_S64:
					result = ResponseInFDX2Series(brivirioCommand);
					break;
				default:
					// Models outside the FDX list have no parser for this command, so the call
					// fails with an exception instead of a result code.
					throw new System.ArgumentException();
			}

			return result;
		}

		//--------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//--------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
		{
			string[] commands = new string[256];

			// The return value is the number of parameters placed in commands; a count of zero
			// skips the loop, dispatches nothing and returns Success.
			int parametersCount = StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands);

			// The loop index is also the input number in the path, so parameter k goes to
			// AUDIO_STABLE_WAIT/k; the third value lands on index 3 and reads commands[2].
			for(int audioStableWaitId = 1; audioStableWaitId <= parametersCount; ++audioStableWaitId)
			{
				//--- コマンドのパラメータ部を数値に変換する
				int audioStableWait;
				if(int.TryParse(commands[audioStableWaitId - 1], out audioStableWait) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- パラメータの範囲チェック
				if (audioStableWait != -1 && audioStableWait != -2 &&
					(audioStableWait < 0 || 3 < audioStableWait))
				{
					// The accepted values are -2, -1 and 0 through 3; a value such as 4 or -3 ends
					// the whole command here with PARAMETER_ERROR.
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- フラックスのパス文字列作成
				string path = BRIVIRIOAsidePath.CreatePath(
					new string[]
					{
						ProductID,
						"INPUT_AUDIO_SETTINGS",
						"AUDIO_STABLE_WAIT",
						audioStableWaitId.ToString()
					});

				//--- フラックスのメソッドを呼び出す
				Dispatcher.Dispatch(path, (object)audioStableWait);
			}

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}
}
