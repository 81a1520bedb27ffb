// Stand-in for the Ixlerix library's IReleasable: an object that gives up what it holds after use.
namespace Ixlerix
{
    public interface IReleasable
    {
        void Release();
    }
}
