using System;
using System.Collections.Generic;
/// <summary>
/// Container for clild nodes
/// </summary>
public class BTNodeContainer : BTNode
{

    /// <summary>
    /// BTNodeContainer constructor
    /// </summary>
    public BTNodeContainer()
    {
    }


    // List or child ndodes
    protected List<BTNode> _children = new List<BTNode>();



    /// <summary>
    /// Add a new node
    /// </summary>
    /// <param name="node"></param>
    public void AddNode(BTNode node)
    {
        // Adding a node that is already present moves it to the end, so a child appears at most
        // once and insertion order sets the evaluation order.
        if (HasNode(node))
        {
            RemoveNode(node);
        }

        // Add node 
        _children.Add(node);
    }

    /// <summary>
    /// Check if node is a child of this node
    /// </summary>
    /// <param name="node"></param>
    /// <returns></returns>
    public bool HasNode(BTNode node)
    {
        return _children.Contains(node);
    }

    /// <summary>
    /// Remove node
    /// </summary>
    /// <param name="node"></param>
    public void RemoveNode(BTNode node)
    {
        if (HasNode(node))
        {
            _children.Remove(node);
        }
    }

    /// <summary>
    /// Reset tree
    /// </summary>
    public override void Reset()
    {
        // reset all childs
        for (int index = 0; index < _children.Count; ++index)
        {
            _children[index].Reset();
        }

        // reset self
        base.Reset();
    }
}
