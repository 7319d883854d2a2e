/*
 * Routes payloads to handlers keyed by string: stores register their InvokeDispatch under their
 * ID, and Dispatch runs the handler whose key equals the payload's Type.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace BRIVIRIOFlux
{
  public class Dispatcher : IDispatcher
  {
    private Dictionary<string, Action<APIData>> InvokeDispatches { get; set; }

    public Dispatcher()
    {
      InvokeDispatches = new Dictionary<string, Action<APIData>>();
    }

    public void Dispatch(APIData payload)
    {
      foreach (KeyValuePair<string, Action<APIData>> pair in InvokeDispatches)
      {
        // Dictionary keys are unique, so at most one handler runs per dispatch.
        if (payload.Type == pair.Key)
        {
          InvokeDispatches[pair.Key].Invoke(payload);
          return;
        }
      }

      // Reached when no handler matches the Type, including when nothing is registered.
      throw new KeyNotFoundException(payload.Type);
    }

    public void Dispatch(string type, object data)
    {
      APIData payload = new APIData(type, data);
      Dispatch(payload);
    }

    public void Register(string id, Action<APIData> invokeDispatch)
    {
      // Add throws ArgumentException on a duplicate id, so two stores on one dispatcher cannot
      // share an ID.
      InvokeDispatches.Add(id, invokeDispatch);
    }

    public void Remove(string id)
    {
      InvokeDispatches.Remove(id);
    }

    public void Clear()
    {
      InvokeDispatches.Clear();
    }
  }
}
