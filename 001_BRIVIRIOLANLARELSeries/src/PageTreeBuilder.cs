/*
 * Turns an XML page tree into a PageTree of CurrentNode objects. Build first reads the DEPENDENCY
 * child into a table that maps element names to integer counts. It then makes one top-level node
 * for each other child, named after the element with underscores replaced by spaces. Under each
 * top-level node, a Dependency child becomes that many numbered nodes. Each child of a SubMenu
 * becomes a named node whose own Dependency and SubMenu children are expanded the same way,
 * recursively, and children with other names are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// ページツリーを生成する機能です。
	/// </summary>
	internal class PageTreeBuilder
	{
		/// <summary>
		/// ページツリーを生成します。
		/// </summary>
		/// <param name="pageTreeElement">ページツリー。</param>
		/// <returns></returns>
		public PageTree Build( XElement pageTreeElement )
		{
			var nodes = new CurrentNodeCollection();

			// DEPENDENCY is a table, not a page category, so it is left out of the nodes. It must
			// still exist, because GetDependecy reads its children.
			var elements = pageTreeElement.Elements().Where( s => s.Name.ToString() != "DEPENDENCY" );

			// 依存関係を取得します。
			var dependecyTable = GetDependecy( pageTreeElement.Element( "DEPENDENCY" ) );

			// ページカテゴリーを走査します。
			foreach( var element in elements )
			{
				// Tag and title are the same string: OUTPUT_SETTINGS becomes OUTPUT SETTINGS.
				var tag = element.Name.ToString().Replace( "_", " " );
				var title = element.Name.ToString().Replace( "_", " " );

				var node = new CurrentNode( tag, title );

				node.Nodes.AddRange( this.GetLevel2PageElements( element, dependecyTable ) );

				nodes.Add( node );
			}

			return new PageTree( nodes );
		}

		/// <summary>
		/// ページカテゴリー第2層の要素を生成します。
		/// </summary>
		/// <param name="level1PageElement"></param>
		/// <param name="dependencyTable"></param>
		/// <returns></returns>
		private List<CurrentNode> GetLevel2PageElements( XElement level1PageElement, Dictionary<string, int> dependencyTable )
		{
			var nodes = new List<CurrentNode>();

			foreach( var element in level1PageElement.Elements() )
			{
				var xName = element.Name.ToString();

				// Names are matched case-sensitively, so only Dependency and SubMenu add nodes;
				// any other name adds nothing.
				switch( xName )
				{
					case "Dependency":
						this.AddDependecyNode( ref nodes, element, dependencyTable );
						break;

					case "SubMenu":
						this.AddSubMenuNode( ref nodes, element, dependencyTable );
						break;
				}
			}
			return nodes;
		}

		private void AddDependecyNode( ref List<CurrentNode> nodes, XElement element, Dictionary<string, int> dependencyTable )
		{
			var xName = element.Name.ToString();
			var xValue = element.Value;

			// The element text must be a key in the DEPENDENCY table, or KeyNotFoundException is
			// thrown.
			var length = dependencyTable[ xValue ];

			// For example, the text Input with a count of 3 adds nodes Input1, Input2 and Input3
			// with numbers 1 to 3. A count of 0 or less adds no nodes.
			for( var i = 1; i <= length; i++ )
			{
				var node = new CurrentNode( xValue + i.ToString(), i );
				nodes.Add( node );
			}
		}

		private void AddSubMenuNode( ref List<CurrentNode> nodes, XElement element, Dictionary<string, int> dependencyTable )
		{
			foreach( var e in element.Elements() )
			{
				var key = e.Name.ToString();

				// Every child name of a SubMenu must be listed under DEPENDENCY, or this lookup
				// throws KeyNotFoundException.
				var value = dependencyTable[ key ];

				var node = new CurrentNode( key, key );

				foreach( var c in e.Elements() )
				{
					var xName = c.Name.ToString();

					// A fresh list for each grandchild collects its expanded nodes, which are then
					// appended under this node. Because of this, a SubMenu inside a SubMenu nests
					// one level deeper each time.
					var n = new List<CurrentNode>();

					switch( xName )
					{
						case "Dependency":
							this.AddDependecyNode( ref n, c, dependencyTable );
							break;

						case "SubMenu":
							this.AddSubMenuNode( ref n, c, dependencyTable );
							break;
					}

					node.Nodes.AddRange( n );
				}

				nodes.Add( node );
			}
		}

		private Dictionary<string, int> GetDependecy( XElement dependencyElement )
		{
			var table = new Dictionary<string, int>();

			// dependencyElement is null when DEPENDENCY is absent, and this call then throws
			// NullReferenceException.
			foreach( var element in dependencyElement.Elements() )
			{
				var key = element.Name.ToString();
				// Counts must be integer text, or int.Parse throws FormatException. A repeated
				// element name makes Add throw ArgumentException.
				var value = int.Parse( element.Value );
				table.Add( key, value );
			}

			return table;
		}
	}
}
