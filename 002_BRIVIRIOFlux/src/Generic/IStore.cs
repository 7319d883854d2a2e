/*
 * Typed store contract: takes dispatched payloads, exposes its value, signals changes.
 */
using System;

namespace BRIVIRIOFlux.Generic
{
  public interface IStore<T>
  {
    event EventHandler OnValueChanged;

    void InvokeDispatch(APIData payload);
    T GetValue();
  }
}
