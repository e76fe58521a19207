/*
 * Holds one node's numeric id, parent id, object flag and string details; every property except
 * DataValue is marked ReadOnly for property-grid display.
 */
using System.ComponentModel;

namespace PelvaVo
{
    public class Open62541NodeItem
    {
        [ReadOnly(true)]
        public int NodeId { get; set; }
        [ReadOnly(true)]
        public int ParentNodeId { get; set; }
        [ReadOnly(true)]
        public bool IsObject { get; set; }
        [ReadOnly(true)]
        public string DisplayName { get; set; }
        [ReadOnly(true)]
        public string FullPath { get; set; }
        [ReadOnly(true)]
        public string Description { get; set; }
        [ReadOnly(true)]
        public string DataType { get; set; }
        /// <summary>
        /// Left without ReadOnly so a property grid lets the user edit this value.
        /// </summary>
        public string DataValue { get; set; }
        [ReadOnly(true)]
        public bool IsWritable { get; set; } = false;
    }
}
