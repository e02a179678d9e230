// Stand-in for the planning module SDK's (Dorlevel.Schedule) NetProfiler, which times the algorithm's steps.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Dorlevel.Schedule
{
    /// <summary>
    /// Times named steps: Start and Stop with the same description add one call and its elapsed time
    /// (and, when asked, the change in managed memory) to that step's item. Nested and repeated steps are allowed.
    /// </summary>
    public class NetProfiler
    {
        public class Item
        {
            public string Description;
            public int Count;
            public TimeSpan Elapsed;
            public long MemoryDelta;
        }

        private readonly Dictionary<string, Item> items = new Dictionary<string, Item>();
        private readonly Dictionary<string, Stack<KeyValuePair<Stopwatch, long?>>> running = new Dictionary<string, Stack<KeyValuePair<Stopwatch, long?>>>();

        /// <summary>
        /// Put before each description, so that steps of several algorithms can be told apart.
        /// </summary>
        public string ItemDescriptionPrefix { get; set; } = "";

        public void Start(string description, bool calcMemory = false)
        {
            if (!running.TryGetValue(description, out var stack))
                running[description] = stack = new Stack<KeyValuePair<Stopwatch, long?>>();
            long? memory = calcMemory ? GC.GetTotalMemory(false) : (long?)null;
            stack.Push(new KeyValuePair<Stopwatch, long?>(Stopwatch.StartNew(), memory));
        }

        public void Stop(string description)
        {
            if (!running.TryGetValue(description, out var stack) || stack.Count == 0)
                return;
            string key = ItemDescriptionPrefix + description;
            var started = stack.Pop();
            started.Key.Stop();
            if (!items.TryGetValue(key, out var item))
                items[key] = item = new Item { Description = key };
            item.Count++;
            item.Elapsed += started.Key.Elapsed;
            if (started.Value.HasValue)
                item.MemoryDelta += GC.GetTotalMemory(false) - started.Value.Value;
        }

        /// <summary>
        /// The timed steps, longest first.
        /// </summary>
        public IList<Item> Items
        {
            get { return items.Values.OrderByDescending(x => x.Elapsed).ToList(); }
        }
    }
}
