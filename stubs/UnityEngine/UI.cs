// Stand-in for Unity's UI namespace: ExitMain names it in a using directive and uses nothing from it.
namespace UnityEngine.UI { }
