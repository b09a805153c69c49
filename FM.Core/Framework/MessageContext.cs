namespace FM.Core.Framework
{
    using System.Collections.Generic;

    /// <summary>
    /// What a message handler gets besides the message: named values the pipeline sets (the
    /// "MsgHead" the message came in, the "OriginalMessage", ...).
    /// </summary>
    public class MessageContext
    {
        private readonly Dictionary<string, object> members = new Dictionary<string, object>();

        public void Set(object value, string name)
        {
            members[name] = value;
        }

        /// <summary>
        /// The value set under the name, or default(T) when none is or it is of another type.
        /// </summary>
        public T Get<T>(string name)
        {
            return members.TryGetValue(name, out var value) && value is T typed ? typed : default(T);
        }

        public bool HasMember(string name)
        {
            return members.ContainsKey(name);
        }
    }
}
