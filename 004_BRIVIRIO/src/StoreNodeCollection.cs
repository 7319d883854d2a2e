/*
 * The child list of a StoreNode. Adding a node makes the owner its parent, which fixes the node's
 * full path. Lookups by full path search this list and every descendant depth-first. Subscribe
 * passes a Dispatcher down to each child so the children register under those paths.
 */
using BRIVIRIOFlux;
using System;
using System.Collections;
using System.Collections.Generic;


namespace BRIVIRIO
{
    public class StoreNodeCollection : IEnumerable<StoreNode>
    {
        public StoreNode Owner { get; private set; }

        private List<StoreNode> Nodes { get; set; }

        private Dispatcher Dispatcher { get; set; }

        public StoreNodeCollection() :this(null,new List<StoreNode>())
        {
        }

        public StoreNodeCollection(StoreNode owner) : this(owner, new List<StoreNode>())
        {
        }

        public StoreNodeCollection(StoreNode owner, IEnumerable<StoreNode> values) 
        {
            this.Owner = owner;

            // Nodes passed in here are copied into a new list without SetParent, so they keep
            // whatever Parent they already had; only Add and AddRange set it.
            this.Nodes = new List<StoreNode>();

            this.Nodes.AddRange( values );
        }

        public void Add(string text)
        {
            // The new node has only an ID, with no value, predicate or default.
            StoreNode node = new StoreNode(text);
            Add(node);
        }

        public void Add(StoreNode node)
        {
            if( node == null){
                throw new ArgumentNullException();
            }

            node.SetParent( this.Owner );

            // IDs are not checked for duplicates, and FindNode returns the first match in list
            // order.
            this.Nodes.Add(node);
        }

        public void AddRange(IEnumerable<StoreNode> nodes)
        {
            if( nodes == null )
            {
                throw new ArgumentNullException();
            }

            foreach(StoreNode node in nodes)
            {
                Add(node);
            }
        }

        public object GetValue(string fullPath)
        {
            StoreNode node = FindNode(fullPath);

            if( node == null )
            {
                Console.WriteLine("KeyNotFound:" + fullPath);
                // A missing path is logged and throws KeyNotFoundException; GetDefaultValue and
                // InitializeToValue below do the same.
                throw new KeyNotFoundException();
            }
            else{
                return node.GetValue();
            }
        }

        public object GetDefaultValue(string fullPath)
        {
            StoreNode node = FindNode(fullPath);

            if( node == null )
            {
                Console.WriteLine("KeyNotFound:" + fullPath);
                throw new KeyNotFoundException();
            }

            return node.GetDefaultValue();
        }

        public void InitializeToValue(string fullPath)
        {
            StoreNode node = FindNode(fullPath);

            if (node == null)
            {
                Console.WriteLine("KeyNotFound:" + fullPath);
                throw new KeyNotFoundException();
            }

            node.InitializeToValue();
        }


        public StoreNode FindNode(string fullPath)
        {
            StoreNode findNode = null;
            

            foreach( var node in Nodes )
            {
                // GetFulPath walks up the parents on every comparison. When a node is not the
                // target, its subtree is searched before the next sibling, and the first hit ends
                // the loop; null means no match anywhere below.
                if( node.GetFulPath() == fullPath )
                {
                    findNode = node;
                }
                else
                {
                   findNode = node.Nodes.FindNode(fullPath);
                }
                
                if( findNode != null )
                {
                    break;
                }
            }

            return findNode;
        }

        public void Register(string id, EventHandler callback)
        {
            foreach( var node in this.Nodes)
            {
                // Matches only the bare ID of direct children, not a full path, and attaches the
                // callback to every child with that ID; if nothing matches, nothing happens.
                if( node.ID == id)
                {
                    node.ValueChanged += callback;
                }
            }
        }

        public void Subscribe(Dispatcher initDispatcher)
        {
            // The dispatcher is kept, and each child subscribes itself and its own children.
            this.Dispatcher = initDispatcher;
            foreach( StoreNode node in Nodes )
            {
                node.Subscribe(initDispatcher);
            }
        }

        public IEnumerator<StoreNode> GetEnumerator()
        {
            return ((IEnumerable<StoreNode>)Nodes).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<StoreNode>)Nodes).GetEnumerator();
        }
    }
}
