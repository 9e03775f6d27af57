// Stand-in for DOTween (DG.Tweening): Common.cs imports the namespace and calls nothing in it.
namespace DG.Tweening
{
}
