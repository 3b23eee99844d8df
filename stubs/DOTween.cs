// Stand-in for DOTween (DG.Tweening). Tweens are made in the editor's scenes, which don't exist
// here, so the calls by id find no tween; animation is the renderer's part.
namespace DG.Tweening
{
    public static class DOTween
    {
        /// <summary>Each returns how many tweens with that id it reached.</summary>
        public static int Restart(object id) => 0;
        public static int Play(object id) => 0;
        public static int PlayBackwards(object id) => 0;
    }
}
