// Namespaces the files import that hold nothing they call.
namespace XEngineActor { internal static class Marker { } }
namespace MFUI.extend { internal static class Marker { } }
namespace Engine.Utility { internal static class Marker { } }
namespace GardeVan.Protocol { internal static class Marker { } }
namespace Common { internal static class Marker { } }
namespace Mogo.Util { internal static class Marker { } }
