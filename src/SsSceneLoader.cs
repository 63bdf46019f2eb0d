using UnityEngine.SceneManagement;

public class SsSceneLoader
{
    /// <summary>
    /// Shows the loading screen, then loads the scene.
    /// </summary>
    public static void LoadScene(string sceneName, string loadingSceneName)
    {
        SceneManager.LoadScene(loadingSceneName);
        SceneManager.LoadScene(sceneName);
    }
}
