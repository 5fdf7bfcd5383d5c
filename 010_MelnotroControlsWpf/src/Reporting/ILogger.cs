/*
 * Minimal logging contract with info, error and debug message levels.
 */
namespace Melnotro.Controls.Wpf.Reporting;

public interface ILogger
{
    void Info(string message);
    void Error(string message);
    void Debug(string message);
}
