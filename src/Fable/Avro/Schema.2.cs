/*
 * Defines schema description records for a record, a record field, an enum, an array, a map and a
 * fixed-size type, each keeping its values in internal fields set once by the constructor and
 * exposed through read-only properties. Every type gives value equality: Equals(T) and
 * Equals(object) compare field by field with F# generic equality, and the IStructuralEquatable
 * overloads do the same through a supplied comparer. GetHashCode folds the same fields into one
 * int, so instances that compare equal also hash equal. Nested Schema values delegate to their own
 * Equals and GetHashCode(comp), so comparing a record recurses through its fields and their types.
 * EnumSchema alone also defines an ordering.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Fable.SimpleJson;
using System.Diagnostics;

namespace Fable.Avro
{
    /// <summary>
    /// A named record schema with its aliases and ordered field list. Two instances are equal only
    /// when the name, the aliases and every field, taken in order, match.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class RecordSchema : IEquatable<RecordSchema>, System.Collections.IStructuralEquatable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string SchemaName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<string> AliasNames;
        /// <summary>
        /// Held by reference, not copied, so adding, removing or reordering fields after
        /// construction changes what Equals and GetHashCode see.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal List<RecordField> FieldList;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Name => SchemaName;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<string> Aliases => AliasNames;
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public List<RecordField> Fields => FieldList;
        /// <summary>
        /// Stores the arguments as given, with no copying or validation. Aliases must not be null,
        /// because GetHashCode(comp) and Equals(object, comp) call methods on it directly.
        /// </summary>
        public RecordSchema(string name, FSharpList<string> aliases, List<RecordField> fields)
        {
            this.SchemaName = name;
            this.AliasNames = aliases;
            this.FieldList = fields;
        }
        public override string ToString()
        {
            // Renders the record with the F# structured "%+A" printf format, which recurses into
            // the field list.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RecordSchema, string>>(new PrintfFormat<FSharpFunc<RecordSchema, string>, Unit, string, string, RecordSchema>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Combines the fields in reverse declaration order: fields, then aliases, then name. Each
        /// step is C + fieldHash + (num &lt;&lt; 6) + (num &gt;&gt; 2), so the same values in a
        /// different order give a different hash. The additions can overflow and wrap in the
        /// default unchecked context.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if ((object)this == null) return 0;
            else
            {
                int num = 0;
                // The list is converted to an array so that F# generic hashing covers its elements
                // in order. A null list passes null through the ?. operator.
                num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<RecordField[]>(comp, this.FieldList?.ToArray()) + (num<< 6) + (num >> 2);
                num = -1640531527 + this.AliasNames.GetHashCode(comp) + (num<< 6) + (num >> 2);
                // The name uses string.GetHashCode and ignores comp. On runtimes that randomize
                // string hashing, the result can differ between process runs, so hashes must not
                // be persisted.
                num = -1640531527 + (this.SchemaName != null ? this.SchemaName.GetHashCode() : 0) + (num<< 6) + (num >> 2);
                return num;
            }
        }
        /// <summary>
        /// Uses F#'s default generic equality comparer, so the result matches the one
        /// GetHashCode(comp) gives under that comparer.
        /// </summary>
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Checks the name first, then the aliases, then the fields, and stops at the first
        /// mismatch. An obj that is not a RecordSchema yields false. The field arrays are compared
        /// element by element through comp, so list identity does not matter.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((object)this == null) return (object)obj == null;
            else if (obj is RecordSchema recordSchema) // pattern match for normal type test
            {
                if (String.Equals(this.SchemaName, recordSchema.SchemaName))
                {
                    if (this.AliasNames.Equals(recordSchema.AliasNames, comp))
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<RecordField[]>(comp, this.FieldList?.ToArray(), recordSchema.FieldList?.ToArray());
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Compares the aliases and fields with F# equivalence-relation equality, which calls a
        /// value equal to itself even where the comparer form might not (such as floating-point
        /// NaN).
        /// </summary>
        public bool Equals(RecordSchema obj)
        {
            if ((object)this == null) return (object)obj == null;
            else if ((object)obj == null) return false;
            else
            {
                // Names are compared ordinally and case-sensitively; two null names count as
                // equal.
                if (String.Equals(this.SchemaName, obj.SchemaName))
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<string>>(this.AliasNames, obj.AliasNames) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<RecordField[]>(this.FieldList?.ToArray(), obj.FieldList?.ToArray());
                else
                    return false;
            }
        }
        /// <summary>
        /// The as cast turns an object of any other type into null, and Equals(T) then returns
        /// false.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as RecordSchema);
    }

    /// <summary>
    /// One field of a record schema: its name, aliases, value type and an optional default JSON
    /// value. Equality and hashing cover all four.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class RecordField : IEquatable<RecordField>, System.Collections.IStructuralEquatable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string FieldName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<string> FieldAliases;
        /// <summary>
        /// Must be non-null, because hashing and both Equals overloads call methods on it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Schema FieldType;
        /// <summary>
        /// An F# option. None is represented as null, and generic equality and hashing handle that
        /// case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<Json> DefaultValue;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Name => FieldName;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<string> Aliases => FieldAliases;
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public Schema Type => FieldType;
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpOption<Json> Default => DefaultValue;
        /// <summary>
        /// Stores the arguments as given. Aliases and type must not be null, since
        /// GetHashCode(comp) calls methods on both.
        /// </summary>
        public RecordField(string name, FSharpList<string> aliases, Schema type, FSharpOption<Json> @default)
        {
            this.FieldName = name;
            this.FieldAliases = aliases;
            this.FieldType = type;
            this.DefaultValue = @default;
        }
        public override string ToString()
        {
            // Formats the field with F# "%+A", which also prints the nested Schema and the
            // default.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RecordField, string>>(new PrintfFormat<FSharpFunc<RecordField, string>, Unit, string, string, RecordField>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Folds default, type, aliases and name in that order, using the same mixing step as
        /// RecordSchema. The name part ignores comp.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return 0;
            else
            {
                int num = 0;
                num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue) + (num<< 6) + (num >> 2);
                // Recurses into the field type's own comparer-aware hash, so the cost grows with
                // the depth of the nested schema.
                num = -1640531527 + this.FieldType.GetHashCode(comp) + (num<< 6) + (num >> 2);
                num = -1640531527 + this.FieldAliases.GetHashCode(comp) + (num<< 6) + (num >> 2);
                num = -1640531527 + (this.FieldName!= null ? this.FieldName.GetHashCode() : 0) + (num<< 6) + (num >> 2);
                return num;
            }
        }
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Tests name, aliases, type and default in that order, and returns false at the first
        /// difference. comp is passed on to the nested type's Equals.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return (object) obj == null;
            else if (obj is RecordField recordField)
            {
                if (String.Equals(this.FieldName, recordField.FieldName))
                {
                    if (this.FieldAliases.Equals(recordField.FieldAliases, comp))
                    {
                        if (this.FieldType.Equals(recordField.FieldType, comp))
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue, recordField.DefaultValue);
                        else
                            return false;
                    } else
                        return false;
                } else
                    return false;
            } else
                return false;
        }
        /// <summary>
        /// The typed overload uses equivalence-relation equality for the aliases and the default.
        /// </summary>
        public bool Equals(RecordField obj)
        {
            if ((object) this == null) return (object) obj == null;
            else if ((object) obj == null) return false;
            else
            {
                if (String.Equals(this.FieldName, obj.FieldName))
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<string>>(this.FieldAliases, obj.FieldAliases))
                    {
                        // Unlike the comparer overload, this calls the nested Schema's Equals
                        // without a comparer.
                        if (this.FieldType.Equals(obj.FieldType))
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<Json>>(this.DefaultValue, obj.DefaultValue);
                        else
                            return false;
                    } else
                        return false;
                } else
                    return false;
            }
        }
        /// <summary>
        /// A non-RecordField or null argument becomes null here, giving false.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as RecordField);
    }

    /// <summary>
    /// An enum schema: name, aliases, ordered symbols and an optional default. It is the only type
    /// here that is also comparable, which lets instances be sorted or used as ordered keys.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class EnumSchema : IEquatable<EnumSchema>, System.Collections.IStructuralEquatable, IComparable<EnumSchema>, IComparable, System.Collections.IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string EnumName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<string> EnumAliases;
        /// <summary>
        /// Held by reference. Symbol order is part of equality, hashing and ordering, so the same
        /// symbols in a different order make a different schema.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string[] SymbolArray;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<Json> DefaultValue;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Name => EnumName;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<string> Aliases => EnumAliases;
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public string[] Symbols => SymbolArray;
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpOption<Json> Default => DefaultValue;
        /// <summary>
        /// Stores the arguments without copying the symbol array. Aliases must not be null, because
        /// hashing, equality and CompareTo call methods on it.
        /// </summary>
        public EnumSchema(string name, FSharpList<string> aliases, string[] symbols, FSharpOption<Json> @default)
        {
            this.EnumName = name;
            this.EnumAliases = aliases;
            this.SymbolArray = symbols;
            this.DefaultValue = @default;
        }
        public override string ToString()
        {
            // Formats the enum with F# "%+A", including each symbol.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EnumSchema, string>>(new PrintfFormat<FSharpFunc<EnumSchema, string>, Unit, string, string, EnumSchema>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders first by name, then aliases, then symbols, then default, returning the first
        /// non-zero comparison. A null argument sorts before this instance, so the method returns
        /// 1.
        /// </summary>
        public int CompareTo(EnumSchema obj)
        {
            if ((object)this != null)
            {
                if ((object)obj != null)
                {
                    int num;
                    // Ordinal comparison compares UTF-16 code units. For example, "Zebra" sorts
                    // before "apple" because 'Z' (90) is less than 'a' (97).
                    num = System.String.CompareOrdinal(this.EnumName, obj.EnumName);
                    if (num < 0)
                        return num;
                    else if (num > 0)
                        return num;
                    else
                    {
                        int num1;
                        // Compares the alias lists element by element with F#'s default generic
                        // comparer.
                        num1 = this.EnumAliases.CompareTo(obj.EnumAliases, LanguagePrimitives.GenericComparer);
                        if (num1 < 0)
                            return num1;
                        else if (num1 > 0)
                            return num1;
                        else
                        {
                            int num2;
                            // Compares the symbol arrays through F# generic comparison.
                            num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<string[]>(
                                        LanguagePrimitives.GenericComparer, this.SymbolArray, obj.SymbolArray);
                            if (num2 < 0)
                                return num2;
                            else
                            {
                                // Only reached when name, aliases and symbols all tie. The
                                // defaults decide the order.
                                if (num2 > 0)
                                    return num2;
                                else
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<Json>>(LanguagePrimitives.GenericComparer, this.DefaultValue, obj.DefaultValue);
                            }
                        }
                    }
                }
                else
                    return 1;
            }
            else if ((object)obj != null)
                return -1;
            else
                return 0;
        }
        /// <summary>
        /// Casts before comparing, so an argument of another type throws InvalidCastException. A
        /// null argument casts cleanly and returns 1.
        /// </summary>
        public int CompareTo(object obj) => this.CompareTo((EnumSchema) obj);
        /// <summary>
        /// Same ordering as CompareTo(EnumSchema), but aliases, symbols and default go through the
        /// supplied comparer. The name is still compared ordinally and ignores comp.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            EnumSchema enumSchema = (EnumSchema) obj;
            if ((object)this != null)
            {
                if ((object) enumSchema != null)
                {
                    int num;
                    num = String.CompareOrdinal(this.EnumName, enumSchema.EnumName);
                    if (num < 0)
                        return num;
                    else if (num > 0)
                        return num;
                    else
                    {
                        int num1;
                        num1 = this.EnumAliases.CompareTo(enumSchema.EnumAliases, comp);
                        if (num1 < 0)
                            return num1;
                        else if (num1 > 0)
                            return num1;
                        else
                        {
                            int num2;
                            num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<string[]>(
                                        comp, this.SymbolArray, enumSchema.SymbolArray);
                            if (num2 < 0)
                                return num2;
                            else if (num2 > 0)
                                return num2;
                            else
                                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue, enumSchema.DefaultValue);
                        }
                    }
                }
                else
                    return 1;
            }
            if ((object)enumSchema != null)
                return -1;
            else
                return 0;
        }
        /// <summary>
        /// Folds default, symbols, aliases and name in that order with the shared mixing step, so
        /// instances that compare equal under comp hash equal.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if ((object)this == null) return 0;
            else
            {
                int num = 0;
                num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue) + (num << 6) + (num >> 2);
                num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<string[]>(comp, this.SymbolArray) + (num << 6) + (num >> 2);
                num = -1640531527 + this.EnumAliases.GetHashCode(comp) + (num << 6) + (num >> 2);
                num = -1640531527 + (this.EnumName != null? this.EnumName.GetHashCode() : 0) + (num << 6) + (num >> 2);
                return num;
            }
        }
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Checks name, aliases, symbols and default in that order through comp. Symbols are
        /// compared element by element, so two separate arrays with the same contents are equal.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return (object) obj == null;
            else if (obj is EnumSchema enumSchema)
            {
                if (String.Equals(this.EnumName, enumSchema.EnumName))
                {
                    if (this.EnumAliases.Equals(enumSchema.EnumAliases, comp))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<string[]>(comp,
                                this.SymbolArray, enumSchema.SymbolArray))
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue, enumSchema.DefaultValue);
                        else
                            return false;
                    } else
                        return false;
                } else
                    return false;
            } else
                return false;
        }
        /// <summary>
        /// Equivalence-relation equality on aliases, symbols and default. It agrees with
        /// GetHashCode under F#'s default comparer.
        /// </summary>
        public bool Equals(EnumSchema obj)
        {
            if ((object) this == null) return (object) obj == null;
            else if ((object) obj == null) return false;
            else
            {
                if (String.Equals(this.EnumName, obj.EnumName))
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<string>>(this.EnumAliases, obj.EnumAliases))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<string[]>(this.SymbolArray, obj.SymbolArray))
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<Json>>(this.DefaultValue, obj.DefaultValue);
                        else
                            return false;
                    } else
                        return false;
                } else
                    return false;
            }
        }
        /// <summary>
        /// A null or non-EnumSchema argument becomes null, giving false.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as EnumSchema);
    }

    /// <summary>
    /// An array schema: the schema of its items plus an optional default. Equality and hashing
    /// cover both.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ArraySchema : IEquatable<ArraySchema>, System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// Must be non-null, because hashing and both Equals overloads call its methods.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Schema ItemSchema;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<Json> DefaultValue;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Schema Items => ItemSchema;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<Json> Default => DefaultValue;
        public ArraySchema(Schema items, FSharpOption<Json> @default)
        {
            this.ItemSchema = items;
            this.DefaultValue = @default;
        }
        /// <summary>
        /// Formats with F# "%+A", recursing into the item schema.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ArraySchema, string>>(new PrintfFormat<FSharpFunc<ArraySchema, string>, Unit, string, string, ArraySchema>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Hashes the default first, then the item schema. With a None default, the first step
        /// gives num = -1640531527 + 0 + 0 + 0 = -1640531527, which the next step then shifts and
        /// mixes with the item hash.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return 0;
            else
            {
                int num = 0;
                num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue) + (num<< 6) + (num >> 2);
                num = -1640531527 + this.ItemSchema.GetHashCode(comp) + (num<< 6) + (num >> 2);
                return num;
            }
        }
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Compares the item schemas through comp first, so a mismatch there skips the default
        /// comparison.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return (object) obj == null;
            else if (obj is ArraySchema arraySchema)
            {
                if (this.ItemSchema.Equals(arraySchema.ItemSchema, comp))
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue, arraySchema.DefaultValue);
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// The typed overload calls the item schema's Equals without a comparer, then uses
        /// equivalence-relation equality for the default.
        /// </summary>
        public bool Equals(ArraySchema obj)
        {
            if ((object) this == null) return (object) obj == null;
            else if ((object) obj == null) return false;
            else
            {
                if (this.ItemSchema.Equals(obj.ItemSchema))
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<Json>>(this.DefaultValue, obj.DefaultValue);
                else
                    return false;
            }
        }
        /// <summary>
        /// A null or non-ArraySchema argument becomes null, giving false.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as ArraySchema);
    }

    /// <summary>
    /// A map schema: the schema of its values plus an optional default. It is hashed and compared
    /// exactly like ArraySchema, but over the value schema.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class MapSchema : IEquatable<MapSchema>, System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// Must be non-null, because hashing and both Equals overloads call its methods.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Schema ValueSchema;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<Json> DefaultValue;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Schema Values => ValueSchema;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<Json> Default => DefaultValue;
        public MapSchema(Schema values, FSharpOption<Json> @default)
        {
            this.ValueSchema = values;
            this.DefaultValue = @default;
        }
        public override string ToString()
        {
            // Formats with F# "%+A", recursing into the value schema.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MapSchema, string>>(new PrintfFormat<FSharpFunc<MapSchema, string>, Unit, string, string, MapSchema>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Hashes the default, then the value schema, with the shared mixing step.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return 0;
            else
            {
                int num = 0;
                num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue) + (num << 6) + (num >> 2);
                num = -1640531527 + this.ValueSchema.GetHashCode(comp) + (num<< 6) + (num >> 2);
                return num;
            }
        }
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Compares the value schemas through comp before the defaults.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return (object) obj == null;
            else if (obj is MapSchema mapSchema)
            {
                if (this.ValueSchema.Equals(mapSchema.ValueSchema, comp))
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Json>>(comp, this.DefaultValue, mapSchema.DefaultValue);
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// The typed overload uses the value schema's own Equals, then equivalence-relation
        /// equality for the default.
        /// </summary>
        public bool Equals(MapSchema obj)
        {
            if ((object) this == null) return (object) obj == null;
            else if ((object) obj == null) return false;
            else
            {
                if (this.ValueSchema.Equals(obj.ValueSchema))
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<Json>>(this.DefaultValue, obj.DefaultValue);
                else
                    return false;
            }
        }
        /// <summary>
        /// A null or non-MapSchema argument becomes null, giving false.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as MapSchema);
    }

    /// <summary>
    /// Fixed schema: a name, its aliases and the size in bytes of every value. It uses the same
    /// equality and hashing scheme as RecordSchema.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class FixedSchema : IEquatable<FixedSchema>, System.Collections.IStructuralEquatable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string FixedName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<string> FixedAliases;
        /// <summary>
        /// Stored and compared as given, with no range check, so zero or negative sizes are kept.
        /// It enters the hash as its raw int value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int ByteSize;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Name => FixedName;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpList<string> Aliases => FixedAliases;
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public int Size => ByteSize;
        /// <summary>
        /// Aliases must not be null (pass an empty list) because hashing and equality call methods
        /// on it.
        /// </summary>
        public FixedSchema(string name, FSharpList<string> aliases, int size)
        {
            this.FixedName = name;
            this.FixedAliases = aliases;
            this.ByteSize = size;
        }
        /// <summary>
        /// FixedSchema has no ToString override, so printing it shows object's default text rather
        /// than its fields. The size enters first: with size 16, the first step gives num =
        /// -1640531527 + 16 = -1640531511. The aliases and then the name are mixed in after that.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return 0;
            else
            {
                int num = 0;
                num = -1640531527 + this.ByteSize + (num << 6) + (num >> 2);
                num = -1640531527 + this.FixedAliases.GetHashCode(comp) + (num << 6) + (num >> 2);
                num = -1640531527 + (this.FixedName != null ? this.FixedName.GetHashCode() : 0) + (num << 6) + (num >> 2);
                return num;
            }
        }
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Name, then aliases through comp, then a plain integer comparison of the sizes.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((object) this == null) return (object) obj == null;
            else if (obj is FixedSchema fixedSchema)
            {
                if (String.Equals(this.FixedName, fixedSchema.FixedName))
                {
                    if (this.FixedAliases.Equals(fixedSchema.FixedAliases, comp))
                        return this.ByteSize == fixedSchema.ByteSize;
                    else
                        return false;
                } else
                    return false;
            } else
                return false;
        }
        /// <summary>
        /// The typed overload uses equivalence-relation equality for the aliases and == for the
        /// size.
        /// </summary>
        public bool Equals(FixedSchema obj)
        {
            if ((object) this == null) return (object) obj == null;
            else if ((object) obj == null) return false;
            else
            {
                if (String.Equals(this.FixedName, obj.FixedName))
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<string>>(this.FixedAliases, obj.FixedAliases) && this.ByteSize == obj.ByteSize;
                else
                    return false;
            }
        }
        /// <summary>
        /// A null or non-FixedSchema argument becomes null, giving false.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as FixedSchema);
    }
}
