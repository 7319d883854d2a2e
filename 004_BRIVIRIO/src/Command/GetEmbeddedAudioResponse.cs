/*
 * Parses the @GAS reply for FDX models. Exactly two parameters, a target number and an embedded
 * audio output value, are checked, and the value is dispatched as APIData to a path chosen by the
 * range the target number falls in. Response selects the parser by the model captured in the
 * constructor. Each failure returns PARAMETER_ERROR before anything is dispatched, so a rejected
 * command changes nothing in the store.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
	//--- 埋め込みオーディオ出力情報の取得
	public class GetEmbeddedAudioResponse : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GAS"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//---------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//---------------------------------------------------------------------------------
		public GetEmbeddedAudioResponse(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is fixed here and selects the branch taken in Response.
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
					// Any model outside the FDX list gets an exception here, not a result code.
					throw new ArgumentException();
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

			//--- コマンドの文法チェック
			if(StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands) != 2)
			{
				// Any parameter count other than two, including zero, is rejected before either
				// value is parsed.
				return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- コマンドのウィンドウ番号部を数値に変換する
			int winaudioid;
			if (int.TryParse(commands[0], out winaudioid) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- コマンドのパラメータ部を数値に変換する
			int embAudioOut;
			if (int.TryParse(commands[1], out embAudioOut) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- パラメータの範囲チェック
			// 埋め込みオーディオ出力時、-2のときはWindow Audioの設定を使用
			// 1 - 64 : WindowAudio1 - 64
			// 301 - 312 : Single Mode AUDIO1 - 12
			// 501 - 532 : Triple Mode AUDIO1 - 32
			// 401 - 412 : Dual Mode Ch1 Audio1 - 12
			// 601 - 632 : Dual Mode Ch2 Audio1 - 32
			if(embAudioOut != -2)
			{
				// Apart from -2, the value must lie in 0 through 532, and this check is the same
				// whichever target range the first parameter falls in.
				if(embAudioOut < 0 || 532 < embAudioOut)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}
			}

			//--- フラックスのパス文字列作成
			string path = string.Empty;
			// Numbers 1 to 64 map directly onto OUTPUT_AUDIO_SETTINGS/EMBEDDED_AUDIO with the same
			// index.
			if(1 <= winaudioid && winaudioid <= 64)
			{
				path = BRIVIRIOAsidePath.CreatePath(
				new string[]
				{
						ProductID,
						"OUTPUT_AUDIO_SETTINGS",
						"EMBEDDED_AUDIO",
						winaudioid.ToString()
				});
			}
			else if(301 <= winaudioid && winaudioid <= 312)
			{
				// Numbers 301 to 312 map to AUDIO_DE-EMBEDDED 1 to 12 by subtracting 300; for
				// example, 305 becomes 5.
				path = BRIVIRIOAsidePath.CreatePath(
				new string[]
				{
						ProductID,
						"AUDIO_BOARD",
						"AUDIO_DE-EMBEDDED",
						(winaudioid - 300).ToString()
				});
			}
			else if(501 <= winaudioid && winaudioid <= 532)
			{
				// Numbers 501 to 532 map to AUDIO_DE-EMBEDDED 1 to 32 by subtracting 500, so their
				// indexes overlap those of the 301 range.
				path = BRIVIRIOAsidePath.CreatePath(
				new string[]
				{
						ProductID,
						"AUDIO_BOARD",
						"AUDIO_DE-EMBEDDED",
						(winaudioid - 500).ToString()
				});
			}
			else if(401 <= winaudioid && winaudioid <= 412)
			{
				// Numbers 401 to 412 are shifted past the first 32 entries: 405 becomes 405 - 400
				// + 32 = 37, so this range covers 33 to 44.
				path = BRIVIRIOAsidePath.CreatePath(
				new string[]
				{
						ProductID,
						"AUDIO_BOARD",
						"AUDIO_DE-EMBEDDED",
						((winaudioid - 400) + 32).ToString()
				});
			}
			else if(601 <= winaudioid && winaudioid <= 632)
			{
				// Numbers 601 to 632 use the same +32 offset and map to 33 to 64; for example, 610
				// becomes 42.
				path = BRIVIRIOAsidePath.CreatePath(
				new string[]
				{
						ProductID,
						"AUDIO_BOARD",
						"AUDIO_DE-EMBEDDED",
						((winaudioid - 600) + 32).ToString()
				});
			}
			else
			{
				// A target number outside every listed range, such as 0, 65 or 313, is rejected
				// here with nothing dispatched.
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- フラックスのメソッドを呼び出す
			var apidata = new APIData(path, embAudioOut);
			// There is a single dispatch, and it happens only after both values and the path are
			// settled.
			Dispatcher.Dispatch(apidata);

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}
}
