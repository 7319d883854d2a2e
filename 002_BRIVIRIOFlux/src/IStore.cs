/*
 * Untyped store contract: takes dispatched payloads, exposes its value, signals changes.
 */
using System;

namespace BRIVIRIOFlux
{
  public interface IStore
  {
    event EventHandler ValueChanged;

    void InvokeDispatch(APIData payload);
    object GetValue();
  }
}
