using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Fable.SimpleJson;

namespace Fable.Avro
{
    /// <summary>
    /// Options for building schemas: the custom rules, a namespace and a flag, held as given.
    /// </summary>
    [Serializable]
    public sealed class SchemaOptions
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<CustomRule> Rules;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string NamespaceName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool FlagValue;
        public FSharpList<CustomRule> CustomRules => Rules;
        public string Namespace => NamespaceName;
        public bool Flag => FlagValue;
        public SchemaOptions(FSharpList<CustomRule> customRules, string @namespace, bool flag)
        {
            this.Rules = customRules;
            this.NamespaceName = @namespace;
            this.FlagValue = flag;
        }
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class SchemaModule
    {
        /// <summary>
        /// Some of a JSON string's text; None for any other JSON value.
        /// </summary>
        [Serializable]
        internal sealed class JsonToOptionalString : FSharpFunc<Json, FSharpOption<string>>
        {
            [DebuggerNonUserCode]
            internal JsonToOptionalString() { }
            public override FSharpOption<string> Invoke(Json json)
            {
                return json.IsJString ? FSharpOption<string>.Some(json.StringValue) : FSharpOption<string>.None;
            }
        }

        /// <summary>
        /// Maps each Json of a list through the function it was given and keeps the strings it
        /// yields, in order, leaving out the Nones.
        /// </summary>
        [Serializable]
        internal sealed class JsonStringsMapper : FSharpFunc<FSharpList<Json>, FSharpList<string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpFunc<Json, FSharpOption<string>> chooser;
            [DebuggerNonUserCode]
            internal JsonStringsMapper(FSharpFunc<Json, FSharpOption<string>> chooser)
            {
                this.chooser = chooser;
            }
            public override FSharpList<string> Invoke(FSharpList<Json> list)
            {
                return ListModule.Choose(chooser, list);
            }
        }
    }
}
