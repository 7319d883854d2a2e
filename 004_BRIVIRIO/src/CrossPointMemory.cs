/*
 * Holds one input channel number per output, with an optional name, and turns it into store nodes
 * and text. Per entry, -1 shows as "--", 0 as Off and any other number as that input. CreateEntity
 * makes model.CrossPointMemory() children under "EDIT_CROSS_POINT". GetDefaultValue seeds each one
 * with one -1 per model output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace BRIVIRIO
{
	public class CrossPointMemory : IEnumerable<int>
	{
		public string Name { get; private set; }
		/// <summary>
		/// Index 0 holds output 1's channel. The list given to the constructor is stored without
		/// copying.
		/// </summary>
		List<int> VideoChannels { get; set; }

		public CrossPointMemory(List<int> videoChannels, string name = "")
		{
			this.VideoChannels = videoChannels;
			this.Name = name;
		}

		public int this[int index]
		{
			get { return VideoChannels[index]; }            
		}
		
		public IEnumerator<int> GetEnumerator()
		{
			return this.VideoChannels.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.VideoChannels.GetEnumerator();
		}

		public static StoreNode CreateEntity(ProductModel model)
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
					entity = new StoreNode("EDIT_CROSS_POINT");

					for (int index = 1; index <= model.CrossPointMemory(); index++)
					{
						entity.Nodes.Add(new StoreNode(index.ToString(), GetDefaultValue(model), IsValidValue, GetDefaultValue(model)));
					}

					break;

				default:
					throw new ArgumentException();
			}

			return entity;
		}

		public override string ToString()
        {
            // A value whose entries are all -1, or that has no entries at all, collapses to
            // "All:--".
            if (VideoChannels.All(s => s == -1))
            {
                return "All:--";
            }
            // Otherwise entries are numbered from 1 and joined with commas. [2, 0, -1] gives the
            // Out text, "1:", the In text and 2, then the Out text, "2:" and the Off text, then
            // the Out text and "3:--".
            return string.Join(",", VideoChannels.Select((s, index) =>
			{
                switch (s)
                {
                    case -1:
                        return Properties.Resources.Out + (index + 1).ToString() + ":--";
                    case 0:
                        return Properties.Resources.Out + (index + 1).ToString() + ":" + Properties.Resources.Off;

                    default:
                        return Properties.Resources.Out + (index + 1).ToString() + ":" + Properties.Resources.In + s.ToString();
                }

            }));
		}

		/// <summary>
		/// index is zero-based, so index 0 reads output 1. An index out of range throws
		/// ArgumentOutOfRangeException from the list indexer.
		/// </summary>
		public static string ChannelString(CrossPointMemory memory, int index)
		{
			var channel = memory[index];
            switch (channel)
            {
                case -1:
                    return "--";
                case 0:
                    return Properties.Resources.Off;

                default:
                    return Properties.Resources.In + channel.ToString();
            }
		}

		static bool IsValidValue(object value)
		{

			// The type check runs only in Emulate mode. In any other mode every value passes, null
			// included.
			if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
			{
				if (!(value is CrossPointMemory))
				{
					return false;
				}
			}

			return true;
		}

		// Crossa Point Menu는 All 신호가 있기 때문에 초기값은 -1을 출력해야 맞음
		public static CrossPointMemory GetDefaultValue(ProductModel model)
		{
			// The length follows model.Output(), while model.CrossPointMemory() sets how many of
			// these values CreateEntity makes.
			var cp = new CrossPointMemory(Enumerable.Repeat(-1, model.Output()).ToList(), "");
			return cp;
		}
	}
}
