// Stand-in for the CommonUI framework: namespaces the callers import but take no type from.
namespace CommonUI.Math { internal static class Marker { } }
namespace CommonUI.Text { internal static class Marker { } }
namespace CommonUI.Resource { internal static class Marker { } }
namespace CommonUI.Renderer { internal static class Marker { } }
namespace CommonUI.Platform { internal static class Marker { } }
namespace CommonUI.Graph { internal static class Marker { } }
namespace CommonUI.Editor.Tween { internal static class Marker { } }
namespace CommonUI.Components { internal static class Marker { } }
namespace CommonUI.Nodes { internal static class Marker { } }
namespace CommonUI.Nodes.Components { internal static class Marker { } }
