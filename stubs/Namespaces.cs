// Stand-ins for namespaces the game only names in `using` lines (DOTween, HOTween, MiniJSON, Parse SDK,
// JalreTo Gamble, Unity UI, Unity SceneManagement): nothing from them is used. C# needs one type in a
// namespace for `using` to compile, so each holds one internal placeholder class.
namespace DG.Tweening { internal static class DOTweenNamespacePlaceholder { } }
namespace Holoville.HOTween { internal static class HOTweenNamespacePlaceholder { } }
namespace MiniJSON { internal static class MiniJSONNamespacePlaceholder { } }
namespace Parse { internal static class ParseNamespacePlaceholder { } }
namespace JalreToGamble { internal static class JalreToGambleNamespacePlaceholder { } }
namespace UnityEngine.UI { internal static class UINamespacePlaceholder { } }
namespace UnityEngine.SceneManagement { internal static class SceneManagementNamespacePlaceholder { } }
