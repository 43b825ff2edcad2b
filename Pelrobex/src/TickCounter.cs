/*
 * Times nested blocks of code as a tree. Start adds a child under the open item and makes the
 * child current. Stop closes items upward until it reaches the named one. ToString lists every
 * item's seconds and name, indented one space per depth.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Pelrobex
{
    /// <summary>Class used to register elapsed time for blocks of code.</summary>
    public class TickCounter
    {
        /// <summary>First item.</summary>
        Item _root;

        /// <summary>Current item.</summary>
        Item _current;

        /// <summary>
        /// Start a new timer.
        /// </summary>
        /// <param name="name">The name.</param>
        public void Start(string name)
        {
            Item newitem = new Item(_current, name, DateTime.Now.Ticks);

            // With nothing open, the new item becomes the root. A Start after everything is
            // stopped therefore replaces the earlier tree.
            if (_current == null)
            {
                _root = newitem;
            }
            else
            {
                _current.AddLeaf(newitem);
            }

            _current = newitem;
        }

        /// <summary>
        /// Stop the current timer. If the name does not match a timer the timers are stopped until the one with specified name is found.
        /// </summary>
        /// <param name="name">The name.</param>
        public void Stop(string name)
        {
            // One end time is shared by every item closed in this loop.
            long end = DateTime.Now.Ticks;

            while (_current != null)
            {
                string s = _current.Name;
                _current = _current.Stop(end);
                // If no open item has this name, the loop closes all of them and _current ends up
                // null.
                if (s == name)
                {
                    break;
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (_root != null)
            {
                _root.Report(sb, 0);
            }
            
            return sb.ToString();
        }

        class Item
        {
            List<Item> _leaves = new List<Item>();
            Item _parent;
            string _name;
            long _starttick;
            long _endtick;

            internal string Name
            {
                get { return _name; }
            }

            internal double Time
            {
                // DateTime ticks are 100 ns units, so multiplying by 1e-7 gives seconds. For
                // example, 15,000,000 ticks gives 1.5.
                get { return (_endtick - _starttick) * 0.0000001; }
            }


            internal Item(Item parent, string name, long starttick)
            {
                _parent = parent;
                _name = name;
                // The end starts equal to the start, so an item that was never stopped reports 0.
                _endtick = _starttick = starttick;
            }

            internal void AddLeaf(Item item)
            {
                _leaves.Add(item);
            }

            internal Item Stop(long ticks)
            {
                _endtick = ticks;
                return _parent;
            }

            internal void Report(StringBuilder sb, int indent)
            {
                sb.Append(' ', indent);
                // Uses six decimals in invariant format followed by a space, e.g. "1.500000 name",
                // whatever the culture.
                sb.Append(Time.ToString("0.000000 ", System.Globalization.NumberFormatInfo.InvariantInfo));
                sb.AppendLine(_name);

                foreach (Item item in _leaves)
                {
                    item.Report(sb, indent + 1);
                }
            }
        }
    }
}
