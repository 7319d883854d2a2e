/*
 * Parses the @GMD reply and dispatches multi-channel audio output settings, with Response choosing
 * one of two command shapes by model. LANLAREL models send a single value in 0 through 9. That
 * value goes, as APIData, to the path built by AudioMenuExtension.ToPath for AudioMenu.MultiAudio
 * with index 1. MSD models send one value per channel in 0 through 8, and each is dispatched to
 * AUDIO/MULTI_AUDIO/<channel> as soon as it passes its checks.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
	//--- マルチチャンネルオーディオ出力の取得
	public class GetMultiChannelAudioOutputResponse : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GMD"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//-----------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//-----------------------------------------------------------------------------------
		public GetMultiChannelAudioOutputResponse(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is fixed here and picks between the LANLAREL and MSD parsers.
			Model = unit.ProductModel;
			_ProductID = unit.ProductID;
			Dispatcher = dispatcher;
		}

		//-----------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//-----------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
		{
			ReceivedBRIVIRIOCommandResult result = null;

			// MSD models send one value per channel, LANLAREL models a single value; any other model
			// throws.
			switch(Model)
			{
				case ProductModel.MSD5_2:           //--- FALLTHROUGH
				case ProductModel.MSD6_2:           //--- FALLTHROUGH				
				case ProductModel.MSD6_2S:          //--- FALLTHROUGH
				case ProductModel.MSD6_2P:          
					result = ResponseInMSD62Series(brivirioCommand);
					break;

				case ProductModel.LANLAREL_01UHD:	//--- FALLTHROUGH
				case ProductModel.LANLAREL_01HD:	
					result = ResponseInLANLAREL01UHD(brivirioCommand);
					break;

				default:
					throw new System.ArgumentException();
			}
			
			return result;
		}

		//-----------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		//-----------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
		{
			string[] commands = new string[256];

			//--- コマンドの文法チェック
			if (StringFormat.ConvertCommandToParameters(
					brivirioCommand,
					ref commands) != 1)
			{
				// Exactly one parameter is required; a command with two values or with none is
				// rejected without dispatching.
				return new ReceivedBRIVIRIOCommandResult(
										brivirioCommand,
										BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- コマンドのパラメータ部を数値に変換する
			int channel;
			if (int.TryParse(commands[0], out channel) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- パラメータの範囲チェック
			if (channel < 0)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			if (9 < channel)
			{
				// Together with the negative check above, this limits the accepted range to 0
				// through 9; 10 is the first value rejected.
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- フラックスのパス文字列作成
			string path = AudioMenuExtension.ToPath(
							AudioMenu.MultiAudio,
							ProductID,
							1);

			//--- フラックスのメソッドを呼び出す
			var apidata = new APIData(path, channel);
			// Unlike the MSD branch, the value is wrapped in APIData and sent in a single
			// dispatch, with the path index fixed at 1.
			Dispatcher.Dispatch(apidata);

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}

		//-----------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//-----------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
		{
			string[] commands = new string[256];

			// The count drives the loop; with zero parameters, nothing is dispatched and Success
			// is returned.
			int parametersCount = StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands);

			for(int channel = 1; channel <= parametersCount; ++channel)
			{
				//--- コマンドのパラメータ部を数値に変換する
				int output;
				// commands is zero-based while channels start at 1, so channel 3 reads
				// commands[2].
				if(int.TryParse(commands[channel - 1], out output) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- パラメータの範囲チェック
				if(output < 0 || 8 < output)
				{
					// The MSD range is 0 through 8, one lower at the top than the LANLAREL branch,
					// and a failure here leaves earlier channels already dispatched.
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
						"MULTI_AUDIO",
						channel.ToString()
					});

				//--- フラックスのメソッドを呼び出す
				Dispatcher.Dispatch(path, (object)output);
			}

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}
}
