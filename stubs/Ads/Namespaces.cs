// Stand-in for Unity Ads, Unity Analytics and UnityEngine.Networking: src/ only names these namespaces in `using` lines, so they just exist.
namespace UnityEngine.Advertisements { static class Namespace { } }
namespace UnityEngine.Analytics { static class Namespace { } }
namespace UnityEngine.Networking { static class Namespace { } }
