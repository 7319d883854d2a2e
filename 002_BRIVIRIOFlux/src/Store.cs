/*
 * Untyped counterpart of the generic store, plus the event args both raise. Each Store registers
 * InvokeDispatch under its ID, so Dispatch(ID, data) replaces the value with any object,
 * unchecked, and raises ValueChanged with the ID and a clone when the value is ICloneable.
 */
using System;

namespace BRIVIRIOFlux
{
  public class Store : IStore
  {
    public event EventHandler ValueChanged;

    public string ID { get; private set; }
    private Dispatcher Dispatcher { get; set; }
    private object Value { get; set; }

    public Store(string id, object initData, Dispatcher initDispatcher)
    {
      ID = id;
      Value = initData;
      this.Dispatcher = initDispatcher;
      Initialize();
    }

    private void Initialize()
    {
      Subscribe();
    }

    private void Subscribe()
    {
      if (Dispatcher == null)
        return;

      Dispatcher.Register(ID, InvokeDispatch);
    }

    public object GetValue()
    {
      return SelectBaseObjectOrClone(Value);
    }

    public void InvokeDispatch(APIData payload)
    {
      // A payload for another ID is rejected, since the store owns only its own key.
      if (payload.Type != ID)
        throw new ArgumentException();

      Value = payload.Data;
      StoreEventArgs se = new StoreEventArgs(ID, GetValue());

      if (ValueChanged != null)
        ValueChanged(this, se);
    }

    private object SelectBaseObjectOrClone(object baseObject)
    {
      object obj = null;
      if(baseObject is ICloneable)
      {
        obj = ((ICloneable)baseObject).Clone();
      }
      else
      {
        obj = baseObject;
      }

      return obj;
    }

    public void Register(string id, EventHandler callback)
    {
      // Rejects callbacks whose id doesn't match, e.g. Register("b", cb) on store "a" throws.
      if (ID != id)
        throw new ArgumentException();

      ValueChanged += callback;
    }
  }

  /// <summary>
  /// Carries the raising store's ID and the value as GetValue returned it.
  /// </summary>
  public class StoreEventArgs : EventArgs
  {
    public string SenderID { get; private set;}
    public object Value { get; private set;}

    public StoreEventArgs(string senderID, object value)
    {
      SenderID = senderID;
      Value = value;
    }
  }
}
