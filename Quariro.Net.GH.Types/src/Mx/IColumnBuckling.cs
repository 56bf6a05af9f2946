/*
 * Read-only column buckling inputs: whether the frame is regular, an integer System code and a
 * Length.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IColumnBuckling
    {
        bool RegularFrame { get; }
        int System { get; }
        double Length { get; }
    }
}
