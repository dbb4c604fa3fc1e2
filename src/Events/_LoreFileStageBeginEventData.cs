/*
 * Declares the native layout for the path count sent when staging begins.
 */
namespace LoreVcs.Types.Events {
    using LoreVcs.Types.Enums;

    internal struct _LoreFileStageBeginEventData {
        private nuint path_count;

        public nuint PathCount { get { return path_count; } }
    }
}
