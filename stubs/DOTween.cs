/*
 * Stand-in for DOTween: OnStarCompt imports its namespace and calls nothing in it. A namespace
 * exists in an assembly only with a type in it, so it holds the library's main class, empty.
 */
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
