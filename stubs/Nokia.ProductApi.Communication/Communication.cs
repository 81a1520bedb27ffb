// Stand-in for Nokia.ProductApi.Communication (COM): the connection a product object talks over.
namespace Nokia.ProductApi.Communication
{
    public interface Communication
    {
        object Connection { get; }
    }

    public interface IConnectionEx
    {
        FuseLib.DtlConnection InternalConnection { get; set; }
    }
}
