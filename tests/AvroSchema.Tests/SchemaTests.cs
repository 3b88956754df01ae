/*
 * Builds every kind of schema twice and checks that all three Equals overloads and GetHashCode go
 * by content. Each single change to a name, alias, field list, default, item type, union member
 * order or fixed size must make two schemas unequal. Further tests check the printed text, the
 * order of enum schemas, the one built-in Uri rule held by several option sets, and the picking of
 * strings out of a JSON list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App;
using Fable.Avro;
using Fable.SimpleJson;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;

public class SchemaTests
{
    static readonly FSharpList<string> NoAliases = FSharpList<string>.Empty;
    /// <summary>
    /// Str wraps text as a Some JString default.
    /// </summary>
    static FSharpOption<Json> Str(string s) => FSharpOption<Json>.Some(Json.NewJString(s));
    static FSharpList<string> Aliases(params string[] names) => ListModule.OfArray(names);

    // Each build gets its own field list, so equal records must compare their fields by content.
    static List<RecordField> Fields() => new List<RecordField> {
        new RecordField("id", NoAliases, Schema.Long, FSharpOption<Json>.None),
        new RecordField("nick", NoAliases, Schema.NewUnion(new[] { Schema.Null, Schema.String }), Str("x")),
    };

    /// <summary>
    /// Index i holds the schema whose Tag is i, as the first test asserts. Index 8 is the record,
    /// 12 the union holding a Fixed, and 13 the Fixed with alias hash.
    /// </summary>
    static Schema[] EveryKind() => new[] {
        Schema.Null, Schema.Boolean, Schema.Int, Schema.Long, Schema.Float, Schema.Double, Schema.Bytes, Schema.String,
        Schema.NewRecord(new RecordSchema("User", Aliases("Person"), Fields())),
        Schema.NewEnum(new EnumSchema("Suit", NoAliases, new[] { "Hearts", "Spades" }, Str("Hearts"))),
        Schema.NewArray(new ArraySchema(Schema.Int, Str("a"))),
        Schema.NewMap(new MapSchema(Schema.String, Str("m"))),
        Schema.NewUnion(new[] { Schema.Null, Schema.NewFixed(new FixedSchema("md5", NoAliases, 16)) }),
        Schema.NewFixed(new FixedSchema("md5", Aliases("hash"), 16)),
    };

    /// <summary>
    /// All three Equals overloads must report false, since each is a separate way in.
    /// </summary>
    static void AssertNotEqual(Schema a, Schema b)
    {
        Assert.False(a.Equals(b));
        Assert.False(a.Equals((object)b));
        Assert.False(a.Equals(b, LanguagePrimitives.GenericEqualityComparer));
    }

    [Fact]
    public void SchemasOfEveryKindCompareAndHashStructurally()
    {
        Schema[] first = EveryKind(), second = EveryKind();
        for (int i = 0; i < first.Length; i++)
        {
            // Tag must match the position, because differentPayloads below uses Tag to find its
            // counterpart.
            Assert.Equal(i, first[i].Tag);
            Assert.True(first[i].Equals(second[i]));
            Assert.True(first[i].Equals((object)second[i]));
            Assert.True(first[i].Equals(second[i], LanguagePrimitives.GenericEqualityComparer));
            Assert.Equal(first[i].GetHashCode(), second[i].GetHashCode());
            // Every other kind must differ, even the union at 12 from the Fixed at 13.
            for (int j = 0; j < second.Length; j++)
                if (i != j) AssertNotEqual(first[i], second[j]);
            // Null and a value of another type must give false rather than throw.
            Assert.False(first[i].Equals((Schema)null));
            Assert.False(first[i].Equals((object)null));
            Assert.False(first[i].Equals(null, LanguagePrimitives.GenericEqualityComparer));
            Assert.False(first[i].Equals("Int"));
        }
        // Each entry changes one thing against its kind in EveryKind. The changes are, in order:
        // the name's case, a dropped field, another default, JNull for a string default, the item
        // type, a missing default, the union member order, size 32 for 16, and a dropped alias.
        var differentPayloads = new[] {
            Schema.NewRecord(new RecordSchema("user", Aliases("Person"), Fields())),
            Schema.NewRecord(new RecordSchema("User", Aliases("Person"), Fields().Take(1).ToList())),
            Schema.NewEnum(new EnumSchema("Suit", NoAliases, new[] { "Hearts", "Spades" }, Str("Spades"))),
            Schema.NewEnum(new EnumSchema("Suit", NoAliases, new[] { "Hearts", "Spades" }, FSharpOption<Json>.Some(Json.JNull))),
            Schema.NewArray(new ArraySchema(Schema.Long, Str("a"))),
            Schema.NewMap(new MapSchema(Schema.String, FSharpOption<Json>.None)),
            Schema.NewUnion(new[] { Schema.NewFixed(new FixedSchema("md5", NoAliases, 16)), Schema.Null }),
            Schema.NewFixed(new FixedSchema("md5", Aliases("hash"), 32)),
            Schema.NewFixed(new FixedSchema("md5", NoAliases, 16)),
        };
        // other.Tag picks the EveryKind schema of the same kind to compare with.
        foreach (var other in differentPayloads)
            AssertNotEqual(first[other.Tag], other);
    }

    [Fact]
    public void SchemaPrintsAsReadableText()
    {
        // Index 8 is the record; its text must show the name, aliases and each field's Type and
        // Default in F# record style.
        var text = EveryKind()[8].ToString();
        foreach (var part in new[] { "Record", "Name = \"User\"", "Aliases = [\"Person\"]", "Type = Long",
                                     "Type = Union [|Null; String|]", "Default = Some JString \"x\"" })
            Assert.Contains(part, text);
        Assert.Contains("Fixed { Name = \"md5\"", EveryKind()[12].ToString());
        Assert.Contains("Size = 16", EveryKind()[13].ToString());
        // A primitive prints as its bare case name.
        Assert.Equal("Int", Schema.Int.ToString());
    }

    [Fact]
    public void EnumSchemasOrderByNameAliasesSymbolsThenDefault()
    {
        EnumSchema Enum(string name, FSharpList<string> aliases, string[] symbols, FSharpOption<Json> @default) =>
            new EnumSchema(name, aliases, symbols, @default);
        var baseline = Enum("Suit", NoAliases, new[] { "A", "B" }, Str("A"));
        // Each entry sorts above the baseline. Tile beats Suit by name. Alias Card wins despite
        // fewer symbols, so aliases decide before symbols. Three symbols beat two, so length
        // counts before content. C beats B. Default B beats A.
        var larger = new[] {
            Enum("Tile", NoAliases, new[] { "A" }, FSharpOption<Json>.None),
            Enum("Suit", Aliases("Card"), new[] { "A" }, FSharpOption<Json>.None),
            Enum("Suit", NoAliases, new[] { "A", "A", "A" }, FSharpOption<Json>.None),
            Enum("Suit", NoAliases, new[] { "A", "C" }, FSharpOption<Json>.None),
            Enum("Suit", NoAliases, new[] { "A", "B" }, Str("B")),
        };
        foreach (var other in larger)
        {
            Assert.True(baseline.CompareTo(other) < 0);
            // The reversed comparison through the object overload must give a positive result.
            Assert.True(other.CompareTo((object)baseline) > 0);
            Assert.True(baseline.CompareTo(other, LanguagePrimitives.GenericComparer) < 0);
        }
        Assert.True(baseline.CompareTo(Enum("Suit", NoAliases, new[] { "A", "B" }, FSharpOption<Json>.None)) > 0);
        // None and Some JNull both sort below Some JString, just as JNull sorts before any string.
        Assert.True(baseline.CompareTo(Enum("Suit", NoAliases, new[] { "A", "B" }, FSharpOption<Json>.Some(Json.JNull))) > 0);
        Assert.Equal(0, baseline.CompareTo(Enum("Suit", NoAliases, new[] { "A", "B" }, Str("A"))));
        // A null argument sorts first in all three overloads.
        Assert.True(baseline.CompareTo((EnumSchema)null) > 0);
        Assert.True(baseline.CompareTo((object)null) > 0);
        Assert.True(baseline.CompareTo(null, LanguagePrimitives.GenericComparer) > 0);
        // The object overload casts its argument, so a string throws InvalidCastException.
        Assert.Throws<InvalidCastException>(() => baseline.CompareTo((object)"Suit"));
    }

    [Fact]
    public void BuiltInRuleTurnsUriIntoStringAndBack()
    {
        // The built-in list, the default options and the App read and write options must each hold
        // exactly one Uri rule.
        var ruleLists = new[] { CustomRuleModule.buidInRules, SchemaEquality.DefaultOptions.CustomRules,
                                App.JsonSerde.WriteOptions.CustomRules, App.JsonSerde.ReadOptions.CustomRules };
        foreach (var rules in ruleLists)
        {
            var rule = Assert.Single(rules);
            Assert.Equal(typeof(Uri), rule.InstanceType);
            Assert.Equal(typeof(string), rule.TargetType);
            // The default is an empty JSON string.
            Assert.Equal(Json.NewJString(""), rule.DefaultValue);
            var written = rule.Serialize.Invoke(new Uri("https://example.org/a?b=1"));
            // Serialize yields the Uri text unchanged, query included.
            Assert.Equal("https://example.org/a?b=1", written);
            Assert.Equal(new Uri("https://example.org/a?b=1"), rule.Deserialize.Invoke(written));
            // Invalid text makes Deserialize throw instead of returning null.
            Assert.Throws<UriFormatException>(() => rule.Deserialize.Invoke("not a uri"));
        }
    }

    [Fact]
    public void JsonListToStringsKeepsTheStringsInOrder()
    {
        var mixed = ListModule.OfArray(new[] { Json.NewJString("b"), Json.JNull, Json.NewJString("a"), Json.NewJString("") });
        // JNull is dropped, the empty string is kept because it is still a JString, and order is
        // kept.
        Assert.Equal(new[] { "b", "a", "" }, SchemaEquality.JsonListToStrings.Invoke(mixed).ToArray());
    }
}
