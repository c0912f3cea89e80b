/*
 * Base node of a small behaviour tree: it holds a status, a name and a parent link, and leaves
 * Execute empty for subclasses. Reset puts the status back to NotExecuted before a new run.
 */
using System;
public class BTNode
{
    //Root
    //├── Choice 1
    //│   ├──skill 1
    //│   │   ├──Condetion 111
    //│   │   ├──Condetion 112
    //│   │   └──Action 1
    //│   └──skill 2
    //│       ├──Condetion 221
    //│       ├──Condetion 222
    //│       └──Condetion 223
    //└── Choice 2
    //    ├── Condetion 21
    //    ├── Condetion 22
    //    └── Condetion 23

    public enum NodeStatus
    {
        /// <summary>
        /// NotExecuted is the enum's default value, so a new node starts in it.
        /// </summary>
        NotExecuted,
        Running,
        Success,
        Failure
    }

    private NodeStatus _status;
    private BTNode _parent;
    private string _nodeName = string.Empty;

    public NodeStatus Status
    {
        get { return _status; }
        set { _status = value; }
    }

    public string NodeName
    {
        get { return _nodeName; }
        set { _nodeName = value; }
    }

    public BTNode Parent
    {
        get { return _parent; }
        set { _parent = value; }
    }

    public virtual void Execute()
    {
    }

    public virtual BTNode Clone()
    {
        BTNode node = new BTNode();
        node._nodeName = _nodeName;
        node._status = _status;
        // The copy shares the same parent reference; a subclass that holds more state must
        // override Clone, because this base copy drops that state.
        node._parent = _parent;
        return node;
    }

    public virtual void Reset()
    {
        _status = NodeStatus.NotExecuted;
    }
}
