/*
 * Parses the @GAT reply and dispatches audio test tone settings, each made of a mode in 0 through
 * 2 and an output in 0 through 11. Response picks the parser by model. LANLAREL models send one
 * mode/output pair that is cast to Tone and Speaker, wrapped in a TestTone and dispatched as
 * APIData to the AudioMenu.TestTone path. MSD models send pairs for successive channels, and each
 * pair is dispatched as a TestPattern to AUDIO/TEST_TONE/<channel>.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
	//--- オーディオテストトーンの設定の取得
	public class GetTestToneResponse : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GAT"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//-----------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//-----------------------------------------------------------------------------------
		public GetTestToneResponse(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is set only here and selects between the LANLAREL and MSD parsers.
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

			// Only MSD and LANLAREL models are handled; any other model throws.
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
					ref commands) != 2)
			{
				// Exactly two parameters are required, with the mode first and the output second.
				return new ReceivedBRIVIRIOCommandResult(
										brivirioCommand,
										BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- コマンドのパラメータ部を数値に変換する
			int mode;
			if (int.TryParse(commands[0], out mode) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- パラメータの範囲チェック
			if (mode < 0)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			if (2 < mode)
			{
				// Together with the check above, this means mode must be 0, 1 or 2; 3 is rejected.
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- コマンドのパラメータ部を数値に変換する
			int output;
			if (int.TryParse(commands[1], out output) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- パラメータの範囲チェック
			if (output < 0)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			if (11 < output)
			{
				// Together with the negative check, output must be 0 through 11; for example, 12
				// fails here.
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			// The casts run only after both range checks, so Tone and Speaker receive values
			// already limited to 0 to 2 and 0 to 11.
			var testTone = new TestTone((Tone)mode, (Speaker)output);

			//--- フラックスのパス文字列作成
			string path = AudioMenuExtension.ToPath(
								AudioMenu.TestTone,
								ProductID,
								1);

			//--- フラックスのメソッドを呼び出す
			var apidata = new APIData(path, testTone);
			// The path index is fixed at 1, so this branch sets a single test tone entry with one
			// dispatch.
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

			// The raw count includes both halves of every pair.
			int parametersCount = StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands);

			// Parameters are taken in pairs and the count is halved with integer division, so 5
			// parameters give 2 channels and the fifth value is ignored; fewer than 2 parameters
			// dispatch nothing and return Success.
			for(int channel = 1; channel <= parametersCount / 2; ++channel)
			{
				//--- コマンドのパラメータ部を数値に変換する
				int mode;
				// Channel c reads its mode from commands[2c - 2] and its output from commands[2c -
				// 1]; for example, channel 2 uses commands[2] and commands[3].
				if(int.TryParse(commands[(channel - 1) * 2], out mode) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- パラメータの範囲チェック
				if(mode < 0 || 2 < mode)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- コマンドのパラメータ部を数値に変換する
				int output;
				if (int.TryParse(commands[(channel - 1) * 2 + 1], out output) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- パラメータの範囲チェック
				if(output < 0 || 11 < output)
				{
					// A failure here leaves earlier channels already dispatched, since each pair
					// is sent as soon as it passes its checks.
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
						"TEST_TONE",
						channel.ToString()
					});

				//--- フラックスのメソッドを呼び出す
				Dispatcher.Dispatch(path, (object)new TestPattern(mode, output));
			}

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}
}
