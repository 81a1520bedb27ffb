// Stand-in for the Ixlerix library's IInitializable: an object that is set up before use.
namespace Ixlerix
{
    public interface IInitializable
    {
        void Initialize();
    }
}
