/*
 * Builds a write-options and a read-options object once, from the same buidInRules collection, and
 * keeps them in static fields beside a static Counter that starts at zero.
 */
using System.Diagnostics;
namespace App
{
  internal static class JsonSerde
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Fable.Avro.JsonSerde.SerializationOptions WriteOptions;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Fable.Avro.JsonSerde.DeserializationOptions ReadOptions;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static System.Int32 Counter;
    /// <summary>
    /// Runs before the first access to any JsonSerde field, so both options objects exist before
    /// use.
    /// </summary>
    static JsonSerde()
    {
      JsonSerde.WriteOptions = new Fable.Avro.JsonSerde.SerializationOptions(Fable.Avro.CustomRuleModule.buidInRules);
      JsonSerde.ReadOptions = new Fable.Avro.JsonSerde.DeserializationOptions(Fable.Avro.CustomRuleModule.buidInRules, "Fable.Avro.JsonSerde", true);
    }
  }
}
