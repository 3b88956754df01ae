using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Fable.Avro
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class JsonSerde
    {
        /// <summary>
        /// Options for writing JSON: the custom rules, held as given.
        /// </summary>
        [Serializable]
        public sealed class SerializationOptions
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpList<CustomRule> Rules;
            public FSharpList<CustomRule> CustomRules => Rules;
            public SerializationOptions(FSharpList<CustomRule> customRules)
            {
                this.Rules = customRules;
            }
        }

        /// <summary>
        /// Options for reading JSON: the custom rules, a namespace, and a flag that relaxes
        /// field-name matching when reading; all held as given.
        /// </summary>
        [Serializable]
        public sealed class DeserializationOptions
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpList<CustomRule> Rules;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string NamespaceName;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool RelaxedNames;
            public FSharpList<CustomRule> CustomRules => Rules;
            public string Namespace => NamespaceName;
            public bool RelaxedFieldNames => RelaxedNames;
            public DeserializationOptions(FSharpList<CustomRule> customRules, string @namespace, bool relaxedFieldNames)
            {
                this.Rules = customRules;
                this.NamespaceName = @namespace;
                this.RelaxedNames = relaxedFieldNames;
            }
        }
    }
}
