// Stand-in for UnityScript's runtime library (UnityScript.Lang): only Array and UnityBuiltins, with
// the members that the scripts call.
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
    /// <summary>An ordered list of any values.</summary>
    public class Array
    {
        private readonly List<object> items;

        public Array(params object[] items)
        {
            this.items = new List<object>(items);
        }

        public object this[int index]
        {
            get { return items[index]; }
        }

        public void push(object value)
        {
            items.Add(value);
        }
    }

    public static class UnityBuiltins
    {
        /// <summary>Throws on text that is not a whole number, as SaveLoad.loadData's catch expects.</summary>
        public static int parseInt(string value)
        {
            return int.Parse(value, CultureInfo.InvariantCulture);
        }

        public static float parseFloat(string value)
        {
            return float.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
