// Using-only namespaces of Unity that the game names in `using` lines and takes nothing from. A namespace
// exists in the assembly only with a type in it, so each holds an internal marker.
// (UnityEngine.UI.Extensions is declared with the plug-ins, stubs/Plugins/Empty_Namespaces.cs.)
namespace UnityEngine.UI { internal static class Namespace { } }
namespace UnityEngine.EventSystems { internal static class Namespace { } }
namespace UnityEngine.Networking { internal static class Namespace { } }
namespace UnityEngine.iOS { internal static class Namespace { } }
namespace UnityEngine.Events { internal static class Namespace { } }
namespace UnityEngine.SceneManagement { internal static class Namespace { } }
