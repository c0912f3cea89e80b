/// <summary>
/// Helpers for dragons.
/// </summary>
public static class DragonUtils
{
    /// <summary>
    /// The view data of the dragon of that type, stage and skin.
    /// </summary>
    public static DragonViewData GetDragonViewData(int type, int stage, int skin)
    {
        DragonViewData data = new DragonViewData();
        data.modelPath = string.Format("Model/Dragon/dragon_{0}_{1}_{2}", type, stage, skin);
        return data;
    }
}
