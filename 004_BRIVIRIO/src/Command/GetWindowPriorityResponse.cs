/*
 * Parses window priority (layer order) replies in two forms. GetWindowPriorityResponse handles
 * @GPR for MSD models: each parameter position is a layer and its value is a window number in 1
 * through 8. All of these pairs are gathered into one WindowPriorityGroup and dispatched once to
 * VIDEO_FUNCTION/WINDOW_PRIORTY/1. GetWindowPriorityResponse2 handles @GWP for FDX models: the
 * first parameter picks a window and the rest are per-layer values of -2 or 1 through 4. These are
 * dispatched as one group under MULTI_WINDOW/WINDOW_PRIORITY/<window>. Both forms check every
 * value before dispatching, so a rejected command sends nothing.
 */
using System;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
	//--- ウィンドウプライオリティ（レイヤー設定）の取得のクラス
	public class GetWindowPriorityResponse : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GPR"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//-----------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//-----------------------------------------------------------------------------------
		public GetWindowPriorityResponse(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is fixed here and decides whether Response parses or throws.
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

			switch(Model)
			{
				case ProductModel.MSD5_2:           //--- FALLTHROUGH
				case ProductModel.MSD6_2:           //--- FALLTHROUGH
				case ProductModel.MSD6_2S:          //--- FALLTHROUGH
				case ProductModel.MSD6_2P:                                             
					result = ResponseInMSD62Series(brivirioCommand);
					break;
				default:
					// Only MSD models are handled by this class; others get an exception.
					throw new ArgumentException();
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

			//--- レイヤー分だけループ
			int parametersCount = StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands);

			// Pairs are collected first and dispatched together, so a later bad value prevents any
			// update; with zero parameters, an empty group is still dispatched and Success
			// returned.
			var windowPriorityList = new List<WindowPriority>();
			// Layers are positions starting at 1; for example, parameters 3, 1, 2 give the
			// layer/window pairs (1,3), (2,1), (3,2).
			for(int layer = 1; layer <= parametersCount; layer++)
			{
				//--- コマンドのパラメータ部を数値に変換する
				int index = layer - 1;
				int windowId;
				if(int.TryParse(commands[index], out windowId) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- パラメータの範囲チェック
				if (windowId < 1 || 8 < windowId)
				{
					// Window numbers must be 1 through 8; a value of 0 or 9 rejects the whole
					// command.
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- ウィンドウプライオリティを作る
				var priority = new WindowPriority(layer, windowId);
				//--- リストに追加
				windowPriorityList.Add(priority);
			}

			//--- ウィンドウプライオリティリストを作る
			var group = new WindowPriorityGroup(windowPriorityList);

			//--- フラックスのパス文字列作成
			string path = BRIVIRIOAsidePath.CreatePath(
				new string[]
				{
					ProductID,
					"VIDEO_FUNCTION",
					"WINDOW_PRIORTY",
					"1"
				});

			//--- フラックスのメソッドを呼び出す
			Dispatcher.Dispatch(path, ((object)group));

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}

	//--- ウィンドウプライオリティ（レイヤー設定）の取得のクラス
	public class GetWindowPriorityResponse2 : IResponse
	{
		//--- プロダクトモデル取得
		public ProductModel Model { get; private set; }

		//--- ディスパッチャ
		private Dispatcher Dispatcher { get; set; }

		//--- プロダクトID
		private string _ProductID { get; set; }

		//--- コマンド形式
		public string CommandFormat { get { return "@GWP"; } }

		//--- プロダクトID
		public string ProductID { get { return _ProductID; } }

		//---------------------------------------------------------------------------------
		// 説明：コンストラクタ
		// 引数：unit ProductModelUnitインスタンス
		//       dispatcher フラックスメソッド
		// 戻値：void
		//---------------------------------------------------------------------------------
		public GetWindowPriorityResponse2(ProductModelUnit unit, Dispatcher dispatcher)
		{
			// Model is fixed here and decides whether Response parses or throws.
			Model = unit.ProductModel;
			_ProductID = unit.ProductID;
			Dispatcher = dispatcher;
		}

		//---------------------------------------------------------------------------------
		// 説明：入力解析
		// 引数：brivirioCommand 受信したコマンド
		// 戻値：ReceivedBRIVIRIOCommandResult 解析結果
		//---------------------------------------------------------------------------------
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
					// Only FDX models are handled by this class; others get an exception.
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

			// The count includes the leading window number, so there are parametersCount - 1 layer
			// values.
			int parametersCount = StringFormat.ConvertCommandToParameters(
				brivirioCommand,
				ref commands);

			//--- ウィンドウを選択する処理
			int windowId;
			// The first parameter selects the window and becomes the last path segment; for
			// example, 3 gives WINDOW_PRIORITY/3.
			if(int.TryParse(commands[0], out windowId) == false)
			{
				return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
			}

			//--- レイヤー設定用のリスト
			var windowPriorityList = new List<WindowPriority>();
			// Here layer equals the index into commands because commands[0] holds the window
			// number, so layer 1 reads commands[1]. With parameters 3, 2, -2 the list is (1,2),
			// (2,-2) for window 3; with only the window number, the list is empty but still
			// dispatched.
			for (int layer = 1; layer <= parametersCount - 1; layer++)
			{
				//--- コマンドのパラメータ部を数値に変換する
				int index = layer;
				int windowLayer;
				if(int.TryParse(commands[index], out windowLayer) == false)
				{
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- パラメータの範囲チェック
				if (windowLayer != -2 && (windowLayer < 1 || 4 < windowLayer))
				{
					// Each layer value must be -2 or 1 through 4; any other value returns
					// PARAMETER_ERROR before the group is built, so nothing is dispatched.
					return new ReceivedBRIVIRIOCommandResult(
						brivirioCommand,
						BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
				}

				//--- ウィンドウプライオリティを作る
				var priority = new WindowPriority(layer, windowLayer);
				//--- リストに追加
				windowPriorityList.Add(priority);
			}

			//--- ウィンドウプライオリティリストを作る
			var group = new WindowPriorityGroup(windowPriorityList);

			//--- フラックスのパス文字列作成
			string path = BRIVIRIOAsidePath.CreatePath(
							new string[]
							{
								ProductID,
								"MULTI_WINDOW",
								"WINDOW_PRIORITY",
								windowId.ToString()
							});

			//--- フラックスのメソッドを呼び出す
			Dispatcher.Dispatch(path, ((object)group));

			return new ReceivedBRIVIRIOCommandResult(
					brivirioCommand,
					BRIVIRIOCommandErrorCode.Success);
		}
	}
}
