/*
 * Two delegate types whose handlers receive an EventHandler holding the message strings.
 */
namespace clHttpControl
{
    public delegate void ImportEventHandler(EventHandler updaterEventArgs);

    public delegate void ImportImportMerterialEventHandler(EventHandler updaterEventArgs);
}
