/*
 * Prints a text either synchronously or as an awaitable task.
 */
using System.Threading.Tasks;

namespace IDEA.CommonModels.Interfaces;

public interface IPrinterService
{
    void Print(string textToPrint);
    Task PrintAsync(string textToPrint);
}
