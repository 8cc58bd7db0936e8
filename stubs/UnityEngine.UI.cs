// Stands in for Unity's UI module, which ruceSkript names.
namespace UnityEngine.UI { }
