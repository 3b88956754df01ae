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
/// Each payload case hashes with its own seed (8 to 13), so equal payloads under different cases
/// still tend to give different hashes. Cases without a payload return their tag.
/// </summary>
internal static int GetSchemaHashCode(IEqualityComparer comp, Fable.Avro.Schema @this, Unit unitVar){int Item5=(int)0;
switch(@this.Tag){
case Fable.Avro.Schema.Tags.Record:
{Fable.Avro.Schema.Record @this_1=(Fable.Avro.Schema.Record)@this;Item5=(int)8;Item5=(int)-1640531527+(@this_1.item.GetHashCode(comp)+((Item5<<(int)6)+(Item5>>(int)2)));return Item5;}
case Fable.Avro.Schema.Tags.Enum:
{Fable.Avro.Schema.Enum @this_2=(Fable.Avro.Schema.Enum)@this;Item5=(int)9;Item5=(int)-1640531527+(@this_2.item.GetHashCode(comp)+((Item5<<(int)6)+(Item5>>(int)2)));return Item5;}
case Fable.Avro.Schema.Tags.Array:
{Fable.Avro.Schema.Array @this_3=(Fable.Avro.Schema.Array)@this;Item5=(int)10;Item5=(int)-1640531527+(@this_3.item.GetHashCode(comp)+((Item5<<(int)6)+(Item5>>(int)2)));return Item5;}
case Fable.Avro.Schema.Tags.Map:
{Fable.Avro.Schema.Map @this_4=(Fable.Avro.Schema.Map)@this;Item5=(int)11;Item5=(int)-1640531527+(@this_4.item.GetHashCode(comp)+((Item5<<(int)6)+(Item5>>(int)2)));return Item5;}
case Fable.Avro.Schema.Tags.Union:
{Fable.Avro.Schema.Union @this_5=(Fable.Avro.Schema.Union)@this;Item5=(int)12;Item5=(int)-1640531527+(LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Fable.Avro.Schema[]>(comp, @this_5.item)+((Item5<<(int)6)+(Item5>>(int)2)));return Item5;}
case Fable.Avro.Schema.Tags.Fixed:
{Fable.Avro.Schema.Fixed @this_6=(Fable.Avro.Schema.Fixed)@this;Item5=(int)13;Item5=(int)-1640531527+(@this_6.item.GetHashCode(comp)+((Item5<<(int)6)+(Item5>>(int)2)));return Item5;}
default:
return @this._tag;}
}
/// <summary>
/// Precondition: both schemas carry the same tag. The casts of that throw InvalidCastException when
/// the tags differ, so callers must check tags first.
/// </summary>
internal static bool SchemaEqualsWithComparer(Fable.Avro.Schema @this, Fable.Avro.Schema that, IEqualityComparer comp, Unit unitVar){switch(@this.Tag){
case Fable.Avro.Schema.Tags.Record:
{Fable.Avro.Schema.Record @this_1=(Fable.Avro.Schema.Record)@this;Fable.Avro.Schema.Record that_1=(Fable.Avro.Schema.Record)that;Fable.Avro.RecordSchema item=@this_1.item;Fable.Avro.RecordSchema item_1=that_1.item;return item.Equals((object)item_1, comp);}
case Fable.Avro.Schema.Tags.Enum:
{Fable.Avro.Schema.Enum @this_2=(Fable.Avro.Schema.Enum)@this;Fable.Avro.Schema.Enum that_2=(Fable.Avro.Schema.Enum)that;Fable.Avro.EnumSchema item_2=@this_2.item;Fable.Avro.EnumSchema item_3=that_2.item;return item_2.Equals((object)item_3, comp);}
case Fable.Avro.Schema.Tags.Array:
{Fable.Avro.Schema.Array @this_3=(Fable.Avro.Schema.Array)@this;Fable.Avro.Schema.Array that_3=(Fable.Avro.Schema.Array)that;Fable.Avro.ArraySchema item_4=@this_3.item;Fable.Avro.ArraySchema item_5=that_3.item;return item_4.Equals((object)item_5, comp);}
case Fable.Avro.Schema.Tags.Map:
{Fable.Avro.Schema.Map @this_4=(Fable.Avro.Schema.Map)@this;Fable.Avro.Schema.Map that_4=(Fable.Avro.Schema.Map)that;Fable.Avro.MapSchema item_6=@this_4.item;Fable.Avro.MapSchema item_7=that_4.item;return item_6.Equals((object)item_7, comp);}
case Fable.Avro.Schema.Tags.Union:
{Fable.Avro.Schema.Union @this_5=(Fable.Avro.Schema.Union)@this;Fable.Avro.Schema.Union that_5=(Fable.Avro.Schema.Union)that;return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Fable.Avro.Schema[]>(comp, @this_5.item, that_5.item);}
case Fable.Avro.Schema.Tags.Fixed:
{Fable.Avro.Schema.Fixed @this_6=(Fable.Avro.Schema.Fixed)@this;Fable.Avro.Schema.Fixed that_6=(Fable.Avro.Schema.Fixed)that;Fable.Avro.FixedSchema item_8=@this_6.item;Fable.Avro.FixedSchema item_9=that_6.item;return item_8.Equals((object)item_9, comp);}
// Cases without a payload have no data to compare, and the tags are assumed to match already, so
// they are equal.
default:
return true;}
}
/// <summary>
/// A null argument gives false, and so do differing tags. Only same-case pairs reach the casts
/// below, which is why those casts cannot fail.
/// </summary>
internal static bool SchemaEqualsStructural(Fable.Avro.Schema @this, Fable.Avro.Schema obj, Unit unitVar){if(((object)obj)!=(object)null){int item1=@this._tag;int item1_1=obj._tag;if(item1==item1_1){switch(@this.Tag){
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
/// DefaultOptions is built from the built-in rules with an empty string and false.
/// JsonListToStrings maps each Json through JsonToOptionalString.
/// </summary>
static SchemaEquality(){DefaultOptions=new SchemaOptions(CustomRuleModule.buidInRules, "", false);FSharpFunc<Json, FSharpOption<string>> clo1=new Fable.Avro.SchemaModule.JsonToOptionalString();JsonListToStrings=new Fable.Avro.SchemaModule.JsonStringsMapper(clo1);}}}
namespace Fable.Avro {[CompilationMapping(SourceConstructFlags.Module)]public static class CustomRuleModule{[CompilationMapping(SourceConstructFlags.Value)]public static FSharpList<CustomRule> buidInRules{get{return App.BuiltInRules.Rules;}}
/// <summary>
/// Uses the object's own ToString, so a Uri round-trips through its string form. A null value
/// throws NullReferenceException.
/// </summary>
[Serializable]internal sealed class ToStringConverter:FSharpFunc<object, object>{[DebuggerNonUserCode]internal ToStringConverter(){}public override object Invoke(object v){string r=v.ToString();return (object)r;}}
/// <summary>
/// A string that is not a valid absolute Uri makes the Uri constructor throw UriFormatException. A
/// null value makes it throw ArgumentNullException.
/// </summary>
[Serializable]internal sealed class ToUriConverter:FSharpFunc<object, object>{[DebuggerNonUserCode]internal ToUriConverter(){}public override object Invoke(object v){Uri r=new Uri((string)v);return (object)r;}}
}}
namespace App {internal static class BuiltInRules{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]internal static readonly FSharpList<CustomRule> Rules;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]internal static int RuleCounter;
/// <summary>
/// Single built-in rule: a Uri is written as a string and read back by parsing that string. The
/// JString default matches the string form.
/// </summary>
static BuiltInRules(){Rules=FSharpList<CustomRule>.Cons(new CustomRule(typeof(Uri), typeof(string), new CustomRuleModule.ToStringConverter(), new CustomRuleModule.ToUriConverter(), Json.NewJString("")), FSharpList<CustomRule>.Empty);}}}
