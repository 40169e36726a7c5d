// Stand-in for the UI Animation for Unity asset: src/ only names UIAnimationForUnity.Sequencer in `using` lines, so it just exists.
namespace UIAnimationForUnity.Sequencer { static class Namespace { } }
