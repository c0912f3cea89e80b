/*
 * Tests the behaviour-tree composites. The helper fills a selector or a sequence with conditions
 * that record their index in _ran and return the bool they were given, then runs the tree. The
 * test then checks the result and which children ran.
 */
using System.Collections.Generic;
using Xunit;

public class BehaviourTreeTests
{
    private List<string> _ran = new List<string>();

    T Tree<T>(params bool[] results) where T : BTNodeContainer, new()
    {
        var tree = new T();
        for (int i = 0; i < results.Length; i++)
        {
            // A for loop shares one i across iterations, so each lambda captures its own copy;
            // otherwise every condition would record the final count.
            string index = i.ToString();
            tree.AddNode(new BTNodeCondition(o => { _ran.Add(index); return (bool)o; }, results[i]));
        }
        tree.Execute();
        return tree;
    }

    [Fact]
    public void SelectorStopsAtTheFirstSuccessAndFailsWhenAllFail()
    {
        Assert.Equal(BTNode.NodeStatus.Success, Tree<BTNodeSelector>(false, true, true).Status);
        // Trace: child 0 returns false and logs "0", child 1 returns true and logs "1", and the
        // selector stops there. _ran is checked before the second tree runs.
        Assert.Equal(new[] { "0", "1" }, _ran);
        Assert.Equal(BTNode.NodeStatus.Failure, Tree<BTNodeSelector>(false, false).Status);
    }

    [Fact]
    public void SequenceStopsAtTheFirstFailureAndSucceedsWhenAllSucceed()
    {
        Assert.Equal(BTNode.NodeStatus.Failure, Tree<BTNodeSequence>(true, false, true).Status);
        // The sequence stops at child 1's false, so child 2 never logs.
        Assert.Equal(new[] { "0", "1" }, _ran);
        Assert.Equal(BTNode.NodeStatus.Success, Tree<BTNodeSequence>(true, true).Status);
    }

    [Fact]
    public void AddNodeMovesAPresentNodeToTheEndAndResetClearsTheTree()
    {
        var root = new BTNodeSequence();
        var first = new BTNodeAction(o => _ran.Add("first"), null);
        root.AddNode(first);
        root.AddNode(new BTNodeAction(o => _ran.Add("second"), null));
        // Adding a node that is already present moves it to the end rather than adding it twice,
        // so it runs once, after the second node.
        root.AddNode(first);
        root.Execute();
        Assert.Equal(new[] { "second", "first" }, _ran);
        root.Reset();
        Assert.Equal(BTNode.NodeStatus.NotExecuted, root.Status);
        // Reset clears the child's status as well as the root's.
        Assert.Equal(BTNode.NodeStatus.NotExecuted, first.Status);
    }

    [Fact]
    public void ConditionCloneKeepsPredicateParameterAndPlace()
    {
        var parent = new BTNodeSequence();
        // The clone only succeeds if it kept both the predicate and the parameter: 7 == 7 gives
        // Success.
        BTNode clone = new BTNodeCondition(o => (int)o == 7, 7) { NodeName = "seven", Parent = parent }.Clone();
        clone.Execute();
        Assert.Equal("seven", clone.NodeName);
        Assert.Same(parent, clone.Parent);
        Assert.Equal(BTNode.NodeStatus.Success, clone.Status);
    }
}
