/*
 * Parses the @GWV reply and dispatches window visibility settings, with Response choosing the
 * command shape by model. MSD models send one value per window. Each is checked against the
 * WindowInvisible enum and dispatched, cast to that enum, to
 * VIDEO_FUNCTION/WINDOW_INVISIBLE/<window>. FDX models send exactly a window number and a value of
 * -2, 0 or 1, dispatched once as APIData to MULTI_WINDOW/WINDOW_ENABLE/<window>. Other models
 * throw.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
	//--- ウィンドウ不可視の取得のクラス
	public class GetWindowInvisibleResponse : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GWV"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//-----------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//-----------------------------------------------------------------------------------
		public GetWindowInvisibleResponse(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is fixed here and selects the MSD or FDX parser, or the exception.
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

			switch (Model)
			{
				case ProductModel.MSD5_2:           //--- FALLTHROUGH
				case ProductModel.MSD6_2:           //--- FALLTHROUGH
				case ProductModel.MSD6_2S:          //--- FALLTHROUGH
				case ProductModel.MSD6_2P:          
					result = ResponseInMSD62Series(brivirioCommand);
					break;
				case ProductModel.FDX_S16U:         //--- FALLTHROUGH
				case ProductModel.FDX_S16:        //--- FALLTHROUGH
				case ProductModel.FDX_S32U:         //--- FALLTHROUGH
				case ProductModel.FDX_S32:        //--- FALLTHROUGH
				case ProductModel.FDX_S08U:         //--- FALLTHROUGH
				case ProductModel.FDX_S08:        //--- FALLTHROUGH
				case ProductModel.FDX_S64U:         //--- FALLTHROUGH
				case ProductModel.FDX_S64:        
					result = ResponseInFDX2Series(brivirioCommand);
					break;
				default:
					// Models in neither list get an exception here instead of a result code.
					throw new System.ArgumentException();
			}

			return result;
		}

		//-----------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//-----------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
		{
			string[] commands = new string[256];

			// The count sets how many windows are handled; zero dispatches nothing and returns
			// Success.
			int parametersCount = StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands);

			for(int windowId = 1; windowId <= parametersCount; ++windowId)
			{
				//--- コマンドのパラメータ部を数値に変換する
				int windowInvisible;
				// Window k takes its value from commands[k - 1], so the window number is the
				// parameter's position.
				if(int.TryParse(commands[windowId - 1], out windowInvisible) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- ウィンドウ不可視の範囲チェック
				if(EnumHelper.ContainsValue(typeof(WindowInvisible), windowInvisible) == false)
				{
					// The check defers to EnumHelper.ContainsValue against the WindowInvisible
					// type, so the set of accepted values follows that enum instead of a fixed
					// range; a rejection here comes after earlier windows have already been
					// dispatched.
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- フラックスのパス文字列作成
				string path = BRIVIRIOAsidePath.CreatePath(
					new string[]
					{
							ProductID,
							"VIDEO_FUNCTION",
							"WINDOW_INVISIBLE",
							windowId.ToString()
					});

				//--- フラックスのメソッドを呼び出す
				Dispatcher.Dispatch(path, ((object)(WindowInvisible)windowInvisible));
			}

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}

		//-----------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//-----------------------------------------------------------------------------------
		public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
		{
			string[] commands = new string[256];

			//--- コマンドの文法チェック
			if(StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands) != 2)
			{
				// Two parameters are required, with the window number first and the value second.
				return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- コマンドのウィンドウ番号部を数値に変換する
			int windowId;
			// The window number goes into the path as parsed; for example, 12 becomes
			// WINDOW_ENABLE/12.
			if (int.TryParse(commands[0], out windowId) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- コマンドのパラメータ部を数値に変換する
			int channel;
			if (int.TryParse(commands[1], out channel) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- パラメータの範囲チェック
			if (channel != -2 && channel != 0 && channel != 1)
			{
				// Only -2, 0 and 1 pass, and on failure nothing has been dispatched yet.
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- フラックスのパス文字列作成
			string path = BRIVIRIOAsidePath.CreatePath(
				new string[]
				{
								ProductID,
								"MULTI_WINDOW",
								"WINDOW_ENABLE",
								windowId.ToString()
				});

			//--- フラックスのメソッドを呼び出す
			var apidata = new APIData(path, channel);
			// There is a single dispatch, carrying the raw int value, not the WindowInvisible cast
			// used in the MSD branch.
			Dispatcher.Dispatch(apidata);

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}
}
