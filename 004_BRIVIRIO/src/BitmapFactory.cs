/*
 * Builds the default "BITMAP" store tree for the eight FDX models. It adds the output, background
 * colour, aspect, position and startup bitmap nodes as children in that order, and any other model
 * throws ArgumentException.
 */
using System;

namespace BRIVIRIO
{
	public class BitmapFactory
	{
		public static StoreNode CreateDefault(ProductModel model)
		{
			StoreNode entity = null;

			switch (model)
			{
				case ProductModel.FDX_S16U:
				case ProductModel.FDX_S16:
				case ProductModel.FDX_S32U:
				case ProductModel.FDX_S32:
				case ProductModel.FDX_S08U:
				case ProductModel.FDX_S08:
				case ProductModel.FDX_S64U:
				case ProductModel.FDX_S64:
					entity = CreateDefaultInFDX2Series(model);
					break;

				default:
					throw new ArgumentException();
			}

			return entity;
		}

		/// <summary>
		/// Each child factory switches on the model again, and this method adds no values of its
		/// own.
		/// </summary>
		static StoreNode CreateDefaultInFDX2Series(ProductModel model)
		{
			var entity = new StoreNode("BITMAP");

			entity.Nodes.Add(BitmapOutput.CreateEntity(model));
            entity.Nodes.Add(BitmapBackgroundColor.CreateEntity(model));
            entity.Nodes.Add(BitmapAspect.CreateEntity(model));
			entity.Nodes.Add(BitmapPosition.CreateEntity(model));
			entity.Nodes.Add(StartupBitmap.CreateEntity(model));

			return entity;
		}
	}

}
