// Stand-in for plug-ins the game only names in `using` lines (Rewired input, MEC coroutines,
// a camera shaker, Unity UI Extensions): empty namespaces. A namespace exists in the assembly only
// with a type in it, so each holds an internal marker.
namespace Rewired { internal static class Namespace { } }
namespace MEC { internal static class Namespace { } }
namespace FirstGearGames.SmoothCameraShaker { internal static class Namespace { } }
namespace UnityEngine.UI.Extensions { internal static class Namespace { } }
