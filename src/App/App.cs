/*
 * Supplies structural hashing and equality for the Fable.Avro Schema union, dispatching on the
 * case tag and delegating to each case's payload, plus default schema options built from one
 * built-in Uri rule. The hash and the two equality methods switch over the same six payload cases;
 * any other tag is treated as a case without a payload. The static constructor of SchemaEquality
 * reads CustomRuleModule.buidInRules, which reads BuiltInRules.Rules, so BuiltInRules is
 * initialized before DefaultOptions is built.
 */
using Fable.Avro;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Fable.SimpleJson;
using Microsoft.FSharp.Collections;
namespace App {internal static class SchemaEquality{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]internal static readonly SchemaOptions DefaultOptions;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]internal static readonly FSharpFunc<FSharpList<Json>, FSharpList<string>> JsonListToStrings;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]internal static int HashCounter;
/// <summary>
/// Each payload case starts from its tag number and mixes it with the payload hash as -1640531527 +
/// (payloadHash + (tag&lt;&lt;6) + (tag&gt;&gt;2)); for tag 1 that adds 64, for tag 4 it adds 257,
/// so equal payloads under different cases still hash differently. Union hashes its Schema array
/// element by element through the given comparer.
/// </summary>
internal static int GetSchemaHashCode(IEqualityComparer comp, Fable.Avro.Schema @this, Unit unitVar){int num;
switch(@this.Tag){
case Fable.Avro.Schema.Tags.Record:
{Fable.Avro.Schema.Record @this_1=(Fable.Avro.Schema.Record)@this;num=Fable.Avro.Schema.Tags.Record;num=-1640531527+(@this_1.item.GetHashCode(comp)+((num<<6)+(num>>2)));return num;}
case Fable.Avro.Schema.Tags.Enum:
{Fable.Avro.Schema.Enum @this_2=(Fable.Avro.Schema.Enum)@this;num=Fable.Avro.Schema.Tags.Enum;num=-1640531527+(@this_2.item.GetHashCode(comp)+((num<<6)+(num>>2)));return num;}
case Fable.Avro.Schema.Tags.Array:
{Fable.Avro.Schema.Array @this_3=(Fable.Avro.Schema.Array)@this;num=Fable.Avro.Schema.Tags.Array;num=-1640531527+(@this_3.item.GetHashCode(comp)+((num<<6)+(num>>2)));return num;}
case Fable.Avro.Schema.Tags.Map:
{Fable.Avro.Schema.Map @this_4=(Fable.Avro.Schema.Map)@this;num=Fable.Avro.Schema.Tags.Map;num=-1640531527+(@this_4.item.GetHashCode(comp)+((num<<6)+(num>>2)));return num;}
case Fable.Avro.Schema.Tags.Union:
{Fable.Avro.Schema.Union @this_5=(Fable.Avro.Schema.Union)@this;num=Fable.Avro.Schema.Tags.Union;num=-1640531527+(LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Fable.Avro.Schema[]>(comp, @this_5.item)+((num<<6)+(num>>2)));return num;}
case Fable.Avro.Schema.Tags.Fixed:
{Fable.Avro.Schema.Fixed @this_6=(Fable.Avro.Schema.Fixed)@this;num=Fable.Avro.Schema.Tags.Fixed;num=-1640531527+(@this_6.item.GetHashCode(comp)+((num<<6)+(num>>2)));return num;}
default:
// Cases without a payload hash to their raw tag, so two such values of the same case always share
// a hash.
return @this._tag;}
}
internal static bool SchemaEqualsWithComparer(Fable.Avro.Schema @this, Fable.Avro.Schema that, IEqualityComparer comp, Unit unitVar){switch(@this.Tag){
case Fable.Avro.Schema.Tags.Record:
{Fable.Avro.Schema.Record @this_1=(Fable.Avro.Schema.Record)@this;Fable.Avro.Schema.Record that_1=(Fable.Avro.Schema.Record)that;return @this_1.item.Equals(that_1.item, comp);}
case Fable.Avro.Schema.Tags.Enum:
{Fable.Avro.Schema.Enum @this_2=(Fable.Avro.Schema.Enum)@this;Fable.Avro.Schema.Enum that_2=(Fable.Avro.Schema.Enum)that;return @this_2.item.Equals(that_2.item, comp);}
case Fable.Avro.Schema.Tags.Array:
{Fable.Avro.Schema.Array @this_3=(Fable.Avro.Schema.Array)@this;Fable.Avro.Schema.Array that_3=(Fable.Avro.Schema.Array)that;return @this_3.item.Equals(that_3.item, comp);}
case Fable.Avro.Schema.Tags.Map:
{Fable.Avro.Schema.Map @this_4=(Fable.Avro.Schema.Map)@this;Fable.Avro.Schema.Map that_4=(Fable.Avro.Schema.Map)that;return @this_4.item.Equals(that_4.item, comp);}
case Fable.Avro.Schema.Tags.Union:
{Fable.Avro.Schema.Union @this_5=(Fable.Avro.Schema.Union)@this;Fable.Avro.Schema.Union that_5=(Fable.Avro.Schema.Union)that;return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Fable.Avro.Schema[]>(comp, @this_5.item, that_5.item);}
case Fable.Avro.Schema.Tags.Fixed:
{Fable.Avro.Schema.Fixed @this_6=(Fable.Avro.Schema.Fixed)@this;Fable.Avro.Schema.Fixed that_6=(Fable.Avro.Schema.Fixed)that;return @this_6.item.Equals(that_6.item, comp);}
default:
// With the tag match guaranteed by the caller, two payload-less values of the same case are equal.
return true;}
}
/// <summary>
/// Returns false for a null obj or a different tag before any cast, which makes it usable directly
/// from an Equals override; matching cases then compare payloads with their own Equals.
/// </summary>
internal static bool SchemaEqualsStructural(Fable.Avro.Schema @this, Fable.Avro.Schema obj, Unit unitVar){if(obj!=null){if(@this._tag==obj._tag){switch(@this.Tag){
case Fable.Avro.Schema.Tags.Record:
{Fable.Avro.Schema.Record @this_1=(Fable.Avro.Schema.Record)@this;Fable.Avro.Schema.Record that=(Fable.Avro.Schema.Record)obj;return @this_1.item.Equals(that.item);}
case Fable.Avro.Schema.Tags.Enum:
{Fable.Avro.Schema.Enum @this_2=(Fable.Avro.Schema.Enum)@this;Fable.Avro.Schema.Enum that_1=(Fable.Avro.Schema.Enum)obj;return @this_2.item.Equals(that_1.item);}
case Fable.Avro.Schema.Tags.Array:
{Fable.Avro.Schema.Array @this_3=(Fable.Avro.Schema.Array)@this;Fable.Avro.Schema.Array that_2=(Fable.Avro.Schema.Array)obj;return @this_3.item.Equals(that_2.item);}
case Fable.Avro.Schema.Tags.Map:
{Fable.Avro.Schema.Map @this_4=(Fable.Avro.Schema.Map)@this;Fable.Avro.Schema.Map that_3=(Fable.Avro.Schema.Map)obj;return @this_4.item.Equals(that_3.item);}
case Fable.Avro.Schema.Tags.Union:
{Fable.Avro.Schema.Union @this_5=(Fable.Avro.Schema.Union)@this;Fable.Avro.Schema.Union that_4=(Fable.Avro.Schema.Union)obj;return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Fable.Avro.Schema[]>(@this_5.item, that_4.item);}
case Fable.Avro.Schema.Tags.Fixed:
{Fable.Avro.Schema.Fixed @this_6=(Fable.Avro.Schema.Fixed)@this;Fable.Avro.Schema.Fixed that_5=(Fable.Avro.Schema.Fixed)obj;return @this_6.item.Equals(that_5.item);}
default:
return true;}
}return false;}return false;}
/// <summary>
/// DefaultOptions is built from the built-in rule list; JsonListToStrings wraps
/// JsonToOptionalString in JsonStringsMapper to turn a list of Json values into a list of strings.
/// </summary>
static SchemaEquality(){DefaultOptions=new SchemaOptions(CustomRuleModule.buidInRules, "", false);JsonListToStrings=new Fable.Avro.SchemaModule.JsonStringsMapper(new Fable.Avro.SchemaModule.JsonToOptionalString());}}}
namespace Fable.Avro {[CompilationMapping(SourceConstructFlags.Module)]public static class CustomRuleModule{[CompilationMapping(SourceConstructFlags.Value)]public static FSharpList<CustomRule> buidInRules{get{return App.BuiltInRules.Rules;}}
/// <summary>
/// Serializes by calling ToString on the boxed value; a null input throws NullReferenceException.
/// </summary>
[Serializable]internal sealed class ToStringConverter:FSharpFunc<object, object>{[DebuggerNonUserCode]internal ToStringConverter(){}public override object Invoke(object v){return v.ToString();}}
/// <summary>
/// Deserializes by casting to string and constructing a Uri; a non-string throws
/// InvalidCastException and a malformed string throws UriFormatException.
/// </summary>
[Serializable]internal sealed class ToUriConverter:FSharpFunc<object, object>{[DebuggerNonUserCode]internal ToUriConverter(){}public override object Invoke(object v){return new Uri((string)v);}}
}}
namespace App {internal static class BuiltInRules{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]internal static readonly FSharpList<CustomRule> Rules;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]internal static int RuleCounter;
/// <summary>
/// Holds a single rule mapping Uri to string, with ToStringConverter for writing, ToUriConverter
/// for reading, and a JString value as its final argument.
/// </summary>
static BuiltInRules(){Rules=FSharpList<CustomRule>.Cons(new CustomRule(typeof(Uri), typeof(string), new CustomRuleModule.ToStringConverter(), new CustomRuleModule.ToUriConverter(), Json.NewJString("")), FSharpList<CustomRule>.Empty);}}}
