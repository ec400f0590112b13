// The engine's namespaces that the scripts name in using lines, with one empty type each.
namespace UnityEngine.Audio { public class AudioMixer { } }
namespace UnityEngine.SceneManagement { public static class SceneManager { } }
