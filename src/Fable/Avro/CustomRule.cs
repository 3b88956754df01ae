using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Fable.SimpleJson;

namespace Fable.Avro
{
    /// <summary>
    /// A custom rule writes a value of InstanceType in the form of TargetType through Serialize and
    /// reads it back through Deserialize. DefaultValue is the JSON value that stands in for it by
    /// default. Everything is held as given.
    /// </summary>
    [Serializable]
    public sealed class CustomRule
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Type RuleInstanceType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Type RuleTargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<object, object> SerializeFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<object, object> DeserializeFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Json RuleDefault;
        public Type InstanceType => RuleInstanceType;
        public Type TargetType => RuleTargetType;
        public FSharpFunc<object, object> Serialize => SerializeFunc;
        public FSharpFunc<object, object> Deserialize => DeserializeFunc;
        public Json DefaultValue => RuleDefault;
        public CustomRule(Type instanceType, Type targetType, FSharpFunc<object, object> serialize, FSharpFunc<object, object> deserialize, Json defaultValue)
        {
            this.RuleInstanceType = instanceType;
            this.RuleTargetType = targetType;
            this.SerializeFunc = serialize;
            this.DeserializeFunc = deserialize;
            this.RuleDefault = defaultValue;
        }
    }
}
