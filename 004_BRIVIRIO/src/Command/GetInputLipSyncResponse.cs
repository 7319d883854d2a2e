/*
 * Parses the @GLY reply for MSD models and dispatches one input lip sync value per parameter to
 * AUDIO/INPUT_LIP_SYNC, indexed by the parameter's 1-based position. Response routes by the model
 * captured in the constructor. Each value is dispatched as it passes its checks, so a bad value
 * partway through leaves the earlier inputs already dispatched.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
	public class GetInputLipSyncResponse : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GLY"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//---------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//---------------------------------------------------------------------------------
		public GetInputLipSyncResponse(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is fixed at construction and decides which branch Response takes.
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
				case ProductModel.MSD5_2:           //--- FALLTHROUGH
				case ProductModel.MSD6_2:           //--- FALLTHROUGH
				case ProductModel.MSD6_2S:          //--- FALLTHROUGH
				case ProductModel.MSD6_2P:          
					result = ResponseInMSD62Series(brivirioCommand);
					break;
				default:
					// Any model that is not MSD, FDX included, gets an exception instead of a
					// result code.
					throw new System.ArgumentException();
			}

			return result;
		}

		//--------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//--------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
		{
			string[] commands = new string[256];

			// With zero parameters the loop never runs, and Success is returned without any
			// dispatch.
			int parametersCount = StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands);

			// lipSyncId is both the loop counter and the path index; commands is zero-based, hence
			// the read from lipSyncId - 1.
			for(int lipSyncId = 1; lipSyncId <= parametersCount; ++lipSyncId)
			{
				//--- コマンドのパラメータ部を数値に変換する
				int lipSync;
				if(int.TryParse(commands[lipSyncId - 1], out lipSync) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- パラメータの範囲チェック
				if (lipSync != -2 && (lipSync < 0 || 256 < lipSync))
				{
					// The allowed values are -2 and 0 through 256; a value such as 257 or -1
					// aborts with PARAMETER_ERROR, and values accepted earlier stay dispatched.
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- フラックスのパス文字列作成
				string path = BRIVIRIOAsidePath.CreatePath(
					new string[]
					{
						ProductID,
						"AUDIO",
						"INPUT_LIP_SYNC",
						lipSyncId.ToString()
					});

				//--- フラックスのメソッドを呼び出す
				Dispatcher.Dispatch(path, (object)lipSync);
			}

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}
}
