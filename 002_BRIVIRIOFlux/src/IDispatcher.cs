/*
 * Contract for registering handlers by id and dispatching payloads to them.
 */
using System;

namespace BRIVIRIOFlux
{
  public interface IDispatcher
  {
    void Register(string id, Action<APIData> invokeDispatch);
    void Dispatch(APIData payload);
  }
}
