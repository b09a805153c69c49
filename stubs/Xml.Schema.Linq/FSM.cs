// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// The state machine form of a content model: states, and transitions on element names or wildcards.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Xml.Schema.Linq
{
    /// <summary>A set of values (the accepting states of an <see cref="FSM"/>).</summary>
    public class Set<T> : IEnumerable<T>
    {
        private readonly HashSet<T> items;

        public Set()
        {
            items = new HashSet<T>();
        }

        public Set(T item)
            : this()
        {
            items.Add(item);
        }

        public Set(IEnumerable<T> items)
        {
            this.items = new HashSet<T>(items);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(T item)
        {
            items.Add(item);
        }

        public bool Contains(T item)
        {
            return items.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Matches elements by namespace: "##any", "##other" (not the target namespace), "##local",
    /// "##targetNamespace", or a space separated list of namespace names.</summary>
    public class WildCard
    {
        public static readonly WildCard DefaultWildCard = new WildCard("##any", string.Empty);

        public WildCard(string namespaces, string targetNamespace)
        {
            Namespaces = namespaces ?? "##any";
            TargetNamespace = targetNamespace ?? string.Empty;
        }

        public string Namespaces { get; private set; }

        public string TargetNamespace { get; private set; }

        public bool Allows(XName name)
        {
            string ns = name.NamespaceName;
            foreach (string part in Namespaces.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                switch (part)
                {
                    case "##any":
                        return true;
                    case "##other":
                        if (ns.Length > 0 && ns != TargetNamespace)
                            return true;
                        break;
                    case "##local":
                        if (ns.Length == 0)
                            return true;
                        break;
                    case "##targetNamespace":
                        if (ns == TargetNamespace)
                            return true;
                        break;
                    default:
                        if (ns == part)
                            return true;
                        break;
                }
            }
            return false;
        }
    }

    /// <summary>One transition: on an element name (or a name a wildcard allows) to a state.</summary>
    public class SingleTransition
    {
        public SingleTransition(XName name, int nextState)
        {
            Name = name;
            NextState = nextState;
        }

        public SingleTransition(WildCard wildCard, int nextState)
        {
            WildCard = wildCard;
            NextState = nextState;
        }

        public XName Name { get; private set; }

        public WildCard WildCard { get; private set; }

        public int NextState { get; private set; }

        public bool Matches(XName name)
        {
            return Name != null ? Name == name : WildCard.Allows(name);
        }
    }

    /// <summary>The transitions out of one state.</summary>
    public class Transitions
    {
        private readonly List<SingleTransition> transitions;

        public Transitions(params SingleTransition[] transitions)
        {
            this.transitions = new List<SingleTransition>(transitions ?? new SingleTransition[0]);
        }

        public IEnumerable<SingleTransition> All
        {
            get { return transitions; }
        }

        /// <summary>The next state on this name, or -1 when none leads on.</summary>
        public int GetNextState(XName name)
        {
            SingleTransition named = transitions.FirstOrDefault(t => t.Name != null && t.Name == name);
            if (named != null)
                return named.NextState;
            SingleTransition wild = transitions.FirstOrDefault(t => t.Name == null && t.Matches(name));
            return wild != null ? wild.NextState : -1;
        }
    }

    /// <summary>A finite state machine over child element names.</summary>
    public class FSM
    {
        public FSM(int start, Set<int> accept, Dictionary<int, Transitions> trans)
        {
            Start = start;
            Accept = accept ?? new Set<int>();
            Trans = trans ?? new Dictionary<int, Transitions>();
        }

        public int Start { get; private set; }

        public Set<int> Accept { get; private set; }

        public Dictionary<int, Transitions> Trans { get; private set; }

        /// <summary>True when the names, in this order, lead from the start to an accepting state.</summary>
        public bool Accepts(IEnumerable<XName> names)
        {
            int state = Start;
            foreach (XName name in names)
            {
                Transitions t;
                if (!Trans.TryGetValue(state, out t))
                    return false;
                state = t.GetNextState(name);
                if (state < 0)
                    return false;
            }
            return Accept.Contains(state);
        }

        /// <summary>The element names in the order they are first reached from the start state
        /// (breadth first): for a sequence this is the order of the sequence.</summary>
        internal List<XName> NamesInOrder()
        {
            var names = new List<XName>();
            var seen = new HashSet<int> { Start };
            var queue = new Queue<int>();
            queue.Enqueue(Start);
            while (queue.Count > 0)
            {
                int state = queue.Dequeue();
                Transitions t;
                if (!Trans.TryGetValue(state, out t))
                    continue;
                foreach (SingleTransition st in t.All)
                {
                    if (st.Name != null && !names.Contains(st.Name))
                        names.Add(st.Name);
                    if (seen.Add(st.NextState))
                        queue.Enqueue(st.NextState);
                }
            }
            return names;
        }
    }
}
