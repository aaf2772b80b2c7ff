/* Stand-in for the Unity engine's native side: UnitySendMessage, which native plug-ins call to send
 * a Unity message to a GameObject by name. It hands the message to the callback the managed engine
 * stand-in registers at start, which delivers it on the next frame. Not Unity's code. */

typedef void (*SendMessageCallback)(const char *gameObject, const char *method, const char *message);

static SendMessageCallback callback;

void UnityNative_SetSendMessageCallback(SendMessageCallback fn)
{
    callback = fn;
}

void UnitySendMessage(const char *gameObject, const char *method, const char *message)
{
    if (callback)
        callback(gameObject, method, message);
}
