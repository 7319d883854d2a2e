/*
 * Pairs a routing key with an arbitrary payload sent through the dispatcher.
 */
namespace BRIVIRIOFlux
{
  public class APIData
  {
    public string Type { get; private set; }
    public object Data { get; private set; }

    public APIData(string type, object data)
    {
      this.Type = type;
      this.Data = data;
    }
  }
}
