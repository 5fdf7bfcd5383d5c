/*
 * Replaces all Debug trace listeners with one whose Fail overloads do nothing, so failed
 * Debug.Assert calls neither show a dialog nor halt; a static flag makes repeated Install calls
 * no-ops.
 */
namespace Melnotro.CollaborationPanel.Business.AutoTest
{
  using System.Diagnostics;

  public class AssertionHandler
  {
    private static bool installed;

    public static void Install()
    {
      if (installed)
        return;

      Debug.Listeners.Clear();
      Debug.Listeners.Add(new AssertFailTraceListener());
      installed = true;
    }

    private class AssertFailTraceListener : DefaultTraceListener
    {
      public override void Fail(string message, string detailMessage)
      {
      }

      public override void Fail(string message)
      {
      }
    }
  }
}
