/// <summary>
/// The scene to load next.
/// </summary>
public class SceneContext
{
    public static string sceneName;
}
