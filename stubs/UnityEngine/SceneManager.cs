// A plain stand-in for Unity's scene loading, not a rebuild: the start fills the build's scene
// list with the code that creates each scene's objects.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public static class SceneManager
    {
        public static Action[] scenes;
        public static int buildIndex = -1;

        // Single first destroys every loaded object that DontDestroyOnLoad did not keep.
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                Engine.roots.RemoveAll(g => !g.kept);
            buildIndex = sceneBuildIndex;
            scenes[sceneBuildIndex]();
        }
    }
}
