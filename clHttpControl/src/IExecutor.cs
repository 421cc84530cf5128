/*
 * Contract for acting on a path and reporting success or failure as a bool.
 */
namespace clHttpControl
{
    public interface IExecutor
    {
        bool Execute(string path);
    }
}
