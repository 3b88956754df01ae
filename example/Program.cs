/*
 * Builds a User record schema with long, string-array, 16-byte fixed and nullable-string fields
 * and prints it. It then checks that a second record with the same content equals it, hashes alike
 * and differs from a map schema. Finally it orders two enum schemas and round-trips a Uri through
 * the first built-in custom rule.
 */
using System;
using System.Collections.Generic;
using Fable.Avro;
using Fable.SimpleJson;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Example
{
    /// <summary>
    /// Builds, prints, compares and orders schemas, then passes a Uri through the built-in rule.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // One empty alias list is shared by every field and named type below.
            FSharpList<string> noAliases = FSharpList<string>.Empty;
            // Only nick has a default, the JSON string anon; it is a union of Null and String.
            var fields = new List<RecordField> {
                new RecordField("id", noAliases, Schema.Long, FSharpOption<Json>.None),
                new RecordField("tags", noAliases, Schema.NewArray(new ArraySchema(Schema.String, FSharpOption<Json>.None)), FSharpOption<Json>.None),
                new RecordField("hash", noAliases, Schema.NewFixed(new FixedSchema("md5", noAliases, 16)), FSharpOption<Json>.None),
                new RecordField("nick", noAliases, Schema.NewUnion(new[] { Schema.Null, Schema.String }), FSharpOption<Json>.Some(Json.NewJString("anon"))),
            };
            Schema user = Schema.NewRecord(new RecordSchema("User", noAliases, fields));
            // The second record is a separate object built from the same content, so the equality
            // and hash checks below compare by content.
            Schema again = Schema.NewRecord(new RecordSchema("User", noAliases, fields));
            Console.WriteLine(user);
            Console.WriteLine("equal: " + user.Equals(again) + ", same hash: " + (user.GetHashCode() == again.GetHashCode()));
            Console.WriteLine("equal to a map: " + user.Equals(Schema.NewMap(new MapSchema(Schema.String, FSharpOption<Json>.None))));

            var clubs = new EnumSchema("Suit", noAliases, new[] { "Clubs" }, FSharpOption<Json>.None);
            var hearts = new EnumSchema("Suit", noAliases, new[] { "Clubs", "Hearts" }, FSharpOption<Json>.None);
            // Name and aliases match, so the symbols decide; the tests show that a shorter symbol
            // array sorts first, so this prints True.
            Console.WriteLine("one symbol before two: " + (clubs.CompareTo(hearts) < 0));

            // Head takes the first built-in rule, which maps Uri to string.
            CustomRule rule = CustomRuleModule.buidInRules.Head;
            object written = rule.Serialize.Invoke(new Uri("https://example.org/schemas"));
            Console.WriteLine("Uri written as " + rule.TargetType.Name + ": " + written);
            // Deserialize parses the written text back into a Uri.
            Console.WriteLine("read back: " + rule.Deserialize.Invoke(written));
        }
    }
}
