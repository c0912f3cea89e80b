using System;

/// <summary>
/// Class to handle actions
/// </summary>
public class BTNodeAction : BTNode
{
    private Action<System.Object> _handler;
    private System.Object _param;

    /// <summary>
    /// BTNodeAction constructor
    /// </summary>
    /// <param name="executeHandler"></param>
    public BTNodeAction(Action<System.Object> executeHandler,System.Object param)
    {
        _handler = executeHandler;
        _param = param;
    }

    /// <summary>
    /// override Execute (we always succeed, never fail)
    /// </summary>
    public override void Execute()
    {
        // Success is set before the handler runs, so the node reports success even if the handler
        // throws.
        Status = BTNode.NodeStatus.Success;
        if(_handler != null)
        {
            _handler(_param);
        }
    }
}
