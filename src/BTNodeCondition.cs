/*
 * Leaf node whose status comes from a predicate called with a stored parameter: Success when it
 * returns true, Failure when it returns false.
 */
using System;
/// <summary>
/// Basic leaf
/// </summary>
public class BTNodeCondition : BTNode
{
    // The delegate for checking a predicte
    public delegate Boolean ConditionFunc(System.Object param);
    private ConditionFunc _check;
    private System.Object _param;
    public BTNodeCondition(ConditionFunc func, System.Object param)
    {
        _check = func;
        _param = param;
    }

    public override BTNode Clone()
    {
        // The clone shares this node's predicate and parameter.
        return new BTNodeCondition(_check, _param) { Parent = Parent, NodeName = NodeName, Status = Status };
    }

    public override void Execute()
    {
        this.Status = BTNode.NodeStatus.Running;
        if (_check != null)
        {
            this.Status = _check(_param) ? BTNode.NodeStatus.Success : BTNode.NodeStatus.Failure;
        }
        else
        {
            // With no predicate, the check counts as passed.
            this.Status = BTNode.NodeStatus.Success;
        }
    }
}
