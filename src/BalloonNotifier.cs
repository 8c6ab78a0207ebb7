/*
 * Shows a one-off system tray balloon notification through JScript late binding, then removes the
 * tray icon. ShowBalloonTip imports the needed namespaces into the engine and creates a NotifyIcon
 * in the shared static notification field. It then sets the icon's image, text and visibility by
 * name, asks for a 2000 ms balloon, waits a little longer and disposes the icon.
 */
using System.Runtime.CompilerServices;

[CompilerGlobalScope]
public class BalloonNotifier : Microsoft.JScript.GlobalScope {

    // Static fields to represent global variables
    public static System.Object notification;
    /// <summary>
    /// Holds the JScript form of any exception thrown while constructing the NotifyIcon, and stays
    /// unset when construction succeeds.
    /// </summary>
    public static System.Object CreationError;

    public BalloonNotifier(Microsoft.JScript.GlobalScope parentScope) : base(parentScope, parentScope.engine) { }

    public System.Object ShowBalloonTip() {
        Microsoft.JScript.Import.JScriptImport("System", engine);
        Microsoft.JScript.Import.JScriptImport("System.Windows", engine);
        Microsoft.JScript.Import.JScriptImport("System.Windows.Forms", engine);
        Microsoft.JScript.Import.JScriptImport("System.Drawing", engine);
        Microsoft.JScript.Import.JScriptImport("System.Drawing.SystemIcons", engine);
        // Each binding looks up its member by name when it is used, after its obj has been pointed
        // at the notification.
        Microsoft.JScript.LateBinding iconBinding = new Microsoft.JScript.LateBinding("Icon");
        Microsoft.JScript.LateBinding textBinding = new Microsoft.JScript.LateBinding("BalloonTipText");
        Microsoft.JScript.LateBinding visibleBinding = new Microsoft.JScript.LateBinding("Visible");
        Microsoft.JScript.LateBinding showBinding = new Microsoft.JScript.LateBinding("ShowBalloonTip");
        Microsoft.JScript.LateBinding disposeBinding = new Microsoft.JScript.LateBinding("Dispose");
        try {
            notification = new System.Windows.Forms.NotifyIcon();
        } catch (System.Exception exception) {
            // The exception is converted and stored rather than rethrown, so the property steps
            // below still run on whatever notification holds.
            CreationError = Microsoft.JScript.Try.JScriptExceptionValue(exception, engine);
        }
        iconBinding.obj = Microsoft.JScript.Convert.ToObject(notification, engine);
        iconBinding.SetValue(System.Drawing.SystemIcons.Hand);
        textBinding.obj = Microsoft.JScript.Convert.ToObject(notification, engine);
        textBinding.SetValue("CAN I HAVE IT???!");
        visibleBinding.obj = Microsoft.JScript.Convert.ToObject(notification, engine);
        visibleBinding.SetValue(true);
        showBinding.obj = Microsoft.JScript.Convert.ToObject(notification, engine);
        showBinding.Call(new object[] {
            2000
        }, false, false, engine);
        // Sleeping 2100 ms, 100 ms longer than the requested display time, keeps the icon alive
        // past the balloon's timeout before Dispose removes it from the tray.
        System.Threading.Thread.Sleep(2100);
        disposeBinding.obj = Microsoft.JScript.Convert.ToObject(notification, engine);
        disposeBinding.Call(new object[] { }, false, false, engine);
        return null;
    }
}
