/// <summary>
/// Which dragon model a DragonView loads.
/// </summary>
public class DragonViewData
{
    /// <summary>
    /// Resources path of the model.
    /// </summary>
    public string modelPath;
}
