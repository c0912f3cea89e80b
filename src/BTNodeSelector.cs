/// <summary>
/// Implement Selector rule
/// </summary>
public class BTNodeSelector : BTNodeContainer
{
    /// <summary>
    /// BTNodeSelector constructor (just calls base)
    /// </summary>
    public BTNodeSelector()
        : base()
    {
    }

    /// <summary>
    /// Execute the selector rule, we only fail is all children fail
    /// </summary>
    public override void Execute()
    {
        Status = BTNode.NodeStatus.Running;

        for (int index = 0; index < _children.Count; ++index)
        {
            // try to execute child
            _children[index].Execute();
            if (_children[index].Status == BTNode.NodeStatus.Success)
            {
                // if it is success break
                Status = BTNode.NodeStatus.Success;
                break;
            }
        }

        if (Status == BTNode.NodeStatus.Running)
        {
            // if we still run after all children execution then we failed
            Status = BTNode.NodeStatus.Failure;
        }
    }
}
