/*
 * Checks that CreateDragon replaces any model already mounted, leaving one active child. Calling
 * ReleaseDragon twice must still leave the object with no children.
 */
using UnityEngine;
using Xunit;

public class DragonViewTestTests
{
    [Fact]
    public void CreateDragonMountsOneModelAndReleaseDragonRemovesIt()
    {
        GameObject go = new GameObject();
        go.AddComponent<DragonViewTest>();
        go.SendMessage("CreateDragon");
        Transform first = go.transform.GetChild(0);
        go.SendMessage("CreateDragon");
        Assert.Equal(1, go.transform.childCount);
        // A destroyed object converts to false, so this shows the first model was destroyed, not
        // merely detached.
        Assert.False(first.gameObject);
        Assert.True(go.transform.GetChild(0).gameObject.activeSelf);
        go.SendMessage("ReleaseDragon");
        go.SendMessage("ReleaseDragon");
        Assert.Equal(0, go.transform.childCount);
    }
}
