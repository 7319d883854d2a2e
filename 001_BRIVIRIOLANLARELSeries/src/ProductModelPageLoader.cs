/*
 * Loads an XML file and returns its root element, paired with the root element's name as the key.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// プロダクトモデルページを読み込む機能です。
	/// </summary>
	internal class ProductModelPageLoader
	{
		/// <summary>
		/// プロダクトモデルページを読み込みます。
		/// </summary>
		/// <param name="path">プロダクトモデルページのパス。</param>
		/// <returns></returns>
		public KeyValuePair<string, XElement> Load( string path )
		{
			// XDocument.Load throws if the file is missing or is not well-formed XML.
			var xDocument = XDocument.Load( path );

			var pair = new KeyValuePair<string, XElement>( xDocument.Root.Name.ToString(), xDocument.Root );

			return pair;
		}
	}
}
