/*
 * Contract for attaching change callbacks, keyed by the publisher's id.
 */
using System;

namespace BRIVIRIOFlux
{
  public interface IPublisher
  {
    void Register(string id, EventHandler callback);
  }
}
