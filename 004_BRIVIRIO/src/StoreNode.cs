/*
 * A node in a tree of settings values, identified by its full path: the IDs from the root down,
 * joined with commas. Subscribe registers InvokeDispatch with a Dispatcher under that path, for
 * the node and every descendant. A dispatched APIData is checked against the path and the node's
 * predicate, stored, and announced through ValueChanged. Build the tree through Nodes.Add before
 * calling Subscribe, because the path is computed from Parent at registration time.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO
{    
    public class StoreNode: IStore
    {   
        /// <summary>
        /// Set by Subscribe, and left null if Subscribe was given null.
        /// </summary>
        private Dispatcher Dispatcher { get; set; }

        private object Value { get; set; }

        private Predicate<object> Predicate { get; set; }

        /// <summary>
        /// Used by ToString: a Func&lt;object, string&gt; formats Value, while a Func&lt;string&gt;
        /// is ignored.
        /// </summary>
        private object Formatter { get; set; }

        public event EventHandler ValueChanged;

        public StoreNode Parent { get; private set; }

        public StoreNodeCollection  Nodes { get; private set; }

        public string ID { get; private set; }

        public object DefaultValue { get; private set; }

        public Func<object> DefaultFunc { get; private set; }

        public StoreNode(string id, 
            object initData = null, 
            Predicate<object> predicate = null, 
            object defaultValue = null, 
            object formatter = null, 
            Func<object> defaultFunc = null)
        {
            this.ID = id;
            this.Value = initData;
            this.Predicate = predicate;
            this.DefaultValue = defaultValue;
            this.Formatter = formatter;
            this.DefaultFunc = defaultFunc;
            Initialize();
        }

        /// <summary>
        /// An ID made from a number is its decimal text. This overload sets no DefaultValue, so it
        /// stays null.
        /// </summary>
        public StoreNode(int number, 
            object initData = null, 
            Predicate<object> predicate = null, 
            Func<object> defaultFunc = null
            ) :this(number.ToString(),initData,predicate,defaultFunc: defaultFunc)
        {
            
        }

        /// <summary>
        /// virtualValue is the value the node starts with; toValueFunction supplies the default
        /// when given.
        /// </summary>
        public StoreNode(string id,
            Predicate<object> predicate,
            object defaultValue,
            object virtualValue,
            Func<object> toValueFunction)
            : this(id, virtualValue, predicate, defaultValue, null, toValueFunction)
        {
        }

        public object GetValue()
        {   
            // An ICloneable value such as Resolution is returned through Clone(), which for
            // Resolution builds a new instance; other values are returned as stored.
            return SelectBaseObjectOrClone(this.Value);
        }
        
        public object GetDefaultValue()
        {
            // A default function, when set, takes precedence over DefaultValue.
            if( DefaultFunc != null )
            {
                return this.DefaultFunc.Invoke();
            }
            else
            {
                return this.DefaultValue;
            }
        }

        public bool CanSetValue(object value)
        {
            if (Predicate == null)
            {
                return true;
            }
            return Predicate.Invoke(value);
        }
        
        /// <summary>
        /// Resets from DefaultValue only, ignoring DefaultFunc. It does not check Predicate and
        /// does not raise ValueChanged.
        /// </summary>
        public void InitializeToValue()
        {
            this.Value = this.DefaultValue;
        }

        public virtual void InvokeDispatch(APIData payload)
        {
            string path = GetFulPath();
            // Makes sure the payload is addressed to this node's path; a mismatch is logged and
            // throws.
            if (payload.Type != path)
            {
                Console.WriteLine("Type:" + payload.Type + " FullPath:" + path);
                throw new ArgumentException();
            }

            // Checked before assignment, so a rejected value leaves the stored value unchanged.
            if( !CanSetValue(payload.Data) )
            {
                Console.WriteLine("ID;"+this.ID+",CanNotSetValue:" + payload.Data.ToString());
                throw new ArgumentException();
            }

            Console.WriteLine("Type:" + payload.Type + " Value:" + payload.Data.ToString());
            this.Value = payload.Data;

            // Subscribers receive the path and GetValue(), which is the cloned form for ICloneable
            // values.
            StoreEventArgs args = new StoreEventArgs(GetFulPath(), GetValue());

            if (ValueChanged != null)
            {
                ValueChanged(this, args);
            }

        }

        public virtual void Register(string fullPath, EventHandler callback)
        {
            if( GetFulPath() != fullPath )
            {
                throw new ArgumentException();
            }
            // Callbacks accumulate, so adding the same one twice makes it run twice per change.
            ValueChanged += callback;
        }

        public virtual void SetDefaultFunc(string fullPath, Func<object> defaultFunc)
        {
            if (GetFulPath() != fullPath)
            {
                throw new ArgumentException();
            }
            // Combines with any existing function. Invoking the combined delegate runs each
            // function, and GetDefaultValue gets the result of the one added last.
            DefaultFunc += defaultFunc;
        }

        public string GetFulPath()
        {
            string path = this.ID;
            if ( this.Parent != null )
            {
                // Recurses up to the root: a child "1" under root "A" gives "A,1".
                path = Parent.GetFulPath()+","+path;
            }
            return path;
        }

        public void Subscribe(Dispatcher initDispatcher)
        {
            this.Dispatcher =  initDispatcher;
            // A null dispatcher stops here, so the children are not subscribed.
            if( this.Dispatcher == null )
            {
                return;
            }
            
            string path = GetFulPath();
            Dispatcher.Register(path, InvokeDispatch);

            if( Nodes != null )
            {
                foreach(StoreNode node in Nodes )
                {
                    node.Subscribe(this.Dispatcher);
                }
            }
        }
        
        public List<StoreNode> GetChildNode()
        {
            List<StoreNode> childNodes = new List<StoreNode>();
            // Depth-first pre-order, excluding this node. For A with children 1 (which holds x)
            // and 2, the result is 1, x, 2.
            foreach (StoreNode node in Nodes)
            {
                childNodes.Add(node);
                childNodes.AddRange( node.GetChildNode() );
            }

            return childNodes;
        }

        

        internal void SetParent(StoreNode parent)
        {
            this.Parent = parent;
        }


        private void Initialize()
        {
            this.Nodes = new StoreNodeCollection(this);
        }
              
        private object SelectBaseObjectOrClone(object baseObject)
        {
            object returnValue = null;
            //参照型が使われていた場合はクローンを返す
            if (baseObject is ICloneable)
            {
                returnValue = ((ICloneable)baseObject).Clone();
            }
            //参照型でない場合は本体を返す
            else
            {
                returnValue = baseObject;
            }

            return returnValue;
        }

        public List<string> GetPathes()
        {
            var pathes = new List<string>();
            // Lists this node first, so the same tree gives "A", "A,1", "A,1,x", "A,2".
            pathes.Add(GetFulPath());
            if (Nodes != null)
            {
                foreach (StoreNode node in Nodes)
                {
                    pathes.AddRange(node.GetPathes());
                }
            }

            return pathes;
        }

        public override string ToString()
        {
            if( Value == null)
            {
                // With no value, this falls back to object.ToString, which gives the type name.
                return base.ToString();
            }
            else if (Formatter == null)
            {
                return Value.ToString();
            }
            else if (Formatter is Func<string>)
            {
                return Value.ToString();
            }
            else
            {
               // Any other formatter type fails this cast with InvalidCastException.
               return ((Func<object,string>)Formatter).Invoke(Value);
            }
        }
    }
}
