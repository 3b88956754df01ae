/*
 * Models an Avro schema as an F# tagged union with fourteen kinds. Each kind is identified by an
 * integer tag fixed at construction. The eight kinds without data (Null through String) are shared
 * instances created once in static fields. The six kinds with data (Record, Enum, Array, Map,
 * Union, Fixed) are nested subclasses built by the NewX factories, each holding one payload. The
 * Is* properties and Tag read the tag. Hashing and equality hand off to App.SchemaEquality after
 * cheap reference and tag checks, and ToString and the debugger display go through F# structured
 * printing.
 */
namespace Fable.Avro {
  using System;
  using System.Collections.Generic;
  using System.Collections;
  using System.Diagnostics;
  using System.Linq;
  using System.Numerics;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Control;
  
  /// <summary>
  /// SumType marks this class as an F# union, so F# reflection, pattern matching and %A printing
  /// treat Schema as one union with its nested subclasses as cases rather than as an ordinary class
  /// hierarchy.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public class Schema : IEquatable<Schema>, IStructuralEquatable {
    /// <summary>
    /// Case number from Tags, written once by the constructor and never changed. The payload
    /// subclasses pass their own fixed tag to the base constructor, so for those kinds a tag value
    /// and a subclass always come together.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    /// <summary>
    /// One constant per kind, named as its case and valued as its tag, so callers can switch on
    /// Tag and F# reflection can name the cases.
    /// </summary>
    public static class Tags {
      /// <summary>
      /// These values must match the case indices in the UnionCase and Field attributes below. F#
      /// reflection reads the attribute index while Tag returns _tag, and renumbering one without
      /// the other would make them disagree.
      /// </summary>
      public const int Null = 0;
      public const int Boolean = 1;
      public const int Int = 2;
      public const int Long = 3;
      public const int Float = 4;
      public const int Double = 5;
      public const int Bytes = 6;
      public const int String = 7;
      public const int Record = 8;
      public const int Enum = 9;
      public const int Array = 10;
      public const int Map = 11;
      public const int Union = 12;
      public const int Fixed = 13;
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_Null = new Schema(Tags.Null);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_Boolean = new Schema(Tags.Boolean);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_Int = new Schema(Tags.Int);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_Long = new Schema(Tags.Long);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_Float = new Schema(Tags.Float);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_Double = new Schema(Tags.Double);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_Bytes = new Schema(Tags.Bytes);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Schema _unique_String = new Schema(Tags.String);
    [DebuggerNonUserCode]
    internal Schema(int _tag) {
      this._tag = _tag;
    }
    /// <summary>
    /// Returns the shared Null instance. The UnionCase index 0 pairs this property with Tags.Null
    /// for F# reflection.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema Null { get { return _unique_Null; } }
    /// <summary>
    /// Compares the tag only. For payload kinds this is the same test as a type check, because each
    /// subclass constructor passes one fixed tag.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsNull {[DebuggerNonUserCode] get { return (this._tag == Tags.Null); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema Boolean { get { return _unique_Boolean; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsBoolean {[DebuggerNonUserCode] get { return (this._tag == Tags.Boolean); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema Int { get { return _unique_Int; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsInt {[DebuggerNonUserCode] get { return (this._tag == Tags.Int); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema Long { get { return _unique_Long; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsLong {[DebuggerNonUserCode] get { return (this._tag == Tags.Long); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema Float { get { return _unique_Float; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsFloat {[DebuggerNonUserCode] get { return (this._tag == Tags.Float); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema Double { get { return _unique_Double; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsDouble {[DebuggerNonUserCode] get { return (this._tag == Tags.Double); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema Bytes { get { return _unique_Bytes; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsBytes {[DebuggerNonUserCode] get { return (this._tag == Tags.Bytes); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static Schema String { get { return _unique_String; } }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsString {[DebuggerNonUserCode] get { return (this._tag == Tags.String); } }
    /// <summary>
    /// Allocates a new Record wrapper on every call and stores the payload as given, with no check.
    /// Two calls with the same RecordSchema give two distinct objects that compare through Equals
    /// rather than by reference.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
    public static Schema NewRecord(RecordSchema item) { return new Schema.Record(item); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsRecord {[DebuggerNonUserCode] get { return (this._tag == Tags.Record); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
    public static Schema NewEnum(EnumSchema item) { return new Schema.Enum(item); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsEnum {[DebuggerNonUserCode] get { return (this._tag == Tags.Enum); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
    public static Schema NewArray(ArraySchema item) { return new Schema.Array(item); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsArray {[DebuggerNonUserCode] get { return (this._tag == Tags.Array); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
    public static Schema NewMap(MapSchema item) { return new Schema.Map(item); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsMap {[DebuggerNonUserCode] get { return (this._tag == Tags.Map); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
    public static Schema NewUnion(Schema[] item) { return new Schema.Union(item); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsUnion {[DebuggerNonUserCode] get { return (this._tag == Tags.Union); } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
    public static Schema NewFixed(FixedSchema item) { return new Schema.Fixed(item); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsFixed {[DebuggerNonUserCode] get { return (this._tag == Tags.Fixed); } }
    /// <summary>
    /// Raw case number, meant to be compared against the Tags constants, for example Tag ==
    /// Tags.Map for a Map case.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public int Tag {[DebuggerNonUserCode] get { return _tag; } }
    [SpecialName]
    [DebuggerNonUserCode]
    internal Object __DebugDisplay() {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Schema,string>>(new PrintfFormat<FSharpFunc<Schema,string>, Unit, string, string>("%+0.8A")).Invoke(this);
    }
    
    /// <summary>
    /// Uses F# structured printing with the + flag, so printed output follows the union shape (case
    /// name plus payload) rather than the class name.
    /// </summary>
    public override string ToString() {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Schema,string>>(new PrintfFormat<FSharpFunc<Schema,string>, Unit, string, string>("%+A")).Invoke(this);
    }
      
    /// <summary>
    /// Passes the comparer, this instance and a null third argument to
    /// App.SchemaEquality.GetSchemaHashCode. Equals uses the same helper class, and any change to
    /// one side must keep equal schemas hashing equal.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      if(null != (object)(this)) {
        return App.SchemaEquality.GetSchemaHashCode(comp, this, null);
      } else {
        return 0;
      }
    }
      
    /// <summary>
    /// Sealed so every case hashes the same way. It uses F#'s generic equality comparer, so
    /// dictionary and set keys hash consistently with the comparer-based overload.
    /// </summary>
    public sealed override int GetHashCode() {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Cheap checks come first: a null or non-Schema obj returns false, and differing tags return
    /// false without calling the helper. For example, Int against Long compares tags 2 and 3 and
    /// stops there. Only same-kind pairs reach SchemaEqualsWithComparer.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
      if(null != (object)(this)) {
        Schema that = (obj as Schema);
        if (null != (object)(that)) {
          int thisTag = this._tag;
          int thatTag = that._tag;
          if (thisTag == thatTag) {
            return App.SchemaEquality.SchemaEqualsWithComparer(this, that, comp, null);
          } else {
            return false;
          }
        } else {
          return false;
        }
      } else {
        return (obj == null);
      }
    }
      
    /// <summary>
    /// Unlike the comparer overload, this does no null or tag check of its own. It hands obj
    /// straight to App.SchemaEquality.SchemaEqualsStructural.
    /// </summary>
    public bool Equals(Schema obj) {
      if(null != (object)(this)) {
        return App.SchemaEquality.SchemaEqualsStructural(this, obj, null);
      } else {
        return (obj == null);
      }
    }
    /// <summary>
    /// Sealed so all cases share one path. Null or a non-Schema object gives false; anything else
    /// goes to the typed overload above.
    /// </summary>
    public sealed override bool Equals(object obj) {
      var that = (obj as Schema);
      if (null != that) {
        return this.Equals(that);
      } else {
        return false;
      }
    }
    
    /// <summary>
    /// Record case: a Schema with tag 8 that carries one RecordSchema. Its constructor is internal,
    /// so NewRecord is the public way to build one. The DebuggerTypeProxy shows RecordDebugView in
    /// place of the hidden field.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(Schema.RecordDebugView))]
    public class Record : Schema {
      /// <summary>
      /// Payload set once by the constructor. It is hidden from the debugger because the proxy
      /// exposes it as Item.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly RecordSchema item;
      [DebuggerNonUserCode]
      internal Record(RecordSchema item) : base(Tags.Record) {
        this.item = item;
      }
      /// <summary>
      /// Field index (8, 0) means the first field of case 8, which lets F# reflection read the
      /// payload through this property.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
      [DebuggerNonUserCode]
      public RecordSchema Item { [DebuggerNonUserCode] get { return item; } }
    }
    
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(Schema.EnumDebugView))]
    public class Enum : Schema {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly EnumSchema item;
      [DebuggerNonUserCode]
      internal Enum(EnumSchema item) : base(Tags.Enum) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
      [DebuggerNonUserCode]
      public EnumSchema Item { [DebuggerNonUserCode] get { return item; } }
    }
    
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(Schema.ArrayDebugView))]
    public class Array : Schema {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly ArraySchema item;
      [DebuggerNonUserCode]
      internal Array(ArraySchema item) : base(Tags.Array) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
      [DebuggerNonUserCode]
      public ArraySchema Item { [DebuggerNonUserCode] get { return item; } }
    }
    
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(Schema.MapDebugView))]
    public class Map : Schema {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly MapSchema item;
      [DebuggerNonUserCode]
      internal Map(MapSchema item) : base(Tags.Map) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
      [DebuggerNonUserCode]
      public MapSchema Item { [DebuggerNonUserCode] get { return item; } }
    }
    
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(Schema.UnionDebugView))]
    public class Union : Schema {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly Schema[] item;
      [DebuggerNonUserCode]
      internal Union(Schema[] item) : base(Tags.Union) {
        this.item = item;
      }
      /// <summary>
      /// Returns the stored array itself. Writes through this property change this case's members.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
      [DebuggerNonUserCode]
      public Schema[] Item { [DebuggerNonUserCode] get { return item; } }
    }
    
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(Schema.FixedDebugView))]
    public class Fixed : Schema {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FixedSchema item;
      [DebuggerNonUserCode]
      internal Fixed(FixedSchema item) : base(Tags.Fixed) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
      [DebuggerNonUserCode]
      public FixedSchema Item { [DebuggerNonUserCode] get { return item; } }
    }
    
    [SpecialName]
    internal class RecordDebugView {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Schema.Record _obj;
      [DebuggerNonUserCode]
      public RecordDebugView(Schema.Record obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
      [DebuggerNonUserCode]
      public RecordSchema Item { [DebuggerNonUserCode] get { return _obj.item; } }
    }
    
    [SpecialName]
    internal class EnumDebugView {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Schema.Enum _obj;
      [DebuggerNonUserCode]
      public EnumDebugView(Schema.Enum obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
      [DebuggerNonUserCode]
      public EnumSchema Item { [DebuggerNonUserCode] get { return _obj.item; } }
    }
    
    [SpecialName]
    internal class ArrayDebugView {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Schema.Array _obj;
      [DebuggerNonUserCode]
      public ArrayDebugView(Schema.Array obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
      [DebuggerNonUserCode]
      public ArraySchema Item { [DebuggerNonUserCode] get { return _obj.item; } }
    }
    
    [SpecialName]
    internal class MapDebugView {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Schema.Map _obj;
      [DebuggerNonUserCode]
      public MapDebugView(Schema.Map obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
      [DebuggerNonUserCode]
      public MapSchema Item { [DebuggerNonUserCode] get { return _obj.item; } }
    }
    
    [SpecialName]
    internal class UnionDebugView {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Schema.Union _obj;
      [DebuggerNonUserCode]
      public UnionDebugView(Schema.Union obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
      [DebuggerNonUserCode]
      public Schema[] Item { [DebuggerNonUserCode] get { return _obj.item; } }
    }
    
    [SpecialName]
    internal class FixedDebugView {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Schema.Fixed _obj;
      [DebuggerNonUserCode]
      public FixedDebugView(Schema.Fixed obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
      [DebuggerNonUserCode]
      public FixedSchema Item { [DebuggerNonUserCode] get { return _obj.item; } }
    }
  }
}
