// Stand-in for the Json value of the Fable.SimpleJson package, which no registry reachable here
// serves. It holds only what this library calls: a JSON string, one non-string value (JNull),
// reading a string back, value equality and hashing, ordering, and F#-like printing.
using System;
using System.Diagnostics;

namespace Fable.SimpleJson
{
    /// <summary>
    /// A JSON value: either a string (JString) or JNull. Values built apart but alike are equal and
    /// hash alike; JNull sorts before any string, and strings sort ordinally.
    /// </summary>
    [Serializable]
    public sealed class Json : IEquatable<Json>, IComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsString;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string Text;
        private Json(bool isString, string text)
        {
            this.IsString = isString;
            this.Text = text;
        }
        public static Json NewJString(string item) => new Json(true, item);
        public static Json JNull { get; } = new Json(false, null);
        public bool IsJString => IsString;
        /// <summary>
        /// The text of a JString; null for JNull.
        /// </summary>
        public string StringValue => Text;
        public override string ToString() => IsString ? "JString \"" + Text + "\"" : "JNull";
        public bool Equals(Json obj) => (object)obj != null && IsString == obj.IsString && String.Equals(Text, obj.Text);
        public override bool Equals(object obj) => this.Equals(obj as Json);
        public override int GetHashCode() => IsString ? (Text != null ? Text.GetHashCode() : 1) : 0;
        /// <summary>
        /// A null argument sorts first; an argument of any other type throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            Json that = (Json)obj;
            if ((object)that == null) return 1;
            else if (IsString != that.IsString) return IsString ? 1 : -1;
            else return String.CompareOrdinal(Text, that.Text);
        }
    }
}
