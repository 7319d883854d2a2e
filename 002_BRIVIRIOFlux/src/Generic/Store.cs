/*
 * Holds one typed value changed only by dispatched payloads: the constructor registers
 * InvokeDispatch under ID, so Dispatch(ID, data) swaps the value and raises OnValueChanged with
 * StoreEventArgs.
 */
using System;

namespace BRIVIRIOFlux.Generic
{
  public class Store<T> : IStore<T>, IPublisher
  {
    public event EventHandler OnValueChanged;

    public string ID { get; private set; }
    private Dispatcher Dispatcher { get; set; }
    private T Value { get; set; }

    public Store(string id, T initData, Dispatcher initDispatcher)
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
      // With no dispatcher, updates come only from calling InvokeDispatch directly.
      if (Dispatcher == null)
        return;

      Dispatcher.Register(ID, InvokeDispatch);
    }

    public T GetValue()
    {
      // ICloneable values come back as clones; others as the stored reference.
      return (T)SelectBaseObjectOrClone(Value);
    }

    public void InvokeDispatch(APIData payload)
    {
      if (payload.Type != ID)
        throw new ArgumentException();
      // Null passes; any other data must be a T.
      if(payload.Data != null && !(payload.Data is T))
        throw new ArgumentException();

      Value = (T)payload.Data;
      StoreEventArgs se = new StoreEventArgs(ID, GetValue());

      if (OnValueChanged != null)
        OnValueChanged(this, se);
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
      // Callbacks attach only when id equals this store's ID.
      if (ID != id)
        throw new ArgumentException();

      OnValueChanged += callback;
    }
  }
}
