/*
 * Event data carrying a node's numeric id, name and value as public fields filled by the
 * constructor.
 */
using System;

namespace PelvaVo
{
    public class Open62541EventArg : EventArgs
    {
        public int nodeId;
        public string NodeName;
        public string NodeValue;

        public Open62541EventArg(int nodeId, string nodeName, string nodeValue) : base()
        {
            this.nodeId = nodeId;
            this.NodeName = nodeName;
            this.NodeValue = nodeValue;
        }
    }
}
