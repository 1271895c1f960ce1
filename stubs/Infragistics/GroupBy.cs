// Stand-in for the Infragistics chart controls, which no package registry here serves. It draws
// nothing.
using System.Collections;

namespace Infragistics
{
    /// <summary>
    /// Tells a stacked chart how to group its items: GroupMemberPath names an item's bar,
    /// KeyMemberPath its segment and ValueMemberPath the segment's length.
    /// </summary>
    public class GroupBy
    {
        public string KeyMemberPath { get; set; }
        public string ValueMemberPath { get; set; }
        public string GroupMemberPath { get; set; }
        public IEnumerable ItemsSource { get; set; }
    }
}
