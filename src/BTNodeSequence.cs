/// <summary>
/// Implement of Sequence rule
/// </summary>
public class BTNodeSequence : BTNodeContainer
{
    /// <summary>
    /// BTNodeSequence constructor
    /// </summary>
    public BTNodeSequence()
        : base()
    {        
    }

    /// <summary>
    /// Execute the sequnce, we fail if any child fails
    /// </summary>
    public override void Execute()
    {
        Status = BTNode.NodeStatus.Running;

        for (int index = 0; index < _children.Count; ++index)
        {
            _children[index].Execute();
            if (_children[index].Status == BTNode.NodeStatus.Failure)
            {
                Status = BTNode.NodeStatus.Failure;
                break;
            }
        }

        if (Status == BTNode.NodeStatus.Running)
        {
            Status = BTNode.NodeStatus.Success;
        }
    }
}
